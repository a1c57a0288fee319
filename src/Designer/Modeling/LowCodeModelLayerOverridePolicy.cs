/*
 * Defines which parts of a descriptor inherited from a lower model layer may be changed by the
 * current designer layer. A fixed, static table of rule definitions, one per feature key, lists
 * for each target kind the editable fields, editable child scopes, immutable fields and an error
 * reason. Two factory methods project that table into feature summaries and full rule DTOs, and
 * each one is marked enabled or disabled from optional per-feature options, which default to
 * enabled. Small helpers answer case-insensitive edit checks for inherited entity properties and
 * decide whether a base/override layer pair is a cross-layer extension. All shared state is static
 * data built once when the type is initialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Volo.Abp.LowCode.Designer.Modeling;

public static class LowCodeModelLayerOverridePolicy
{
    /// <summary>
    /// Reported as the disabled-runtime behavior on every feature and rule DTO, whatever that
    /// feature's IsEnabled value is; no rule carries a different value.
    /// </summary>
    public const string IgnoreAndWarnDisabledRuntimeBehavior = "ignoreAndWarn";

    /// <summary>
    /// Each feature key below is the FeatureKey of exactly one entry in RuleDefinitions and is the
    /// name looked up in the options' Features map by IsFeatureEnabled. Renaming a value changes
    /// which option entry controls it.
    /// </summary>
    public const string EntitiesPropertiesPresentationFeatureKey = "entities.properties.presentation";
    public const string EntitiesPropertiesValidatorsFeatureKey = "entities.properties.validators";
    public const string PageGroupsSettingsFeatureKey = "pageGroups.settings";
    public const string PagesMetadataFeatureKey = "pages.metadata";
    public const string PagesQuerySettingsFeatureKey = "pages.querySettings";
    public const string PagesColumnsPresentationFeatureKey = "pages.columns.presentation";
    public const string PagesColumnsVisibilityFeatureKey = "pages.columns.visibility";
    public const string PagesFiltersPresentationFeatureKey = "pages.filters.presentation";
    public const string PagesFiltersVisibilityFeatureKey = "pages.filters.visibility";
    public const string PagesFiltersDefaultsFeatureKey = "pages.filters.defaults";
    public const string PagesTypeSettingsFeatureKey = "pages.typeSettings";
    public const string PagesPermissionConfigFeatureKey = "pages.permissionConfig";
    public const string PagesFormSettingsFeatureKey = "pages.formSettings";
    public const string DashboardsInheritedConfigFeatureKey = "dashboards.inheritedConfig";
    public const string FormsInheritedDescriptorFeatureKey = "forms.inheritedDescriptor";
    public const string FormsFieldsPresentationFeatureKey = "forms.fields.presentation";
    public const string FormsFieldsBehaviorFeatureKey = "forms.fields.behavior";
    public const string FormsLayoutFeatureKey = "forms.layout";
    public const string FormsRulesFeatureKey = "forms.rules";
    public const string PermissionsInheritedChildrenFeatureKey = "permissions.inheritedChildren";

    /// <summary>
    /// Target kinds and error reasons used by the two entity-property rules. The AppliesWhen text
    /// is shared by both of them, so editing it changes both DTOs.
    /// </summary>
    public const string InheritedEntityPropertyTargetKind = "entityProperty";
    public const string PageGroupTargetKind = "pageGroup";
    public const string InheritedEntityPropertyReason = "inherited-property-field-not-editable";
    public const string InheritedEntityPropertyValidatorReason = "inherited-property-validator-not-editable";
    public const string PageGroupSettingsReason = "page-group-settings-not-editable";
    public const string InheritedEntityPropertyAppliesWhen = "The current designer layer extends an entity property defined in a lower model layer.";

    /// <summary>
    /// Fields an upper layer may overwrite on an inherited entity property. Copied into the
    /// entity-property presentation rule below with ToArray.
    /// </summary>
    public static IReadOnlyList<string> InheritedEntityPropertyEditableFields { get; } =
        ["displayName"];

    /// <summary>
    /// Child collections, as distinct from scalar fields, that an upper layer may change on an
    /// inherited entity property. Appended after the editable fields in
    /// FormatInheritedEntityPropertyAllowedTargets and checked by
    /// CanEditInheritedEntityPropertyChildScope.
    /// </summary>
    public static IReadOnlyList<string> InheritedEntityPropertyEditableChildScopes { get; } =
        ["validators"];

    /// <summary>
    /// Shared by both entity-property rules as their immutable list. The CanEdit helpers never read
    /// it; they accept only names in the editable lists, so a field missing from both lists is also
    /// rejected.
    /// </summary>
    public static IReadOnlyList<string> InheritedEntityPropertyImmutableFields { get; } =
        [
            "name",
            "type",
            "enumType",
            "allowSetByClients",
            "serverOnly",
            "isMappedToDbField",
            "defaultValue",
            "backfillValue",
            "isUnique",
            "isRequired",
            "foreignKey",
            "fileMaxSizeBytes",
            "fileAllowedContentTypes",
            "imageMaxWidth",
            "imageMaxHeight",
            "imageResizeMode"
        ];

    /// <summary>
    /// Static initializers run in textual order, so the three lists above must stay declared before
    /// this array; moving them below would make ToArray run on null during type initialization.
    /// Each entry passes, in order: feature key, target kind, applies-when text, editable fields,
    /// editable child scopes, immutable fields, error reason, description. Array order is the order
    /// of the DTOs returned by both factory methods.
    /// </summary>
    private static readonly LowCodeLayerOverrideRuleDefinition[] RuleDefinitions =
    {
        new(
            EntitiesPropertiesPresentationFeatureKey,
            InheritedEntityPropertyTargetKind,
            InheritedEntityPropertyAppliesWhen,
            InheritedEntityPropertyEditableFields.ToArray(),
            Array.Empty<string>(),
            InheritedEntityPropertyImmutableFields.ToArray(),
            InheritedEntityPropertyReason,
            "When a property is defined in a lower layer, the current layer may override only the displayName presentation field."),
        new(
            EntitiesPropertiesValidatorsFeatureKey,
            InheritedEntityPropertyTargetKind,
            InheritedEntityPropertyAppliesWhen,
            Array.Empty<string>(),
            InheritedEntityPropertyEditableChildScopes.ToArray(),
            InheritedEntityPropertyImmutableFields.ToArray(),
            InheritedEntityPropertyValidatorReason,
            "When a property is defined in a lower layer, the current layer may add, update, or remove only validators that belong to the current layer."),
        new(
            PageGroupsSettingsFeatureKey,
            PageGroupTargetKind,
            "The current designer layer extends a page group descriptor defined in a lower model layer.",
            ["title", "icon", "order", "parent"],
            Array.Empty<string>(),
            ["name"],
            PageGroupSettingsReason,
            "When a page group is defined in a lower layer, the current layer may override only title, icon, order, and parent settings."),
        new(
            PagesMetadataFeatureKey,
            LowCodeDescriptorDeltaContracts.Pages.TargetKind,
            "The current designer layer extends a page descriptor defined in a lower model layer.",
            ["title", "icon", "order", "group"],
            Array.Empty<string>(),
            ["name", "type", "entityName"],
            "page-metadata-not-editable",
            "When a page is defined in a lower layer, the current layer may override only title, icon, order, and group metadata."),
        new(
            PagesQuerySettingsFeatureKey,
            LowCodeDescriptorDeltaContracts.Pages.TargetKind,
            "The current designer layer extends a page descriptor defined in a lower model layer.",
            [
                "defaultSortProperty",
                "defaultSortDescending",
                "defaultFileExportMode",
                "allowFileBundleExport",
                "importEnabled"
            ],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-query-settings-not-editable",
            "When a page is defined in a lower layer, the current layer may override supported query, export, and import settings only."),
        new(
            PagesColumnsPresentationFeatureKey,
            "pageColumn",
            "The current designer layer extends a page column defined in a lower model layer.",
            ["label", "order", "exportOrder", "width", "exportable"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-column-presentation-not-editable",
            "When a page column is defined in a lower layer, the current layer may override presentation fields only."),
        new(
            PagesColumnsVisibilityFeatureKey,
            "pageColumn",
            "The current designer layer extends a page column defined in a lower model layer.",
            ["visible"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-column-visibility-not-editable",
            "When a page column is defined in a lower layer, the current layer may override visibility only when this feature is enabled."),
        new(
            PagesFiltersPresentationFeatureKey,
            "pageFilter",
            "The current designer layer extends a page filter defined in a lower model layer.",
            ["label", "order", "control", "placeholder", "helpText", "initiallyExpanded", "clearable"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-filter-presentation-not-editable",
            "When a page filter is defined in a lower layer, the current layer may override presentation fields only."),
        new(
            PagesFiltersVisibilityFeatureKey,
            "pageFilter",
            "The current designer layer extends a page filter defined in a lower model layer.",
            ["visible"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-filter-visibility-not-editable",
            "When a page filter is defined in a lower layer, the current layer may override visibility only when this feature is enabled."),
        new(
            PagesFiltersDefaultsFeatureKey,
            "pageFilter",
            "The current designer layer extends a page filter defined in a lower model layer.",
            ["defaultOperator", "allowedOperators", "defaultValue", "allowMultipleValues"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-filter-defaults-not-editable",
            "When a page filter is defined in a lower layer, the current layer may override default value/operator fields only."),
        new(
            PagesTypeSettingsFeatureKey,
            LowCodeDescriptorDeltaContracts.Pages.TargetKind,
            "The current designer layer extends a page descriptor defined in a lower model layer.",
            [
                "groupByProperty",
                "calendarStartProperty",
                "calendarEndProperty",
                "calendarTimeProperty",
                "calendarDurationProperty",
                "galleryImageProperty"
            ],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-type-settings-not-editable",
            "When a page is defined in a lower layer, the current layer may override supported grid, kanban, calendar, and gallery page-type field settings only."),
        new(
            PagesPermissionConfigFeatureKey,
            "pagePermissionConfig",
            "The current designer layer extends a page permission configuration defined in a lower model layer.",
            ["view", "create", "update", "delete"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-permission-config-not-editable",
            "When a page is defined in a lower layer, the current layer may override page-level permission configuration fields without editing permission descriptors."),
        new(
            PagesFormSettingsFeatureKey,
            "pageFormSettings",
            "The current designer layer extends page-level form settings defined in a lower model layer.",
            [
                "formName",
                "createFormName",
                "editFormName",
                "createFormDisplay",
                "editFormDisplay",
                "saveSuccessNavigation",
                "saveSuccessPageName",
                "saveSuccessUrl"
            ],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "page-form-settings-not-editable",
            "When a page is defined in a lower layer, the current layer may point it to upper-layer forms and override page-level form navigation settings only."),
        new(
            DashboardsInheritedConfigFeatureKey,
            "dashboard",
            "The current designer layer extends dashboard configuration defined in a lower model layer.",
            Array.Empty<string>(),
            Array.Empty<string>(),
            ["description", "globalFilters", "visualizations"],
            "dashboard-not-editable",
            "When a dashboard page is defined in a lower layer, inherited dashboard description, global filters, and visualizations are not editable."),
        new(
            FormsInheritedDescriptorFeatureKey,
            LowCodeDescriptorDeltaContracts.Forms.TargetKind,
            "The current designer layer extends a form descriptor defined in a lower model layer.",
            Array.Empty<string>(),
            Array.Empty<string>(),
            ["name", "entityName", "enableSaveAndNew", "fields", "layout", "rules"],
            "form-not-editable",
            "When a form is defined in a lower layer, inherited form descriptors are not editable from the current layer."),
        new(
            FormsLayoutFeatureKey,
            "formLayout",
            "The current designer layer extends form layout defined in a lower model layer.",
            Array.Empty<string>(),
            ["tabs"],
            Array.Empty<string>(),
            "form-layout-not-editable",
            "When form layout is defined in a lower layer, the current layer may override tab layout only when this feature is enabled."),
        new(
            FormsRulesFeatureKey,
            "formRule",
            "The current designer layer extends form rules defined in a lower model layer.",
            ["name", "condition", "actions"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "form-rules-not-editable",
            "When form rules are defined in a lower layer, the current layer may override rule fields only when this feature is enabled."),
        new(
            FormsFieldsPresentationFeatureKey,
            "formField",
            "The current designer layer extends form field presentation defined in a lower model layer.",
            ["label", "placeholder", "helpText", "type", "enumType"],
            Array.Empty<string>(),
            Array.Empty<string>(),
            "form-field-presentation-not-editable",
            "When form field presentation is defined in a lower layer, the current layer may override label, type, and related presentation fields only when this feature is enabled."),
        new(
            FormsFieldsBehaviorFeatureKey,
            "formField",
            "The current designer layer extends form field behavior defined in a lower model layer.",
            ["defaultValue", "readOnly", "modeVisibility", "binding"],
            ["validations"],
            Array.Empty<string>(),
            "form-field-behavior-not-editable",
            "When form field behavior is defined in a lower layer, the current layer may override binding, defaults, visibility, and validations only when this feature is enabled."),
        new(
            PermissionsInheritedChildrenFeatureKey,
            LowCodeDescriptorDeltaContracts.Permissions.TargetKind,
            "The current designer layer extends a permission descriptor defined in a lower model layer.",
            Array.Empty<string>(),
            ["children"],
            ["name", "displayName", "parentName", "isEnabled", "multiTenancySide"],
            "permission-not-editable",
            "When a permission is defined in a lower layer, the current layer may add only new child permissions and may not edit, delete, move, rename, or change display names of inherited permissions.")
    };

    /// <summary>
    /// Builds one summary per rule definition, in table order, as a new list on each call. Passing
    /// no options, or options without Features, marks every feature enabled.
    /// </summary>
    public static List<LowCodeLayerOverrideFeatureDto> CreateFeatureDtos(
        LowCodeLayerOverridePolicyOptions? options = null)
    {
        // Only key, enablement, disabled behavior and description are exposed here; target kinds
        // and field lists are returned only by CreateRuleDtos.
        return RuleDefinitions
            .Select(definition => new LowCodeLayerOverrideFeatureDto
            {
                FeatureKey = definition.FeatureKey,
                IsEnabled = IsFeatureEnabled(definition.FeatureKey, options),
                DisabledRuntimeBehavior = IgnoreAndWarnDisabledRuntimeBehavior,
                Description = definition.Description
            })
            .ToList();
    }

    /// <summary>
    /// Builds the full rule view, one DTO per definition in table order, with enablement resolved
    /// the same way as CreateFeatureDtos so both views agree for the same options.
    /// </summary>
    public static List<LowCodeModelLayerOverrideRuleDto> CreateRuleDtos(
        LowCodeLayerOverridePolicyOptions? options = null)
    {
        // The three field lists are copied with ToList, so a caller that edits a DTO's lists
        // cannot change the shared static definitions seen by later calls.
        return RuleDefinitions
            .Select(definition => new LowCodeModelLayerOverrideRuleDto
            {
                FeatureKey = definition.FeatureKey,
                IsEnabled = IsFeatureEnabled(definition.FeatureKey, options),
                DisabledRuntimeBehavior = IgnoreAndWarnDisabledRuntimeBehavior,
                TargetKind = definition.TargetKind,
                AppliesWhen = definition.AppliesWhen,
                EditableFields = definition.EditableFields.ToList(),
                EditableChildScopes = definition.EditableChildScopes.ToList(),
                ImmutableFields = definition.ImmutableFields.ToList(),
                ErrorReason = definition.ErrorReason,
                Description = definition.Description
            })
            .ToList();
    }

    /// <summary>
    /// Joins editable fields, then child scopes, with a comma and space; with the current lists the
    /// result is "displayName, validators".
    /// </summary>
    public static string FormatInheritedEntityPropertyAllowedTargets()
    {
        return string.Join(
            ", ",
            InheritedEntityPropertyEditableFields.Concat(InheritedEntityPropertyEditableChildScopes));
    }

    /// <summary>
    /// Uses an ordinal ignore-case comparison, so "DisplayName" and "displayname" both pass, while
    /// "name" or a null argument returns false.
    /// </summary>
    public static bool CanEditInheritedEntityPropertyField(string field)
    {
        return InheritedEntityPropertyEditableFields.Contains(field, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Same case-insensitive rule as the field check, against child scopes only; "Validators"
    /// passes and "displayName" does not.
    /// </summary>
    public static bool CanEditInheritedEntityPropertyChildScope(string childScope)
    {
        return InheritedEntityPropertyEditableChildScopes.Contains(childScope, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns true only when the base descriptor names a layer and the override is either unowned
    /// or owned by a different layer.
    /// </summary>
    public static bool IsInheritedLayerExtension(string? baseDefinedInLayer, string? overrideDefinedInLayer)
    {
        // A null, empty or whitespace base layer means nothing was inherited, so no inheritance
        // rule applies; this returns false even if the override names a layer.
        if (string.IsNullOrWhiteSpace(baseDefinedInLayer))
        {
            return false;
        }

        // Layer names compare case-insensitively. Examples: base "Core" with override null gives
        // true; "Core" with "core" gives false (same layer); "Core" with "Custom" gives true; an
        // empty override string also gives true because it differs from "Core".
        return overrideDefinedInLayer is null ||
               !string.Equals(baseDefinedInLayer, overrideDefinedInLayer, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Resolves enablement so that anything not explicitly disabled stays enabled: missing options,
    /// a missing map, an absent key or a null entry all count as enabled.
    /// </summary>
    private static bool IsFeatureEnabled(string featureKey, LowCodeLayerOverridePolicyOptions? options)
    {
        if (options?.Features == null)
        {
            return true;
        }

        // The exact lookup follows the map's own key comparer. A matching entry that is null is
        // treated as enabled rather than skipped.
        if (options.Features.TryGetValue(featureKey, out var exact))
        {
            return exact?.IsEnabled ?? true;
        }

        // The fallback scan catches keys that differ only in case, for example an entry
        // "Pages.Metadata" with IsEnabled false disables "pages.metadata" when the exact lookup
        // missed. If no pair matches, FirstOrDefault yields a default pair whose Value is null, so
        // the result is true. When several keys differ only in case, the first one in enumeration
        // order wins.
        return options.Features.FirstOrDefault(pair =>
            string.Equals(pair.Key, featureKey, StringComparison.OrdinalIgnoreCase)).Value?.IsEnabled ?? true;
    }

    /// <summary>
    /// An immutable positional record that holds one row of the policy table; it is private and is
    /// read only by the two DTO factory methods.
    /// </summary>
    private sealed record LowCodeLayerOverrideRuleDefinition(
        string FeatureKey,
        string TargetKind,
        string AppliesWhen,
        IReadOnlyList<string> EditableFields,
        IReadOnlyList<string> EditableChildScopes,
        IReadOnlyList<string> ImmutableFields,
        string ErrorReason,
        string Description);
}
