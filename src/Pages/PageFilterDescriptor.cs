using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Pages;

/// <summary>
/// Per-filter metadata persisted as part of a PageDefinition.Filters JSON
/// blob. Replaces the flat <c>FilterProperties</c> list — control type,
/// operator, default value, ordering and visibility are all studio-driven.
/// </summary>
public class PageFilterDescriptor
{
    /// <summary>
    /// Host entity property being filtered; defaults to empty, not null.
    /// </summary>
    public string PropertyName { get; set; } = string.Empty;

    public string? Label { get; set; }

    public int Order { get; set; }

    public bool Visible { get; set; } = true;

    /// <summary>
    /// Null leaves the choice of control to the renderer.
    /// </summary>
    public string? Control { get; set; }

    /// <summary>
    /// Name of the operator preselected in the filter. It is expected to fall within
    /// AllowedOperators when that list is set.
    /// </summary>
    public string? DefaultOperator { get; set; }

    /// <summary>
    /// Optional restriction of available FilterOperator values for this column.
    /// Stored as a list of LowCode.FilterOperator enum names (e.g. "Equal",
    /// "GreaterThan", "LessThan", "NotEqual"). Null = all operators allowed.
    /// The interpretation of comparison input (numeric vs string vs date) is
    /// driven by the column's predefined value type (string/number/bool/
    /// decimal/datetime), not by this list.
    /// </summary>
    public List<string>? AllowedOperators { get; set; }

    /// <summary>
    /// Typed as object because the value's kind follows the column's value type; after JSON
    /// deserialization it may arrive as a raw JSON element, not a CLR primitive.
    /// </summary>
    public object? DefaultValue { get; set; }

    public string? Placeholder { get; set; }

    public string? HelpText { get; set; }

    /// <summary>
    /// When true, DefaultValue may hold several values rather than one.
    /// </summary>
    public bool AllowMultipleValues { get; set; }

    /// <summary>
    /// Defaults to true, letting users reset the filter.
    /// </summary>
    public bool Clearable { get; set; } = true;

    public bool InitiallyExpanded { get; set; }

    /// <summary>
    /// Authored DTO field names contributed by patches/modifiers for this filter.
    /// This lets an export bundle preserve a filter overlay instead of
    /// round-tripping the merged inherited filter metadata as a new field.
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];
}
