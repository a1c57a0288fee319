using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// One tab of the layout, holding groups of placed fields.
/// </summary>
public class FormTabDescriptor
{
    public string Id { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    /// <summary>
    /// Nullable, so an unset order can be told apart from an explicit zero.
    /// </summary>
    public int? Order { get; set; }

    /// <summary>
    /// When true, this tab holds fields no tab declares.
    /// </summary>
    public bool IsDefault { get; set; }

    public List<FormGroupDescriptor> Groups { get; set; } = new();

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
