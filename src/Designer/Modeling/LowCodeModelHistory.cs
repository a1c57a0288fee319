/*
 * Declares plain data classes for a low-code model history: a paged list of history batches and
 * save points, one batch's detail with its forward and inverse operations, and a comparison
 * between two points in that history. Input classes hold the caller's request, and the result
 * classes hold what comes back. None of them have behaviour beyond auto-properties and defaults,
 * so any checks on their values happen wherever they are consumed.
 */
using System;
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Designer.Modeling;

/// <summary>
/// Summary of one history batch. OperationCount and AppliedOperationCount are separate integers,
/// and nothing in this class ties them together or keeps the second at or below the first.
/// </summary>
public class LowCodeModelHistoryBatchDto
{
    public Guid Id { get; set; }
    public string Layer { get; set; } = string.Empty;
    public long Sequence { get; set; }
    public long? ParentSequence { get; set; }
    public DateTime CreationTime { get; set; }
    public Guid? CreatorId { get; set; }
    public string? BeforeConcurrencyStamp { get; set; }
    public string? AfterConcurrencyStamp { get; set; }
    public int OperationCount { get; set; }
    public int AppliedOperationCount { get; set; }
    public string Status { get; set; } = string.Empty;
    public string SourceKind { get; set; } = string.Empty;
    public long? SourceFromSequence { get; set; }
    public long? SourceToSequence { get; set; }
    public bool HasSchemaImpact { get; set; }
    public bool HasDestructiveSchemaImpact { get; set; }
    /// <summary>
    /// Starts as an empty list, so a freshly created batch can be enumerated without a null check.
    /// </summary>
    public List<LowCodeModelHistoryCheckpointDto> Checkpoints { get; set; } = [];
}

public sealed class LowCodeModelHistoryCheckpointDto
{
    public int OperationIndex { get; set; }
    public LowCodeModelHistoryCheckpointPosition Position { get; set; }
    public string Target { get; set; } = string.Empty;
    public string? ConcurrencyStamp { get; set; }
}

public sealed class LowCodeModelHistoryCompareInput
{
    /// <summary>
    /// From and To both start as new instances, so a caller who only sets each Kind still passes
    /// non-null points.
    /// </summary>
    public LowCodeModelHistoryComparePointInput From { get; set; } = new();
    public LowCodeModelHistoryComparePointInput To { get; set; } = new();
}

public sealed class LowCodeModelHistoryComparePointDto
{
    public LowCodeModelHistoryComparePointKind Kind { get; set; }
    public Guid? BatchId { get; set; }
    public long BatchSequence { get; set; }
    public Guid? SavePointId { get; set; }
    public string? SavePointName { get; set; }
    public int AppliedOperationCount { get; set; }
    public int? OperationIndex { get; set; }
    /// <summary>
    /// This is nullable on the result point, but the input point's CheckpointPosition is not
    /// nullable and has a default.
    /// </summary>
    public LowCodeModelHistoryCheckpointPosition? CheckpointPosition { get; set; }
}

public sealed class LowCodeModelHistoryComparePointInput
{
    public LowCodeModelHistoryComparePointKind Kind { get; set; }
    public Guid? BatchId { get; set; }
    public Guid? SavePointId { get; set; }
    public int? OperationIndex { get; set; }
    /// <summary>
    /// A newly created input carries After unless the caller sets Before or another value, so
    /// leaving the property alone still selects a position.
    /// </summary>
    public LowCodeModelHistoryCheckpointPosition CheckpointPosition { get; set; } = LowCodeModelHistoryCheckpointPosition.After;
}

public sealed class LowCodeModelHistoryCompareResultDto
{
    public string Layer { get; set; } = string.Empty;
    public LowCodeModelHistoryComparePointDto From { get; set; } = new();
    public LowCodeModelHistoryComparePointDto To { get; set; } = new();
    public int OperationCount { get; set; }
    public bool HasSchemaImpact { get; set; }
    public bool HasDestructiveSchemaImpact { get; set; }
    public List<LowCodeModelHistoryOperationDto> Operations { get; set; } = [];
    public List<LowCodeModelHistoryOperationDto> InverseOperations { get; set; } = [];
}

public sealed class LowCodeModelHistoryConflictDto
{
    public string Code { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
    public string? Target { get; set; }
}

/// <summary>
/// Inherits every batch summary field, so one detail object carries the summary together with both
/// operation lists.
/// </summary>
public sealed class LowCodeModelHistoryDetailDto : LowCodeModelHistoryBatchDto
{
    public List<LowCodeModelHistoryOperationDto> ForwardOperations { get; set; } = [];
    public List<LowCodeModelHistoryOperationDto> InverseOperations { get; set; } = [];
}

public sealed class LowCodeModelHistoryListDto
{
    public string Layer { get; set; } = string.Empty;
    public string? CurrentConcurrencyStamp { get; set; }
    public Guid? CurrentHistoryId { get; set; }
    public long CurrentSequence { get; set; }
    public bool CanUndo { get; set; }
    public bool CanRedo { get; set; }
    public long TotalCount { get; set; }
    public int SkipCount { get; set; }
    public int MaxResultCount { get; set; }
    public long SavePointTotalCount { get; set; }
    public int SavePointSkipCount { get; set; }
    public int SavePointMaxResultCount { get; set; }
    public List<LowCodeModelSavePointDto> SavePoints { get; set; } = [];
    public List<LowCodeModelHistoryBatchDto> Items { get; set; } = [];
}

public sealed class LowCodeModelHistoryListInput
{
    public int SkipCount { get; set; }
    /// <summary>
    /// Both page sizes default to 20 and both skip counts to 0. No property here rejects negative
    /// or zero values.
    /// </summary>
    public int MaxResultCount { get; set; } = 20;
    public int SavePointSkipCount { get; set; }
    public int SavePointMaxResultCount { get; set; } = 20;
}

public sealed class LowCodeModelHistoryOperationDto
{
    public int Index { get; set; }
    public string Operation { get; set; } = string.Empty;
    /// <summary>
    /// Target is never null on a new instance, but To is nullable, so code reading operations must
    /// handle a missing To.
    /// </summary>
    public List<string> Target { get; set; } = [];
    public List<string>? To { get; set; }
    /// <summary>
    /// Typed as object, so it can hold any payload shape, and consumers must check its runtime type
    /// before using it.
    /// </summary>
    public object? Data { get; set; }
    public bool HasSchemaImpact { get; set; }
    public bool HasDestructiveSchemaImpact { get; set; }
}
