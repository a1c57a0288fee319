using System;
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Designer.Modeling;

#nullable disable

/// <summary>
/// One conflicting change set reported by cross-model conflict diagnostics.
/// </summary>
public sealed class LowCodeModelMutationConflictChangeDto
{
    /// <summary>
    /// Changeset id.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Monotonic model sequence.
    /// </summary>
    public long Sequence { get; set; }

    /// <summary>
    /// Time recorded by the model service.
    /// </summary>
    public DateTime CreationTime { get; set; }

    /// <summary>
    /// Actor user id.
    /// </summary>
    public Guid? CreatorId { get; set; }

    /// <summary>
    /// Pre-change feature schema concurrency stamp.
    /// </summary>
    public string BeforeConcurrencyStamp { get; set; }

    /// <summary>
    /// Post-change feature schema concurrency stamp.
    /// </summary>
    public string AfterConcurrencyStamp { get; set; }

    /// <summary>
    /// Total committed operation count.
    /// </summary>
    public int OperationCount { get; set; }

    /// <summary>
    /// True when the operations lists are summary-only or omit details. Clients must not imply that all operations are rendered.
    /// </summary>
    [System.ComponentModel.Description("True when the operations lists are summary-only or omit details. Clients must not imply that all operations are rendered.")]
    public bool OperationsTruncated { get; set; }

    /// <summary>
    /// True when any committed operation path targets the backend schema/trees extension block.
    /// </summary>
    public bool HasSchemaImpact { get; set; }

    /// <summary>
    /// True when any committed operation path deletes the backend schema/trees extension block.
    /// </summary>
    public bool HasDestructiveSchemaImpact { get; set; }

    /// <summary>
    /// Committed model operations represented by this change set.
    /// </summary>
    public List<LowCodeModelHistoryOperationDto> Operations { get; set; } = [];

    /// <summary>
    /// Reverse operations for diagnostic display.
    /// </summary>
    public List<LowCodeModelHistoryOperationDto> InverseOperations { get; set; } = [];
}

/// <summary>
/// Embedded child-scope descriptor. Scope behavior is described by CollectionKind, KeyKind, and these
/// field names.
/// </summary>
public sealed class LowCodeModelMutationScopeDto
{
    /// <summary>
    /// Scope/node name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Wire category, for example keyed, namedArray, array, object, or scalar.
    /// </summary>
    public string CollectionKind { get; set; } = string.Empty;

    /// <summary>
    /// Child identity convention, for example ordinal, name, or stableId.
    /// </summary>
    public string KeyKind { get; set; } = string.Empty;

    /// <summary>
    /// Name-key field when KeyKind is name.
    /// </summary>
    public string? IdentityField { get; set; }

    /// <summary>
    /// Stable-id field when KeyKind is stableId.
    /// </summary>
    public string? StableIdField { get; set; }

    /// <summary>
    /// Child node contract.
    /// </summary>
    public LowCodeModelMutationNodeDto Node { get; set; }
}

/// <summary>
/// Protocol node contract for an object, scalar container, or array item.
/// </summary>
public sealed class LowCodeModelMutationNodeDto
{
    /// <summary>
    /// Node name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// True when unknown object attributes are accepted by the wire shape.
    /// </summary>
    public bool AllowUnknownAttributes { get; set; }

    /// <summary>
    /// Any object-valued attributes accepted by this node.
    /// </summary>
    public List<LowCodeModelMutationAttributeDto> Attributes { get; set; } = [];

    /// <summary>
    /// Any embedded child scopes.
    /// </summary>
    public List<LowCodeModelMutationScopeDto> ChildScopes { get; set; } = [];
}

/// <summary>
/// Object-valued protocol attribute contract.
/// </summary>
public sealed class LowCodeModelMutationAttributeDto
{
    /// <summary>
    /// Attribute name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// True when the wire attribute may contain child scopes/nodes rather than scalar metadata.
    /// </summary>
    public bool AllowsChildren { get; set; }

    /// <summary>
    /// Optional object contract for the attribute value.
    /// </summary>
    public LowCodeModelMutationNodeDto? Node { get; set; }
}

/// <summary>
/// Complete backend-owned layer override availability policy.
/// </summary>
public sealed class LowCodeModelLayerOverrideRuleDto
{
    /// <summary>
    /// Feature key controlling this override rule, for example pages.columns.visibility.
    /// </summary>
    [System.ComponentModel.Description("Feature key controlling this override rule, for example pages.columns.visibility.")]
    public string FeatureKey { get; set; } = string.Empty;

    /// <summary>
    /// Whether this override feature is currently enabled by backend policy.
    /// </summary>
    [System.ComponentModel.Description("Whether this override feature is currently enabled by backend policy.")]
    public bool IsEnabled { get; set; } = true;

    /// <summary>
    /// Runtime behavior for already-authored deltas when this feature is disabled.
    /// </summary>
    [System.ComponentModel.Description("Runtime behavior for already-authored deltas when this feature is disabled.")]
    public string DisabledRuntimeBehavior { get; set; } = LowCodeModelLayerOverridePolicy.IgnoreAndWarnDisabledRuntimeBehavior;

