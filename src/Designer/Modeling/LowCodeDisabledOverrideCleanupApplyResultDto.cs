/*
 * Reports the outcome of applying a disabled-override cleanup on one layer: whether it was
 * applied, how many changes were made, and the per-item details.
 */
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeDisabledOverrideCleanupApplyResultDto
{
    public string Layer { get; set; } = string.Empty;

    public bool IsApplied { get; set; }

    public int AppliedChangeCount { get; set; }

    public List<LowCodeDisabledOverrideCleanupItemDto> Items { get; set; } = new();
}
