/*
 * Defines the request and response shapes for editing a low-code designer model through batches of
 * path-addressed mutation operations. A caller sends a LowCodeModelMutationInput that carries a
 * baseline concurrency stamp and an ordered list of operations. The reply is either a dry-run
 * LowCodeModelMutationValidationDto or a LowCodeModelMutationApplyResultDto, and the apply result
 * embeds the validation result it was checked against. Per-operation Data records whether it was
 * ever assigned, so a Set to null can be told apart from an omitted value. The metadata and stamp
 * DTOs supply the baseline and the layer rules that clients plan against.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;

namespace Volo.Abp.LowCode.Designer.Modeling;

/// <summary>
/// The top-level write request; the stamp, the force flag and the accepted stamp work together to
/// decide whether a stale batch may still be applied.
/// </summary>
public sealed class LowCodeModelMutationInput
{
    [Description("Concurrency stamp from the read/planning baseline, such as lowcode_designer_get_concurrency_stamp, lowcode_designer_get_mutation_metadata, or the editable item detail response. Do not refresh it after planning just to make a write pass; stale writes return validation and conflict details so clients can ask for confirmation or rebase.")] public string ConcurrencyStamp { get; set; }
    [Description("Set true only after the user explicitly confirms applying a semantically valid stale batch. Force never bypasses validation errors.")] public bool Force { get; set; }
    [Description("Current concurrency stamp that the user reviewed and accepted before force applying. The server rejects force when this stamp is stale.")] public string AcceptedConcurrencyStamp { get; set; }
    /// <summary>
    /// The list starts empty, so a request that omits the property yields a zero-operation batch
    /// instead of a null list.
    /// </summary>
    [Description("Ordered mutation operations. Keep batches small and semantic: send only the paths that changed, not a full model/document replacement. Requests allow at most 200 operations, 64 KiB serialized per operation, and 512 KiB serialized across all operations.")] public List<LowCodeModelMutationOperationInput> Operations { get; set; } = new();
}

/// <summary>
/// One step of a batch; which of Target, To and Data matter depends on the Do value.
/// </summary>
public sealed class LowCodeModelMutationOperationInput
{
    [Description("Optional client correlation id for this operation. It is returned only in validation errors and is not persisted.")] public string Id { get; set; }
    [Description("Operation to apply. Add creates a keyed descriptor/object, Set changes one scalar/list value, Remove deletes the target, Move relocates an existing node to another semantic path.")] public LowCodeModelMutationOperation Do { get; set; }
    /// <summary>
    /// Each string is one path segment, and list positions such as "0" are sent as strings
    /// alongside keys.
    /// </summary>
    [Description("Semantic target path. Examples: [\"entities\",\"Book\",\"properties\",\"Title\",\"displayName\"], [\"forms\",\"BookForm\",\"fields\",\"title\",\"label\"], [\"pages\",\"Books\",\"dashboard\",\"rows\",\"0\",\"items\",\"sales\",\"title\"].")] public List<string> Target { get; set; } = new();
    [Description("Required for Move. Destination semantic target path for the moved node. The target and destination must resolve to compatible node scopes.")] public List<string> To { get; set; }

    /// <summary>
    /// Backing field for Data, so the setter can record assignment separately from the value
    /// itself.
    /// </summary>
    private object _data;

    [Description("Required for Add and Set. For Set, data must be primitive only: string, number, boolean, null, or a primitive string list when the target explicitly expects a list. Do not send nested JSON objects for Set; use granular target paths instead.")]
    public object Data
    {
        get => _data;
        // The setter runs whenever Data is assigned, including during JSON deserialization when
        // the property is present in the payload.
        set
        {
            _data = value;
            // Set even when the value is null, so an explicit null for a Set operation stays
            // distinguishable from a request with no data at all; nothing in this type resets it
            // to false.
            HasData = true;
        }
    }

    /// <summary>
    /// Excluded from JSON in both directions, so clients cannot send the flag directly; only
    /// assigning Data can turn it on.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool HasData { get; private set; }
    /// <summary>
    /// Values stay as raw JsonElement, so each option keeps its JSON kind (bool, number, string)
    /// until a consumer reads it by key.
    /// </summary>
    [Description("Optional mutation flags. Supported keys include dropPhysicalObject for removals and initialValue for schema-affecting property creation/update.")] public Dictionary<string, JsonElement> Options { get; set; } = new();
}

/// <summary>
/// A positional record, so two capabilities with the same write mode and schema mode compare equal
/// and are immutable once created.
/// </summary>
public sealed record LowCodeModelMutationCapability(LowCodeModelWriteMode ModelWriteMode, LowCodeSchemaMutationMode SchemaMutationMode);

/// <summary>
/// Planning metadata that pairs the current stamp with the scopes, layers and override rules a
/// client needs before building operations.
/// </summary>
public sealed class LowCodeModelMutationMetadataDto
{
    public LowCodeModelMutationCapability Capability { get; set; }
    public string ConcurrencyStamp { get; set; }
    [Description("Backend-driven designer layer registry. UI clients should use this instead of hardcoded layer names so future layers can be added without a frontend deploy.")] public List<LowCodeDesignerLayerDto> AvailableLayers { get; set; } = new();
    /// <summary>
    /// The entry points from which semantic target paths can start; the lists default to empty
    /// rather than null.
    /// </summary>
    public List<LowCodeModelMutationScopeDto> RootScopes { get; set; } = new();
    [Description("Semantic upper-layer override rules. These rules explain which fields can or cannot be changed when the current layer extends a descriptor or child node defined in a lower layer.")] public List<LowCodeModelLayerOverrideRuleDto> LayerOverrideRules { get; set; } = new();
    [Description("Backend-driven feature switches for upper-layer override capabilities. UI clients should use these feature keys instead of hardcoded layer policy decisions.")] public List<LowCodeLayerOverrideFeatureDto> LayerOverrideFeatures { get; set; } = new();
}

/// <summary>
/// A stamp-only response, which is lighter than the full metadata when only the baseline is needed.
/// </summary>
public sealed class LowCodeModelConcurrencyStampDto
{
    [Description("Current runtime model concurrency stamp. Use this lightweight response as the baseline for a planning cycle when you only need the stamp; after a conflict, re-read the changed model item before rebuilding operations.")] public string ConcurrencyStamp { get; set; }
}

/// <summary>
/// Outcome of a dry run; HasValidationErrors and HasConcurrencyConflict are reported separately, so
/// a batch can be semantically valid yet stale.
/// </summary>
public sealed class LowCodeModelMutationValidationDto
{
    [Description("True when the mutation batch passed dry-run validation and can be sent to lowcode_designer_apply_mutations with the same concurrencyStamp.")] public bool IsValid { get; set; }
    [Description("Current runtime model concurrency stamp. If validation fails because of a stale stamp, refresh metadata and rebuild the write from the latest model.")] public string CurrentConcurrencyStamp { get; set; }
    [Description("Number of operations inspected by the dry-run validator.")] public int OperationCount { get; set; }
    [Description("True when the batch has validation errors against the current model. Force cannot bypass these errors.")] public bool HasValidationErrors { get; set; }
    [Description("True when the submitted baseline concurrencyStamp differs from the current model concurrency stamp.")] public bool HasConcurrencyConflict { get; set; }
    /// <summary>
    /// Per its description, this flag is true only when HasValidationErrors is false and
    /// HasConcurrencyConflict is true.
    /// </summary>
    [Description("True when there are no validation errors and the only blocker is a stale baseline that can be retried with force after explicit confirmation.")] public bool CanForceApply { get; set; }
    [Description("Recent persisted model changes detected after the submitted baseline concurrencyStamp, when retained history can identify them.")] public List<LowCodeModelMutationConflictChangeDto> ChangesSinceBase { get; set; } = new();
    [Description("Structured validation errors found while dry-running the batch against the current model.")] public List<LowCodeModelMutationValidationErrorDto> ValidationErrors { get; set; } = new();
    [Description("Business error code when IsValid is false.")] public string ErrorCode { get; set; }
    [Description("Human-readable validation error message when IsValid is false.")] public string ErrorMessage { get; set; }
    /// <summary>
    /// Values are flattened to strings, so numeric or structured details arrive as text.
    /// </summary>
    [Description("Structured validation details such as reason, missingKey, operationId, currentConcurrencyStamp, scope, nodeType, segment, or key.")] public Dictionary<string, string> ErrorData { get; set; } = new();
    [Description("Actionable next steps for an LLM client.")] public List<string> Advice { get; set; } = new();
}

/// <summary>
/// Outcome of a write attempt; it repeats the conflict fields at top level and also nests the full
/// dry-run result in Validation.
/// </summary>
public sealed class LowCodeModelMutationApplyResultDto
{
    [Description("True only when lowcode_designer_apply_mutations persisted the mutation batch.")] public bool IsApplied { get; set; }
    [Description("Runtime model concurrency stamp after the apply attempt. On failure, refresh metadata and rebuild writes from this current model state.")] public string CurrentConcurrencyStamp { get; set; }
    [Description("Number of operations included in the apply attempt.")] public int OperationCount { get; set; }
    [Description("True when the apply attempt was blocked by validation errors against the current model.")] public bool HasValidationErrors { get; set; }
    [Description("True when the apply attempt observed a stale baseline concurrencyStamp.")] public bool HasConcurrencyConflict { get; set; }
    [Description("True when the failed apply attempt can be retried with force after explicit confirmation.")] public bool CanForceApply { get; set; }
    [Description("Recent persisted model changes detected after the submitted baseline concurrencyStamp, when retained history can identify them.")] public List<LowCodeModelMutationConflictChangeDto> ChangesSinceBase { get; set; } = new();
    /// <summary>
    /// May be the reason IsApplied is false; compare its ErrorCode with the top-level one to see
    /// whether validation or the write step failed.
    /// </summary>
    [Description("Dry-run validation result executed before the write. If IsApplied is false because validation failed, this contains the detailed validation failure.")] public LowCodeModelMutationValidationDto Validation { get; set; }
    [Description("Business or tool error code when IsApplied is false.")] public string ErrorCode { get; set; }
    [Description("Human-readable apply error message when IsApplied is false.")] public string ErrorMessage { get; set; }
    [Description("Structured apply error details such as reason, missingKey, operationId, currentConcurrencyStamp, scope, nodeType, segment, key, or exceptionType.")] public Dictionary<string, string> ErrorData { get; set; } = new();
    [Description("Actionable next steps for an LLM client after the apply attempt.")] public List<string> Advice { get; set; } = new();
}

/// <summary>
/// One entry in ValidationErrors; it uses the same code, message and detail shape as the top-level
/// error fields, so a single batch can report several errors.
/// </summary>
public sealed class LowCodeModelMutationValidationErrorDto
{
    public string ErrorCode { get; set; }
    public string ErrorMessage { get; set; }
    public Dictionary<string, string> ErrorData { get; set; } = new();
}