    /// <summary>
    /// Semantic target kind affected by this rule, for example entityProperty.
    /// </summary>
    [System.ComponentModel.Description("Semantic target kind affected by this rule, for example entityProperty.")]
    public string TargetKind { get; set; } = string.Empty;

    /// <summary>
    /// When this rule applies.
    /// </summary>
    [System.ComponentModel.Description("When this rule applies.")]
    public string AppliesWhen { get; set; } = string.Empty;

    /// <summary>
    /// Direct scalar fields that an upper layer may change.
    /// </summary>
    [System.ComponentModel.Description("Direct scalar fields that an upper layer may change.")]
    public List<string> EditableFields { get; set; } = [];

    /// <summary>
    /// Child scopes that an upper layer may add, update, or remove.
    /// </summary>
    [System.ComponentModel.Description("Child scopes that an upper layer may add, update, or remove.")]
    public List<string> EditableChildScopes { get; set; } = [];

    /// <summary>
    /// Direct fields or object attributes that an upper layer must not change.
    /// </summary>
    [System.ComponentModel.Description("Direct fields or object attributes that an upper layer must not change.")]
    public List<string> ImmutableFields { get; set; } = [];

    /// <summary>
    /// BusinessException errorData.reason returned when the rule is violated.
    /// </summary>
    [System.ComponentModel.Description("BusinessException errorData.reason returned when the rule is violated.")]
    public string ErrorReason { get; set; } = string.Empty;

    /// <summary>
    /// Human-readable summary for tools and UI clients.
    /// </summary>
    [System.ComponentModel.Description("Human-readable summary for tools and UI clients.")]
    public string Description { get; set; } = string.Empty;
}

/// <summary>
/// Backend-owned availability envelope for one upper override layer.
/// </summary>
public sealed class LowCodeLayerOverrideFeatureDto
{
    /// <summary>
    /// Stable feature key used by backend policy and UI gating, for example pages.columns.visibility.
    /// </summary>
    [System.ComponentModel.Description("Stable feature key used by backend policy and UI gating, for example pages.columns.visibility.")]
    public string FeatureKey { get; set; } = string.Empty;

    /// <summary>
    /// Whether this override feature is currently enabled by backend policy.
    /// </summary>
    [System.ComponentModel.Description("Whether this override feature is currently enabled by backend policy.")]
    public bool IsEnabled { get; set; } = true;

    /// <summary>
    /// Runtime behavior for already-authored deltas when this feature is disabled.
    /// </summary>
    [System.ComponentModel.Description("Runtime behavior for already-authored deltas when this feature is disabled.")]
    public string DisabledRuntimeBehavior { get; set; } = LowCodeModelLayerOverridePolicy.IgnoreAndWarnDisabledRuntimeBehavior;

    /// <summary>
    /// Human-readable summary for tools and UI clients.
    /// </summary>
    [System.ComponentModel.Description("Human-readable summary for tools and UI clients.")]
    public string Description { get; set; } = string.Empty;
}

/// <summary>
/// Backend-owned stacked-model layer descriptor. Name is the designer-visible identity used by the HTTP header;
/// InternalName is the internal runtime layer name.
/// </summary>
public sealed class LowCodeDesignerLayerDto
{
    /// <summary>
    /// Canonical designer-visible layer name used by the HTTP header, for example code, devJson, or databaseJson.
    /// </summary>
    [System.ComponentModel.Description("Canonical designer-visible layer name used by the HTTP header, for example code, devJson, or databaseJson.")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Internal runtime layer name, for example Code, Json, or RuntimeJson.
    /// </summary>
    [System.ComponentModel.Description("Internal runtime layer name, for example Code, Json, or RuntimeJson.")]
    public string InternalName { get; set; } = string.Empty;

    /// <summary>
    /// Internal runtime layer names represented by this designer-visible layer for source ownership and display decisions.
    /// </summary>
    [System.ComponentModel.Description("Internal runtime layer names represented by this designer-visible layer for source ownership and display decisions.")]
    public List<string> SourceLayerNames { get; set; } = [];

    /// <summary>
    /// Human-readable designer label.
    /// </summary>
    [System.ComponentModel.Description("Human-readable designer label.")]
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>
    /// Ascending precedence order among designer-visible layers.
    /// </summary>
    [System.ComponentModel.Description("Ascending precedence order among designer-visible layers.")]
    public int Order { get; set; }

    /// <summary>
    /// Whether this layer can currently be selected in the running host environment.
    /// </summary>
    [System.ComponentModel.Description("Whether this layer can currently be selected in the running host environment.")]
    public bool IsAvailable { get; set; }

    /// <summary>
    /// Whether this layer requires a development environment to be usable.
    /// </summary>
    [System.ComponentModel.Description("Whether this layer requires a development environment to be usable.")]
    public bool RequiresDevelopmentEnvironment { get; set; }

    /// <summary>
    /// Write/schema capability for this concrete layer.
    /// </summary>
    [System.ComponentModel.Description("Write/schema capability for this concrete layer.")]
    public LowCodeModelMutationCapability Capability { get; set; }
}

/// <summary>
/// One upper-layer authored delta that is inactive because the effective descriptor is not active.
/// </summary>
public sealed class LowCodeInactiveOverrideCleanupItemDto
{
    /// <summary>
    /// Cleanup action kind, for example removeInactiveOverride.
    /// </summary>
    [System.ComponentModel.Description("Cleanup action kind, for example removeInactiveOverride.")]
    public string Operation { get; set; } = string.Empty;

