/*
 * Describes one numeric dashboard item: the entity it reads, the aggregation applied to it with an
 * optional property, and display settings such as title, order, format and color. It can also
 * carry a nested DashboardFilterDescriptor and a date property name. Every property passes
 * straight through to its backing field with no checks, so any value, null included where the type
 * allows, is stored as given.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Dashboards;

public class NumberItemDescriptor
{
    private string _name = string.Empty;
    private string _title = string.Empty;
    private int? _order;
    private string _entityName = string.Empty;
    /// <summary>
    /// Without an assignment this holds the enum's zero value.
    /// </summary>
    private AggregationType _aggregation;
    private string? _aggregationProperty;
    /// <summary>
    /// Starts as "number"; other values are stored without checks.
    /// </summary>
    private string _format = "number";
    private string? _color;
    private string? _globalDateFilterProperty;
    /// <summary>
    /// Starts null and is never created here, so readers must handle a missing filter.
    /// </summary>
    private DashboardFilterDescriptor? _filter;
    private bool _clickToSeeRecords;

    /// <summary>
    /// Marked JsonIgnore, so serialization leaves it out and deserialized objects keep the empty
    /// set.
    /// </summary>
    [JsonIgnore]
    public HashSet<string>? AuthoredFields { get; set; } = new();

    public string Name
    {
        get { return _name; }
        set { _name = value; }
    }

    public string Title
    {
        get { return _title; }
        set { _title = value; }
    }

    public int? Order
    {
        get { return _order; }
        set { _order = value; }
    }

    public string EntityName
    {
        get { return _entityName; }
        set { _entityName = value; }
    }

    public AggregationType Aggregation
    {
        get { return _aggregation; }
        set { _aggregation = value; }
    }

    public string? AggregationProperty
    {
        get { return _aggregationProperty; }
        set { _aggregationProperty = value; }
    }

    public string Format
    {
        get { return _format; }
        set { _format = value; }
    }

    public string? Color
    {
        get { return _color; }
        set { _color = value; }
    }

    public string? GlobalDateFilterProperty
    {
        get { return _globalDateFilterProperty; }
        set { _globalDateFilterProperty = value; }
    }

    public DashboardFilterDescriptor? Filter
    {
        get { return _filter; }
        set { _filter = value; }
    }

    /// <summary>
    /// Defaults to false when not set.
    /// </summary>
    public bool ClickToSeeRecords
    {
        get { return _clickToSeeRecords; }
        set { _clickToSeeRecords = value; }
    }
}
