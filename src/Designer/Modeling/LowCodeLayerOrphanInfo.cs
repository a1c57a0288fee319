using System.ComponentModel;

namespace Volo.Abp.LowCode.Designer.Modeling;

/// <summary>
/// Reports a delta stored in a layer whose base descriptor cannot be found in the layer directly
/// below it.
/// </summary>
public sealed class LowCodeLayerOrphanInfo
{
    /// <summary>
    /// Canonical orphaned descriptor kind such as entity, enum, page, form, permission, endpoint, eventHandler, backgroundJob, or backgroundWorker.
    /// </summary>
    [Description("Canonical orphaned descriptor kind such as entity, enum, page, form, permission, endpoint, eventHandler, backgroundJob, or backgroundWorker.")]
    public string Kind { get; set; } = string.Empty;

    /// <summary>
    /// Descriptor identity in the layer store.
    /// </summary>
    [Description("Descriptor identity in the layer store.")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Layer that currently stores the orphaned delta.
    /// </summary>
    [Description("Layer that currently stores the orphaned delta.")]
    public string LayerName { get; set; } = string.Empty;

    /// <summary>
    /// Immediate lower layer where the base descriptor could not be resolved.
    /// </summary>
    [Description("Immediate lower layer where the base descriptor could not be resolved.")]
    public string MissingFromLayerName { get; set; } = string.Empty;

    /// <summary>
    /// Stable machine-readable reason, currently base-not-found.
    /// </summary>
    [Description("Stable machine-readable reason, currently base-not-found.")]
    public string Reason { get; set; } = "base-not-found";
}
