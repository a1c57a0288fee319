using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// One validation rule; Type selects it and only the limits that rule needs are set.
/// </summary>
public class FormFieldValidation
{
    public string Type { get; set; } = string.Empty;
    public string? Message { get; set; }
    /// <summary>
    /// Integer limits go with length checks and double limits with value checks; unset limits stay
    /// null.
    /// </summary>
    public int? Length { get; set; }
    public int? MinimumLength { get; set; }
    public int? MaximumLength { get; set; }
    public double? Value { get; set; }
    public double? Minimum { get; set; }
    public double? Maximum { get; set; }
    public string? Pattern { get; set; }

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
