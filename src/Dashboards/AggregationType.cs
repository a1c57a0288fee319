/*
 * Names the aggregation functions a dashboard value can use, numbered from zero.
 */
namespace Volo.Abp.LowCode.Dashboards;

public enum AggregationType
{
    Count,
    Sum,
    Average,
    Min,
    Max,
    PercentFilled,
    PercentEmpty
}
