using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Pages;

/// <summary>
/// Per-column metadata persisted as part of a PageDefinition.Columns JSON
/// blob. Replaces the flat <c>Properties</c> list — the studio can attach
/// per-column width, ordering, header label and visibility without shell
/// code knowing about Forms types.
/// </summary>
public class PageColumnDescriptor
{
    /// <summary>
    /// Host entity property this column binds to; an empty name matches no property.
    /// </summary>
    public string PropertyName { get; set; } = string.Empty;

    public string? Label { get; set; }

    /// <summary>
    /// Lower values come first. ExportOrder, when set, overrides this only for export.
    /// </summary>
    public int Order { get; set; }

    /// <summary>Optional export-only order. Null keeps the current export order.</summary>
    public int? ExportOrder { get; set; }

    /// <summary>
    /// Kept as a string so units can be carried with the value.
    /// </summary>
    public string? Width { get; set; }

    public bool Visible { get; set; } = true;

    /// <summary>
    /// Independent of Visible, so a hidden column can still be exported, and a visible one left
    /// out.
    /// </summary>
    public bool Exportable { get; set; } = true;

    /// <summary>
    /// Authored DTO field names contributed by patches/modifiers for this column.
    /// This lets an export bundle preserve a column overlay instead of
    /// round-tripping the merged inherited column metadata as a new field.
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];
}
