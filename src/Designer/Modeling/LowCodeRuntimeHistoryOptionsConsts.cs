/*
 * Holds the configuration section path for runtime history options.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public static class LowCodeRuntimeHistoryOptionsConsts
{
    public const string SectionName = "LowCode:RuntimeHistory";
}
