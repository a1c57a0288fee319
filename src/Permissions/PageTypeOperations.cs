/*
 * Maps a page type to the operation names it supports: forms allow only "create", dashboards only
 * "view", and every other type gets all four.
 */
namespace Volo.Abp.LowCode.Permissions;

public static class PageTypeOperations
{
    private static readonly string[] ListOperations = ["view", "create", "update", "delete"];

    private static readonly string[] FormOperations = ["create"];

    private static readonly string[] DashboardOperations = ["view"];

    /// <summary>
    /// The default arm also catches undefined enum values; callers receive the shared static
    /// arrays, so writing into one changes it for every later call.
    /// </summary>
    public static string[] GetOperations(PageType pageType)
    {
        return pageType switch
        {
            PageType.Form => FormOperations,
            PageType.Dashboard => DashboardOperations,
            _ => ListOperations
        };
    }
}
