using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Dashboards;

/// <summary>
/// Dashboard page content: a description, filters shared by every visualization, and the
/// visualizations themselves.
/// </summary>
public class DashboardDescriptor
{
    public string? Description { get; set; }
    public List<DashboardGlobalFilterDescriptor> GlobalFilters { get; set; } = new();
    public List<DashboardVisualizationDescriptor> Visualizations { get; set; } = new();

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

/// <summary>
/// One visualization placed on a dashboard row. Type selects which of Chart, List and
/// NumberContainer is read.
/// </summary>
public class DashboardVisualizationDescriptor
{
    public string Name { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public VisualizationType Type { get; set; }
    public string EntityName { get; set; } = string.Empty;
    public int Row { get; set; }
    public int? Order { get; set; }
    public int? Width { get; set; }
    public DashboardFilterDescriptor? Filter { get; set; }
    public List<VisualizationUserFilterDescriptor> UserFilters { get; set; } = new();
    public ChartVisualizationDescriptor? Chart { get; set; }
    public ListVisualizationDescriptor? List { get; set; }
    public NumberContainerVisualizationDescriptor? NumberContainer { get; set; }

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}

public class NumberContainerVisualizationDescriptor
{
    public List<NumberItemDescriptor> Items { get; set; } = new();

    [JsonIgnore] public HashSet<string> AuthoredFields { get; set; } = new();
}
