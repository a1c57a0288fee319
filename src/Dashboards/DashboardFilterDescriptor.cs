/*
 * Holds a dashboard filter as an operator string, which starts as "and", and a list of conditions.
 * AuthoredFields is skipped by System.Text.Json, so it never reaches serialized output.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Dashboards;

public class DashboardFilterDescriptor
{
    private string _operator = "and";
    /// <summary>
    /// Starts as an empty list, so readers see no null unless the setter is given one.
    /// </summary>
    private List<DashboardFilterCondition> _conditions = new();

    [JsonIgnore]
    public HashSet<string>? AuthoredFields { get; set; } = new();

    public string Operator
    {
        get { return _operator; }
        set { _operator = value; }
    }

    public List<DashboardFilterCondition> Conditions
    {
        get { return _conditions; }
        set { _conditions = value; }
    }
}
