namespace Volo.Abp.LowCode.Querying;

/// <summary>
/// Application-configurable query safety limits for LowCode engine operations.
/// </summary>
public sealed class LowCodeQueryLimitsOptions
{
    /// <summary>
    /// Configuration path these options bind from; each limit below defaults to 100 when unset.
    /// </summary>
    public const string SectionName = "LowCode:QueryLimits";

    /// <summary>Maximum groups returned by grouped aggregations. Default: 100.</summary>
    public int MaxGroupedAggregationGroups { get; set; } = 100;

    /// <summary>Maximum rows per dashboard data source. Default: 100.</summary>
    public int MaxDashboardRows { get; set; } = 100;

    /// <summary>Maximum results for unkeyed query lookups. Default: 100.</summary>
    public int MaxUnkeyedLookupResults { get; set; } = 100;

    /// <summary>Maximum keys allowed in a keyed query lookup key set. Default: 100.</summary>
    public int MaxKeyedLookupKeys { get; set; } = 100;
}
