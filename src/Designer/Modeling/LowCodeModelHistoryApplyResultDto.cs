/*
 * Outcome of applying model history: applied flag, resulting concurrency stamp, conflict flag, and
 * the preview.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeModelHistoryApplyResultDto
{
    public bool IsApplied { get; set; }

    public string? CurrentConcurrencyStamp { get; set; }

    public bool HasConcurrencyConflict { get; set; }

    public LowCodeModelHistoryPreviewDto Preview { get; set; } = null!;
}
