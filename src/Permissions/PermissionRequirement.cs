/*
 * Immutable description of what access demands: public, any authenticated user, or one named
 * permission, created only through the static members because the constructor is private.
 */
namespace Volo.Abp.LowCode.Permissions;

public class PermissionRequirement
{
    private PermissionRequirement(PermissionAccessLevel accessLevel, string? permissionName = null)
    {
        AccessLevel = accessLevel;
        PermissionName = permissionName;
    }

    public PermissionAccessLevel AccessLevel { get; }

    public string? PermissionName { get; }

    /// <summary>
    /// Both shared instances leave PermissionName null; only ForPermission sets it.
    /// </summary>
    public static PermissionRequirement PublicAccess { get; } = new(PermissionAccessLevel.Public);

    public static PermissionRequirement AuthenticatedAccess { get; } = new(PermissionAccessLevel.Authenticated);

    /// <summary>
    /// The name is stored as given, with no null or empty check.
    /// </summary>
    public static PermissionRequirement ForPermission(string permissionName)
    {
        return new PermissionRequirement(PermissionAccessLevel.Permission, permissionName);
    }
}
