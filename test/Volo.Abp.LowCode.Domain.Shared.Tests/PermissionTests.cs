/*
 * Unit tests fix the rules of the low-code permission helpers: how entity and page permission
 * names are built, which operations each page type exposes, how special and reserved values match,
 * and what counts as a page override or requirement.
 */
using Volo.Abp.LowCode.Permissions;
using Xunit;

namespace Volo.Abp.LowCode;

public class PermissionTests
{
    [Fact]
    public void Dynamic_permission_names_are_built_from_entity_and_page_names()
    {
        // Names join a prefix, the entity name and an optional operation suffix with double
        // underscores, so "Order" with Create gives "Dynamic__Order__Create".
        Assert.Equal("Dynamic__Order", DynamicPermissionNames.Default("Order"));
        Assert.Equal("Dynamic__Order__Create", DynamicPermissionNames.Create("Order"));
        Assert.Equal("Dynamic__Order__Update", DynamicPermissionNames.Update("Order"));
        Assert.Equal("Dynamic__Order__Delete", DynamicPermissionNames.Delete("Order"));
        // Page names follow the same pattern with the "Page" prefix.
        Assert.Equal("Page__Orders", DynamicPermissionNames.Page("Orders"));
        Assert.Equal("Page__Orders__Create", DynamicPermissionNames.PageCreate("Orders"));
        Assert.Equal("Page__Orders__Update", DynamicPermissionNames.PageUpdate("Orders"));
        Assert.Equal("Page__Orders__Delete", DynamicPermissionNames.PageDelete("Orders"));
    }

    [Theory]
    [InlineData(PageType.Form, new[] { "create" })]
    [InlineData(PageType.Dashboard, new[] { "view" })]
    [InlineData(PageType.Kanban, new[] { "view", "create", "update", "delete" })]
    public void Each_page_type_has_its_operations(PageType pageType, string[] operations)
    {
        // Assert.Equal compares the arrays element by element, so the order of operations matters
        // as well as which ones appear.
        Assert.Equal(operations, PageTypeOperations.GetOperations(pageType));
    }

    [Theory]
    [InlineData("public", true, true)]
    [InlineData("authenticated", true, true)]
    [InlineData("default", true, false)]
    [InlineData("Public", false, false)]
    public void Special_and_reserved_values_match_exactly(string value, bool special, bool reserved)
    {
        // Matching is case-sensitive, so "Public" is neither; "default" is reserved without being
        // special.
        Assert.Equal(special, PermissionConfigValues.IsSpecialValue(value));
        Assert.Equal(reserved, PermissionConfigValues.IsReserved(value));
    }

    [Fact]
    public void Any_set_operation_counts_as_an_override()
    {
        Assert.False(new PagePermissionConfig().HasAnyOverride());
        // Only whether a value is set matters: even an empty string counts as an override.
        Assert.True(new PagePermissionConfig { Delete = "" }.HasAnyOverride());
    }

    [Fact]
    public void A_permission_requirement_names_its_permission_only_at_the_permission_level()
    {
        var requirement = PermissionRequirement.ForPermission("Orders.Edit");

        Assert.Equal(PermissionAccessLevel.Permission, requirement.AccessLevel);
        Assert.Equal("Orders.Edit", requirement.PermissionName);
        Assert.Equal(PermissionAccessLevel.Authenticated, PermissionRequirement.AuthenticatedAccess.AccessLevel);
        // Only the permission level carries a name; public access leaves it null.
        Assert.Null(PermissionRequirement.PublicAccess.PermissionName);
    }
}
