/*
 * Defines three reserved-word permission settings and ordinal, case-sensitive checks against them,
 * so "Public" matches neither method.
 */
namespace Volo.Abp.LowCode.Permissions;

public static class PermissionConfigValues
{
    public const string Public = "public";
    public const string Authenticated = "authenticated";
    public const string Default = "default";

    public static bool IsSpecialValue(string value)
    {
        return value == Public || value == Authenticated || value == Default;
    }

    /// <summary>
    /// Unlike IsSpecialValue, this excludes "default", which is special but not reserved.
    /// </summary>
    public static bool IsReserved(string value)
    {
        return value == Public || value == Authenticated;
    }
}
