/*
 * Checks how labels are made: a space goes before a capital that follows a lower-case letter, so
 * 'HTMLPage' stays whole, and a null or blank configured name falls back to the humanized last
 * dotted segment.
 */
using Xunit;

namespace Volo.Abp.LowCode;

public class LowCodeDisplayNameHelperTests
{
    [Theory]
    [InlineData("OrderLine", "Order Line")]
    [InlineData("orderLineItem", "order Line Item")]
    [InlineData("HTMLPage", "HTMLPage")]
    [InlineData(" ", " ")]
    public void Pascal_case_is_split_before_each_capital_that_follows_a_lower_case_letter(string name, string expected)
    {
        Assert.Equal(expected, LowCodeDisplayNameHelper.HumanizePascalCase(name));
    }

    [Theory]
    [InlineData(null, "Order Line")]
    [InlineData(" ", "Order Line")]
    [InlineData("Lines", "Lines")]
    public void The_configured_display_name_wins_over_the_last_segment(string? configured, string expected)
    {
        Assert.Equal(expected, LowCodeDisplayNameHelper.GetDisplayName("Acme.Sales.OrderLine", configured));
    }
}
