/*
 * Describes a request to preview a model history change: the apply mode, optional BatchId,
 * ToBatchId, SavePointId and OperationIndex, a checkpoint position defaulting to After, a
 * concurrency stamp, and whether destructive schema changes are confirmed.
 */
using System;
using System.ComponentModel;

namespace Volo.Abp.LowCode.Designer.Modeling;

public class LowCodeModelHistoryPreviewInput
{
    public LowCodeModelHistoryApplyMode Mode { get; set; }

    public Guid? BatchId { get; set; }

    public Guid? ToBatchId { get; set; }

    public Guid? SavePointId { get; set; }

    public int? OperationIndex { get; set; }

    public LowCodeModelHistoryCheckpointPosition CheckpointPosition { get; set; } = LowCodeModelHistoryCheckpointPosition.After;

    public string? ConcurrencyStamp { get; set; }

    [Description("When true, schema-affecting remove operations may drop physical tables/columns. Leave false to keep physical database objects.")]
    public bool ConfirmDestructiveSchemaChanges { get; set; }
}
