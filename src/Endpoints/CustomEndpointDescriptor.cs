/*
 * Describes a custom scripted HTTP endpoint: route, method defaulting to GET, script body, and
 * authentication required by default with optional permissions. It also records its defining layer
 * and script references.
 */
using System.Collections.Generic;
using Volo.Abp.LowCode.Scripting;

namespace Volo.Abp.LowCode.Endpoints;

public class CustomEndpointDescriptor : IHasScriptReferences
{
    public string Name { get; set; } = string.Empty;

    public string Route { get; set; } = string.Empty;

    public string Method { get; set; } = "GET";

    public string Javascript { get; set; } = string.Empty;

    public bool RequireAuthentication { get; set; } = true;

    public string[]? RequiredPermissions { get; set; }

    public string? Description { get; set; }

    public string? DefinedInLayer { get; set; }

    public bool ExtendsLowerLayer { get; set; }

    /// <summary>
    /// System.Text.Json skips this set, so authored-field tracking is not serialized with the
    /// descriptor.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];

    public List<ScriptReferenceDescriptor> ScriptReferences { get; set; } = [];
}
