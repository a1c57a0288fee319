using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// Root of a form definition: fields, their tab and group layout, and conditional rules.
/// </summary>
public class FormDescriptor
{
    public string Name { get; set; } = string.Empty;
    public string EntityName { get; set; } = string.Empty;

    /// <summary>
    /// Layer that physically authored this document.
    /// </summary>
    public string? DefinedInLayer { get; set; }

    /// <summary>
    /// True when a sibling layer's descriptor with the same Name was absorbed into the
    /// base via extends-merge. Informational.
    /// </summary>
    public bool ExtendsLowerLayer { get; set; }

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();

    /// <summary>
    /// Defaults to false when the author leaves it out.
    /// </summary>
    public bool EnableSaveAndNew { get; set; }

    /// <summary>
    /// Fields, layout and rules start as empty collections, not null, so readers can iterate
    /// without null checks.
    /// </summary>
    public List<FormFieldDescriptor> Fields { get; set; } = new();
    public FormLayoutDescriptor Layout { get; set; } = new();
    public List<FormRuleDescriptor> Rules { get; set; } = new();
}
