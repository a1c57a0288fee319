/*
 * Names three visualization kinds, whose values follow declaration order from zero.
 */
namespace Volo.Abp.LowCode.Dashboards;

public enum VisualizationType
{
    Chart,
    List,
    NumberContainer
}
