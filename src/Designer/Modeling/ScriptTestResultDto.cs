using System.Collections.Generic;

namespace Volo.Abp.LowCode.Designer.Modeling;

/// <summary>
/// Outcome of one script test run: the result or the error, and the lines the script logged.
/// </summary>
public class ScriptTestResultDto
{
    public bool IsSuccess { get; set; }

    public object? Result { get; set; }

    public List<string> Logs { get; set; } = new();

    public string? ErrorMessage { get; set; }
}
