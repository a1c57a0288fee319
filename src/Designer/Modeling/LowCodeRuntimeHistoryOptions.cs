/*
 * Per-layer limits for history entries, the cleanup threshold and save points default to 200, 250
 * and 100. The three history action limits default to null.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeRuntimeHistoryOptions
{
    public int? MaxHistoryEntriesPerLayer { get; set; } = 200;

    public int? HistoryCleanupThresholdPerLayer { get; set; } = 250;

    public int? MaxSavePointsPerLayer { get; set; } = 100;

    public int? MaxHistoryActionEntries { get; set; }

    public int? MaxHistoryActionOperations { get; set; }

    public int? MaxHistoryActionSerializedBytes { get; set; }
}
