using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// Places a field, by FieldId, on a grid row with a column span.
/// </summary>
public class FormFieldPlacement
{
    public string FieldId { get; set; } = string.Empty;
    public int Row { get; set; }
    /// <summary>
    /// Defaults to a span of 4 when not given.
    /// </summary>
    public int ColSpan { get; set; } = 4;
    /// <summary>
    /// Null leaves the start column unset; Row and ColSpan are never null.
    /// </summary>
    public int? ColStart { get; set; }

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
