/*
 * Holds the input for a script test run. ScriptType and the Javascript source are marked required
 * for data-annotation validation. Optional context blocks cover an endpoint, an event handler, a
 * background job, a background worker and an interceptor, alongside a request and a list of canned
 * HTTP responses. The types are plain property bags with no logic. Collections start empty and
 * most other members are nullable, so a caller fills in only the parts it needs.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Volo.Abp.LowCode.Designer.Modeling;

public class ScriptTestInputDto
{
    [Required]
    public string ScriptType { get; set; } = string.Empty;

    [Required]
    public string Javascript { get; set; } = string.Empty;
    
    public ScriptTestEndpointInputDto? Endpoint { get; set; }

    public ScriptTestEventHandlerInputDto? EventHandler { get; set; }

    public ScriptTestBackgroundJobInputDto? BackgroundJob { get; set; }

    public ScriptTestBackgroundWorkerInputDto? BackgroundWorker { get; set; }

    public ScriptTestInterceptorInputDto? Interceptor { get; set; }

    public ScriptTestRequestDto? Request { get; set; }

    /// <summary>
    /// Starts as an empty list, so leaving out mocks gives no mocks rather than null.
    /// </summary>
    public List<ScriptTestHttpMockDto> HttpMocks { get; set; } = new();
}

public class ScriptTestEndpointInputDto
{
    public string? Name { get; set; }

    public string? Route { get; set; }

    public string? Method { get; set; }

    /// <summary>
    /// Unlike the other members, this flag defaults to true, so a test endpoint requires
    /// authentication unless the input sets it to false.
    /// </summary>
    public bool RequireAuthentication { get; set; } = true;

    public string[]? RequiredPermissions { get; set; }

    public ScriptTestRequestDto? Request { get; set; }
}

public class ScriptTestEventHandlerInputDto
{
    public string? Name { get; set; }

    public string? EventName { get; set; }

    public string? Description { get; set; }

    public object? EventData { get; set; }
}

public class ScriptTestBackgroundJobInputDto
{
    public string? Name { get; set; }

    public string? Description { get; set; }

    public object? Data { get; set; }
}

public class ScriptTestBackgroundWorkerInputDto
{
    public string? Name { get; set; }

    public int? Period { get; set; }

    public string? CronExpression { get; set; }

    public string? Description { get; set; }
}

public class ScriptTestInterceptorInputDto
{
    public string? EntityName { get; set; }

    public string? EntityId { get; set; }

    public string? CommandName { get; set; }

    public string? Type { get; set; }

    /// <summary>
    /// Starts empty, so an interceptor test with no data still gets a dictionary.
    /// </summary>
    public Dictionary<string, object?> Data { get; set; } = new();
}

public class ScriptTestRequestDto
{
    public string? Method { get; set; }

    public string? Path { get; set; }

    /// <summary>
    /// Query and headers start as empty dictionaries, never null by default.
    /// </summary>
    public Dictionary<string, string> Query { get; set; } = new();

    public Dictionary<string, string> Headers { get; set; } = new();

    public object? Body { get; set; }
}

/// <summary>
/// A canned answer for an HTTP call the script makes during the test.
/// </summary>
public class ScriptTestHttpMockDto
{
    public string? Method { get; set; }

    public string? Url { get; set; }

    /// <summary>
    /// This property is not nullable, so a mock that leaves it out has status code 0.
    /// </summary>
    public int StatusCode { get; set; }

    public object? Body { get; set; }
}
