/*
 * Turns PascalCase identifiers into space-separated display names, and prefers a configured
 * display name over one derived from an entity's full name.
 */
using System.Linq;
using System.Text;

namespace Volo.Abp.LowCode;

public static class LowCodeDisplayNameHelper
{
    public static string HumanizePascalCase(string name)
    {
        if (string.IsNullOrWhiteSpace(name)) return name;

        var sb = new StringBuilder();

        for (var i = 0; i < name.Length; i++)
        {
            var c = name[i];

            // 大写字母前加空格  
            if (i > 0 && char.IsUpper(c) && !char.IsUpper(name[i - 1]))
            {
                sb.Append(' ');
            }

            sb.Append(c);
        }

        return sb.ToString();
    }

    public static string GetDisplayName(
        string entityFullName,
        string? configuredDisplayName = null)
    {
        // 优先使用配置的 DisplayName  
        if (!string.IsNullOrWhiteSpace(configuredDisplayName))
        {
            return configuredDisplayName;
        }

        // 根据全名生成默认显示名  
        var shortName = entityFullName.Split('.').Last();

        return HumanizePascalCase(shortName);
    }
}
