/*
 * Builds permission name strings by concatenation: entity names get a "Dynamic__" prefix, page
 * names a "Page__" prefix, and the create, update and delete variants append an operation suffix
 * to that base.
 */
namespace Volo.Abp.LowCode.Permissions;

public static class DynamicPermissionNames
{
    public static string Page(string pageName) => "Page__" + pageName;
    public static string Default(string entityName) => "Dynamic__" + entityName;
    /// <summary>
    /// For example, Create("Order") yields "Dynamic__Order__Create", while Default("Order") yields
    /// just "Dynamic__Order"; a null argument concatenates as empty, giving "Dynamic____Create".
    /// </summary>
    public static string Create(string entityName) => "Dynamic__" + entityName + "__Create";
    public static string Update(string entityName) => "Dynamic__" + entityName + "__Update";
    public static string Delete(string entityName) => "Dynamic__" + entityName + "__Delete";
    public static string PageCreate(string pageName) => "Page__" + pageName + "__Create";
    public static string PageUpdate(string pageName) => "Page__" + pageName + "__Update";
    public static string PageDelete(string pageName) => "Page__" + pageName + "__Delete";
}
