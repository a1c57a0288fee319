/*
 * Per-feature override switches keyed case-insensitively by feature name; each feature defaults to
 * enabled.
 */
using System;
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeLayerOverridePolicyOptions
{
    public Dictionary<string, LowCodeLayerOverrideFeatureOptions> Features { get; set; } =
        new(StringComparer.OrdinalIgnoreCase);
}

public sealed class LowCodeLayerOverrideFeatureOptions
{
    public bool IsEnabled { get; set; } = true;
}
