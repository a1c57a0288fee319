using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// One group within a tab, listing field placements.
/// </summary>
public class FormGroupDescriptor
{
    public string Id { get; set; } = string.Empty;
    public string? Title { get; set; }
    /// <summary>
    /// Nullable, so an unset order can be told apart from an explicit zero.
    /// </summary>
    public int? Order { get; set; }

    /// <summary>
    /// When true, this group holds fields not claimed by other groups.
    /// </summary>
    public bool IsDefault { get; set; }

    public List<FormFieldPlacement> Fields { get; set; } = new();

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