    /// <summary>
    /// Descriptor kind, for example page, form, permission, endpoint, or pageGroup.
    /// </summary>
    [System.ComponentModel.Description("Descriptor kind, for example page, form, permission, endpoint, or pageGroup.")]
    public string DescriptorKind { get; set; } = string.Empty;

    /// <summary>
    /// Descriptor identity in the writable layer.
    /// </summary>
    [System.ComponentModel.Description("Descriptor identity in the writable layer.")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Human-readable explanation of why this cleanup is planned or was applied.
    /// </summary>
    [System.ComponentModel.Description("Human-readable explanation of why this cleanup is planned or was applied.")]
    public string Details { get; set; } = string.Empty;
}

/// <summary>
/// Dry-run cleanup preview for stale upper-layer overrides.
/// </summary>
public sealed class LowCodeInactiveOverrideCleanupPreviewDto
{
    /// <summary>
    /// Canonical designer layer name used in the layer header.
    /// </summary>
    public string Layer { get; set; } = string.Empty;

    /// <summary>
    /// Number of changes that would be applied when dryRun=false.
    /// </summary>
    public int PlannedChangeCount { get; set; }

    /// <summary>
    /// Concrete cleanup changes for transparency and permission diagnostics.
    /// </summary>
    public List<LowCodeInactiveOverrideCleanupItemDto> Items { get; set; } = [];
}

/// <summary>
/// Result of applying stale upper-layer override cleanup.
/// </summary>
public sealed class LowCodeInactiveOverrideCleanupApplyResultDto
{
    /// <summary>
    /// Canonical designer layer name used in the layer header.
    /// </summary>
    public string Layer { get; set; } = string.Empty;

    /// <summary>
    /// True when the cleanup was applied.
    /// </summary>
    public bool IsApplied { get; set; }

    /// <summary>
    /// Number of changes applied or that would be applied.
    /// </summary>
    public int AppliedChangeCount { get; set; }

    /// <summary>
    /// Concrete cleanup changes.
    /// </summary>
    public List<LowCodeInactiveOverrideCleanupItemDto> Items { get; set; } = [];
}

/// <summary>
/// One upper-layer authored delta for an override feature that is disabled.
/// </summary>
public sealed class LowCodeDisabledOverrideCleanupItemDto
{
    /// <summary>
    /// Cleanup action kind, for example removeDisabledFeatureOverride.
    /// </summary>
    [System.ComponentModel.Description("Cleanup action kind, for example removeDisabledFeatureOverride.")]
    public string Operation { get; set; } = string.Empty;

    /// <summary>
    /// Descriptor kind, for example page, form, permission, endpoint, or pageGroup.
    /// </summary>
    [System.ComponentModel.Description("Descriptor kind, for example page, form, permission, endpoint, or pageGroup.")]
    public string DescriptorKind { get; set; } = string.Empty;

    /// <summary>
    /// Descriptor identity in the writable layer.
    /// </summary>
    [System.ComponentModel.Description("Descriptor identity in the writable layer.")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Disabled feature key that owns the authored delta.
    /// </summary>
    [System.ComponentModel.Description("Disabled feature key that owns the authored delta.")]
    public string FeatureKey { get; set; } = string.Empty;

    /// <summary>
    /// Model target path for the disabled authored delta.
    /// </summary>
    [System.ComponentModel.Description("Model target path for the disabled authored delta.")]
    public string Target { get; set; } = string.Empty;

    /// <summary>
    /// Human-readable explanation of why this cleanup is planned or was applied.
    /// </summary>
    [System.ComponentModel.Description("Human-readable explanation of why this cleanup is planned or was applied.")]
    public string Details { get; set; } = string.Empty;
}

/// <summary>
/// Dry-run cleanup preview for upper-layer overrides that belong to disabled feature keys.
/// </summary>
public sealed class LowCodeDisabledOverrideCleanupPreviewDto
{
    /// <summary>
    /// Canonical designer layer name used in the layer header.
    /// </summary>
    public string Layer { get; set; } = string.Empty;

    /// <summary>
    /// Number of changes that would be applied when dryRun=false.
    /// </summary>
    public int PlannedChangeCount { get; set; }

    /// <summary>
    /// Concrete cleanup changes for transparency and permission diagnostics.
    /// </summary>
    public List<LowCodeDisabledOverrideCleanupItemDto> Items { get; set; } = [];
}
