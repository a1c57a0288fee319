/*
 * Names four chart kinds, numbered from zero in declaration order.
 */
namespace Volo.Abp.LowCode.Dashboards;

public enum ChartType
{
    Bar,
    Line,
    Pie,
    Donut
}
