/*
 * Holds optional per-operation permission overrides for a page, plus an AuthoredFields set that
 * System.Text.Json leaves out of serialization.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Permissions;

public class PagePermissionConfig
{
    public string? View { get; set; }
    public string? Create { get; set; }
    public string? Update { get; set; }
    public string? Delete { get; set; }

    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();

    /// <summary>
    /// Any non-null value counts, even an empty string; AuthoredFields plays no part in the result.
    /// </summary>
    public bool HasAnyOverride()
    {
        return View != null || Create != null || Update != null || Delete != null;
    }
}
