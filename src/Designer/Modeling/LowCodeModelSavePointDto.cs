/*
 * Describes one save point in a layer: who created it and when, and the sequence, applied
 * operation count and concurrency stamp it targets. It also records whether it is available and
 * whether it can be gone to or restored, each with a reason when not.
 */
using System;

namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeModelSavePointDto
{
    public Guid Id { get; set; }

    public string Layer { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public DateTime CreationTime { get; set; }

    public Guid? CreatorId { get; set; }

    public long TargetSequence { get; set; }

    public int TargetAppliedOperationCount { get; set; }

    public string TargetConcurrencyStamp { get; set; } = string.Empty;

    public bool IsAvailable { get; set; }

    public string? UnavailableReason { get; set; }

    public bool CanGo { get; set; }

    public string? GoUnavailableReason { get; set; }

    public bool CanRestore { get; set; }

    public string? RestoreUnavailableReason { get; set; }
}
