/*
 * Pins the type table behind EntityPropertyType: each kind's CLR type, its C# name with and
 * without '?', whether it is numeric, the reverse mapping from CLR types, and the range and
 * default lookups including their failures.
 */
using System;
using Xunit;

namespace Volo.Abp.LowCode;

public class EntityPropertyTypeTests
{
    /// <summary>
    /// Enum shares int's CLR type and C# name but is not numeric, and File and Image are plain
    /// strings.
    /// </summary>
    [Theory]
    [InlineData(EntityPropertyType.String, typeof(string), "string", false)]
    [InlineData(EntityPropertyType.Int, typeof(int), "int?", true)]
    [InlineData(EntityPropertyType.Long, typeof(long), "long?", true)]
    [InlineData(EntityPropertyType.Decimal, typeof(decimal), "decimal?", true)]
    [InlineData(EntityPropertyType.DateTime, typeof(DateTime), "DateTime?", false)]
    [InlineData(EntityPropertyType.Boolean, typeof(bool), "bool?", false)]
    [InlineData(EntityPropertyType.Guid, typeof(Guid), "Guid?", false)]
    [InlineData(EntityPropertyType.Enum, typeof(int), "int?", false)]
    [InlineData(EntityPropertyType.Date, typeof(DateOnly), "DateOnly?", false)]
    [InlineData(EntityPropertyType.Time, typeof(TimeOnly), "TimeOnly?", false)]
    [InlineData(EntityPropertyType.File, typeof(string), "string", false)]
    [InlineData(EntityPropertyType.Image, typeof(string), "string", false)]
    [InlineData(EntityPropertyType.Money, typeof(decimal), "decimal?", true)]
    public void Each_kind_has_its_clr_type_csharp_name_and_numeric_flag(
        EntityPropertyType kind, Type clrType, string csharpName, bool isNumeric)
    {
        EntityPropertyType? nullableKind = kind;

        Assert.Equal(clrType, kind.ToClrType());
        Assert.Equal(csharpName, nullableKind.ToCSharpTypeName());
        // The non-nullable name is the expected one with '?' trimmed: Int gives 'int?' then 'int',
        // while String gives 'string' both ways.
        Assert.Equal(csharpName.TrimEnd('?'), nullableKind.ToCSharpTypeName(nullable: false));
        Assert.Equal(isNumeric, kind.IsNumeric());
    }

    [Theory]
    [InlineData(typeof(int?), EntityPropertyType.Int)]
    [InlineData(typeof(DayOfWeek), EntityPropertyType.Enum)]
    [InlineData(typeof(DayOfWeek?), EntityPropertyType.Enum)]
    [InlineData(typeof(Uri), EntityPropertyType.String)]
    public void Clr_types_map_to_kinds(Type clrType, EntityPropertyType kind)
    {
        // A nullable type maps like its underlying type, any enum maps to Enum, and a type outside
        // the table such as Uri falls back to String.
        Assert.Equal(kind, clrType.ToEntityPropertyType());
    }

    [Fact]
    public void Ranges_and_defaults_follow_the_table()
    {
        Assert.Equal(int.MinValue, EntityPropertyType.Int.GetMinValue());
        Assert.Equal(decimal.MaxValue, EntityPropertyType.Money.GetMaxValue());
        // Kinds with no range, and kind values outside the enum such as 200, throw
        // NotSupportedException instead of returning a value.
        Assert.Throws<NotSupportedException>(() => EntityPropertyType.Boolean.GetMinValue());
        Assert.Throws<NotSupportedException>(() => EntityPropertyType.Enum.GetMaxValue());
        Assert.Throws<NotSupportedException>(() => ((EntityPropertyType)200).GetDefinition());

        // A null kind has no default, yet it maps to string as its CLR type.
        Assert.Null(((EntityPropertyType?)null).GetDefaultValue());
        Assert.Equal(0m, ((EntityPropertyType?)EntityPropertyType.Money).GetDefaultValue());
        Assert.Equal(typeof(string), ((EntityPropertyType?)null).ToClrType());
    }
}
