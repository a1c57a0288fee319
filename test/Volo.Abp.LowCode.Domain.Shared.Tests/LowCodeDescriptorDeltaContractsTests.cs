/*
 * Checks lookup of delta contracts by category: Get ignores case and returns the shared instance,
 * while an unknown category makes Get throw InvalidOperationException and makes TryGet return
 * false with null.
 */
using System;
using Volo.Abp.LowCode.Designer.Modeling;
using Xunit;

namespace Volo.Abp.LowCode;

public class LowCodeDescriptorDeltaContractsTests
{
    [Fact]
    public void Categories_are_found_ignoring_case_and_unknown_ones_are_not()
    {
        Assert.Same(LowCodeDescriptorDeltaContracts.EventHandlers, LowCodeDescriptorDeltaContracts.Get("EVENTHANDLERS"));
        Assert.Throws<InvalidOperationException>(() => LowCodeDescriptorDeltaContracts.Get("widgets"));

        Assert.True(LowCodeDescriptorDeltaContracts.TryGet("Pages", out var pages));
        Assert.Equal("page", pages.TargetKind);
        Assert.False(LowCodeDescriptorDeltaContracts.TryGet("widgets", out var unknown));
        Assert.Null(unknown);
    }
}
