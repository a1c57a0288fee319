using System.Collections.Generic;
using System.Text.Json.Serialization;
using Volo.Abp.LowCode.Dashboards;
using Volo.Abp.LowCode.Forms;
using Volo.Abp.LowCode.Permissions;

namespace Volo.Abp.LowCode.Pages;

/// <summary>
/// Runtime record for a single page. Produced by reading a
/// LowCodePageDefinition row through PageDefinitionFormatter; consumed by
/// the page host. Deliberately not coupled to the ABP Dynamic Module API
/// or to the entity type itself — same reasons as FormDescriptor.
/// </summary>
public class PageDescriptor
{
    /// <summary>
    /// Unique page key; other pages refer to it through SaveSuccessPageName, so renaming it breaks
    /// those links. Defaults to empty rather than null.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    public string Title { get; set; } = string.Empty;

    public string? Icon { get; set; }

    /// <summary>
    /// Decides which of the type-specific members below are read: Calendar properties for Calendar
    /// pages, Dashboard for Dashboard pages, form names for CRUD pages.
    /// </summary>
    public PageType Type { get; set; }

    /// <summary>
    /// Authoring layer that defined this exact page name. Set by PageDefinitionStore.
    /// </summary>
    public string? DefinedInLayer { get; set; }

    /// <summary>
    /// True when a higher layer authored this page name.
    /// </summary>
    public bool ExtendsLowerLayer { get; set; }

    /// <summary>
    /// Authored CLR property names that came from an inherited layer definition.
    /// These override host-provided direct mapping values even when the layer
    /// matrix does not allow overriding the owned field.
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];

    /// <summary>
    /// Name of a PageGroupDescriptor; null leaves the page as a standalone top-level sidebar item.
    /// </summary>
    public string? Group { get; set; }

    /// <summary>
    /// Host entity name this page works with (as found in
    /// PageDefinitionData.EntityName — the CLR simple name resolved via
    /// entity mapping). Null for Custom pages.
    /// </summary>
    public string? EntityName { get; set; }

    /// <summary>
    /// Host entity property used as the DataGrid Group By default for this page.
    /// A null or blank value disables default grouping.
    /// </summary>
    public string? GroupByProperty { get; set; }

    /// <summary>
    /// Host entity property used as the Calendar item start date.
    /// Required for Calendar pages; ignored on other page types.
    /// </summary>
    public string? CalendarStartProperty { get; set; }

    /// <summary>
    /// Host entity property used as the Calendar item end date.
    /// Required for Calendar pages; ignored on other page types.
    /// </summary>
    public string? CalendarEndProperty { get; set; }

    /// <summary>
    /// Host entity property used as the Calendar dot or timeslot time.
    /// Required for Dot and Timeslot calendar schedule granularities.
    /// </summary>
    public string? CalendarTimeProperty { get; set; }

    /// <summary>
    /// Host entity property used as the Calendar dot or timeslot duration in
    /// minutes. Required for Dot calendar pages.
    /// </summary>
    public string? CalendarDurationProperty { get; set; }

    /// <summary>
    /// Host entity property used as the gallery card image source.
    /// Empty falls back to the conventional `imageUrl` property.
    /// </summary>
    public string? GalleryImageProperty { get; set; }

    /// <summary>
    /// Null means no default sort is applied; DefaultSortDescending only has meaning when this is
    /// set.
    /// </summary>
    public string? DefaultSortProperty { get; set; }

    /// <summary>
    /// Nullable so "not specified" stays distinct from an explicit ascending sort.
    /// </summary>
    public bool? DefaultSortDescending { get; set; }

    /// <summary>
    /// Persisted enum value for page-level file export mode.
    /// Null means use the FileExportOptions default.
    /// </summary>
    public int? DefaultFileExportMode { get; set; }

    /// <summary>
    /// Defaults to true, so a page that omits this setting allows bundle export.
    /// </summary>
    public bool AllowFileBundleExport { get; set; } = true;

    /// <summary>
    /// Defaults to true; import stays available unless it is turned off explicitly.
    /// </summary>
    public bool ImportEnabled { get; set; } = true;

    /// <summary>
    /// Starts empty, never null, so readers can enumerate it without a null check; order is taken
    /// from each column's Order, not list position.
    /// </summary>
    public List<PageColumnDescriptor> Columns { get; set; } = [];

    /// <summary>
    /// Starts empty, never null; as with Columns, display order comes from each filter's Order
    /// value.
    /// </summary>
    public List<PageFilterDescriptor> Filters { get; set; } = [];

    /// <summary>
    /// Sidebar ordering within its group (or among standalone top-level
    /// items). Lower first.
    /// </summary>
    public int Order { get; set; }

    /// <summary>
    /// Name of the designer Form rendered when the user opens "+ New" on
    /// this page (CRUD pages only; ignored otherwise). Required for any
    /// CRUD page the user creates or edits — the studio computes which
    /// Authoring create/edit overlays are shadowed or invalid from this reference.
    /// </summary>
    public string? FormName { get; set; }

    /// <summary>
    /// CrudInline only: FormName of the form rendered into the DataGrid's
    /// NewItemTemplate (create). Null falls back to FormName.
    /// </summary>
    public string? CreateFormName { get; set; }

    /// <summary>
    /// CrudInline only: FormName of the form rendered into the DataGrid's
    /// EditItemTemplate. Null falls back to FormName.
    /// </summary>
    public string? EditFormName { get; set; }

    /// <summary>
    /// CrudInline only: how the create form is presented (Modal / SideDrawerRight /
    /// Inline). Null falls back to <see cref="EditFormDisplay"/> then Modal.
    /// </summary>
    public FormDisplayMode? CreateFormDisplay { get; set; }

    /// <summary>
    /// CrudInline only: how the edit form is presented (Modal / SideDrawerRight /
    /// Inline). Null falls back to Modal.
    /// </summary>
    public FormDisplayMode? EditFormDisplay { get; set; }

    /// <summary>
    /// Where to navigate after a successful save. Null means stay on the page.
    /// Only Internal and External authoring values are accepted.
    /// </summary>
    public string? SaveSuccessNavigation { get; set; }

    /// <summary>
    /// Target page name for Internal save-success navigation.
    /// </summary>
    public string? SaveSuccessPageName { get; set; }

    /// <summary>
    /// Target URL for External save-success navigation.
    /// </summary>
    public string? SaveSuccessUrl { get; set; }

    /// <summary>
    /// Dashboard render config (DataSource/layout). Required whenever Type is
    /// <see cref="PageType.Dashboard"/>; the page host dispatches it to an
    /// address resolver + the shared renderer.
    /// </summary>
    public DashboardDescriptor? Dashboard { get; set; }

    /// <summary>
    /// Per-page permission configuration (Resource / Operation /
    /// Scopes / AssignmentOverrides) — the runtime mirror of the framework's
    /// <c>PagePermissionSettings</c>. The HTTP
    /// pipeline merges the active scope's entry onto the menu leaf so the
    /// menu provider enriches it with Resource/Operation.
    /// </summary>
    public PagePermissionConfig? PermissionConfig { get; set; }
}
