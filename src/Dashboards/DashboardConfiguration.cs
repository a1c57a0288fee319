/*
 * Plain data classes that describe dashboard filters and chart and list visualizations, shaped for
 * System.Text.Json serialization. Chart and list descriptors nest axis, series, sort and color-by
 * descriptors, so a whole visualization serializes as one object graph. Every class carries an
 * AuthoredFields set marked JsonIgnore; the filter condition and Y-axis series also carry an
 * ignored InternalStableId. Property initializers supply the defaults that any value missing from
 * the JSON keeps on deserialization.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Dashboards;

public class DashboardFilterCondition
{
    public string Property { get; set; } = string.Empty;
    /// <summary>
    /// The default is the lowercase string "equal". It is free text rather than the
    /// DynamicEntityFilterType enum, so this class does not check it.
    /// </summary>
    public string FilterType { get; set; } = "equal";
    public string? Value { get; set; }

    [JsonIgnore] public string? InternalStableId { get; set; }
    /// <summary>
    /// The attribute keeps this set out of JSON, so its contents live only on the in-memory object
    /// and are lost after a serialize and deserialize round trip.
    /// </summary>
    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class DashboardGlobalFilterDescriptor
{
    public string Type { get; set; } = "dateRange";

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class VisualizationUserFilterDescriptor
{
    public string Property { get; set; } = string.Empty;

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class ChartVisualizationDescriptor
{
    public ChartType ChartType { get; set; }
    public ChartAxisDescriptor XAxis { get; set; } = new();
    /// <summary>
    /// Starts as an empty list rather than null, so a chart with no series serializes as an empty
    /// array.
    /// </summary>
    public List<ChartYAxisSeries> YAxis { get; set; } = new();
    public string BarOrientation { get; set; } = "vertical";
    public bool ShowRecordCount { get; set; }
    public int MaxItems { get; set; } = 10;

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class ChartAxisDescriptor
{
    public string Property { get; set; } = string.Empty;
    public bool UseForeignDisplay { get; set; }
    public string? DateGrouping { get; set; }

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class ChartYAxisSeries
{
    public AggregationType Aggregation { get; set; }
    public string? Property { get; set; }
    public string? Label { get; set; }
    public string? Color { get; set; }

    [JsonIgnore] public string? InternalStableId { get; set; }
    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class ListVisualizationDescriptor
{
    public List<string> Fields { get; set; } = new();
    /// <summary>
    /// Null when no sort is given, because unlike Fields it has no default instance.
    /// </summary>
    public ListSortDescriptor? SortBy { get; set; }
    public int MaxRows { get; set; } = 10;
    public string? RowHeight { get; set; } = "compact";
    public ListColorByDescriptor? ColorBy { get; set; }

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class ListSortDescriptor
{
    public string Property { get; set; } = string.Empty;

    public string? Direction { get; set; } = "asc";

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class ListColorByDescriptor
{
    public string? Type { get; set; } = "property";
    public string? Property { get; set; }

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}
