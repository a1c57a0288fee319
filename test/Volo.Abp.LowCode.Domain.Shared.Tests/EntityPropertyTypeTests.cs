using System;
using Xunit;

namespace Volo.Abp.LowCode;

public class EntityPropertyTypeTests
{
    [Theory]
    [InlineData(EntityPropertyType.String, typeof(string), "string")]
    [InlineData(EntityPropertyType.Int, typeof(int), "int?")]
    [InlineData(EntityPropertyType.Long, typeof(long), "long?")]
    [InlineData(EntityPropertyType.Decimal, typeof(decimal), "decimal?")]
    [InlineData(EntityPropertyType.DateTime, typeof(DateTime), "DateTime?")]
    [InlineData(EntityPropertyType.Boolean, typeof(bool), "bool?")]
    [InlineData(EntityPropertyType.Guid, typeof(Guid), "Guid?")]
    [InlineData(EntityPropertyType.Enum, typeof(int), "int?")]
    [InlineData(EntityPropertyType.Date, typeof(DateOnly), "DateOnly?")]
    [InlineData(EntityPropertyType.Time, typeof(TimeOnly), "TimeOnly?")]
    [InlineData(EntityPropertyType.File, typeof(string), "string")]
    [InlineData(EntityPropertyType.Image, typeof(string), "string")]
    [InlineData(EntityPropertyType.Money, typeof(decimal), "decimal?")]
    public void Each_kind_has_its_clr_type_and_csharp_name(EntityPropertyType kind, Type clrType, string csharpName)
    {
        EntityPropertyType? nullableKind = kind;

        Assert.Equal(clrType, kind.ToClrType());
        Assert.Equal(csharpName, nullableKind.ToCSharpTypeName());
        Assert.Equal(csharpName.TrimEnd('?'), nullableKind.ToCSharpTypeName(nullable: false));
    }
}
