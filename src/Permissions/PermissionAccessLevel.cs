/*
 * Access levels: public, any authenticated user, or a specific permission.
 */
namespace Volo.Abp.LowCode.Permissions;

public enum PermissionAccessLevel
{
    Public,
    Authenticated,
    Permission
}
