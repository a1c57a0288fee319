/*
 * Checks the merging, cloning and name guard of EnumDescriptor, and how DynamicEnumAttribute
 * decides whether a type is a dynamic enum.
 */
using System;
using Volo.Abp.LowCode.Enums;
using Xunit;

namespace Volo.Abp.LowCode;

public class EnumDescriptorTests
{
    [Fact]
    public void Override_adds_only_missing_names_and_keeps_existing_numbers()
    {
        var status = new EnumDescriptor("Status") { Values = { new("Open", 1), new("Closed", 2) } };

        // Override merges by name: 'Closed' already exists, so its 2 is kept and the 9 is dropped,
        // while 'Archived' is new and is appended although its 2 repeats the number of 'Closed'.
        status.Override(new EnumDescriptor("Status") { Values = { new("Closed", 9), new("Archived", 2) } });

        Assert.Equal(["Open", "Closed", "Archived"], status.Values.ConvertAll(v => v.Name));
        Assert.Equal(2, status.FindValue("Closed")!.Value);
        // With two values on 2, the number lookup gives 'Closed', the earlier one, and the name
        // lookup is case-sensitive.
        Assert.Equal("Closed", status.FindValue(2)!.Name);
        Assert.Null(status.FindValue("closed"));
        Assert.Null(status.FindValue(9));
    }

    [Fact]
    public void Clone_is_deep()
    {
        var status = new EnumDescriptor("Status") { DefinedInLayer = "core", Values = { new("Open", 1) } };

        var clone = status.CreateClone();
        // Editing a value object and the list on the clone must leave the original intact, while
        // DefinedInLayer is copied over.
        clone.Values[0].Value = 5;
        clone.Values.Add(new("Closed", 2));

        Assert.Equal("core", clone.DefinedInLayer);
        Assert.Single(status.Values);
        Assert.Equal(1, status.Values[0].Value);
    }

    [Fact]
    public void A_blank_name_is_refused()
    {
        Assert.Throws<ArgumentException>(() => new EnumDescriptor(" "));
    }

    [DynamicEnum]
    private enum Marked { A }

    private enum Unmarked { A }

    private class RefusingDynamicEnumAttribute : DynamicEnumAttribute
    {
        public override bool IsDynamicEnum(Type type) => false;
    }

    /// <summary>
    /// An attribute subclass can refuse a type it is placed on by overriding IsDynamicEnum.
    /// </summary>
    [RefusingDynamicEnum]
    private enum Refused { A }

    [Theory]
    [InlineData(typeof(Marked), true)]
    [InlineData(typeof(Unmarked), false)]
    [InlineData(typeof(Refused), false)]
    [InlineData(typeof(string), false)]
    public void Only_enums_carrying_the_attribute_are_dynamic_unless_it_refuses(Type type, bool expected)
    {
        Assert.Equal(expected, DynamicEnumAttribute.IsDynamicEnumType(type));
    }

    [Fact]
    public void A_null_type_is_refused()
    {
        Assert.Throws<ArgumentNullException>(() => DynamicEnumAttribute.IsDynamicEnumType(null!));
    }
}
