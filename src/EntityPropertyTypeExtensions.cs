/*
 * Keeps a fixed table that maps each EntityPropertyType to its definition, and answers questions
 * about a kind from it: CLR type, C# type name, numeric flag, bounds and default value. A lookup
 * by kind returns the first row with that kind. A lookup by CLR type returns the first row with
 * that CLR type, so kinds that share a CLR type with an earlier row can only be reached by kind.
 * Most nullable overloads treat null as the enum's default value, but GetDefaultValue returns null
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Volo.Abp.LowCode;

public static class EntityPropertyTypeExtensions
{
    /// <summary>
    /// Order matters: lookups by CLR type return the first match, so int maps to Int rather than
    /// Enum, string to String, decimal to Decimal.
    /// </summary>
    private static readonly IReadOnlyList<EntityPropertyTypeDefinition> Definitions =
    [
        new(EntityPropertyType.String, typeof(string), "string", false, () => string.Empty),
        new(EntityPropertyType.Int, typeof(int), "int", true, () => 0, int.MinValue, int.MaxValue),
        new(EntityPropertyType.Long, typeof(long), "long", true, () => 0L, long.MinValue, long.MaxValue),
        new(EntityPropertyType.Decimal, typeof(decimal), "decimal", true, () => 0m, decimal.MinValue,
            decimal.MaxValue),
        new(EntityPropertyType.DateTime, typeof(DateTime), "DateTime", false, () => DateTime.Now, DateTime.MinValue,
            DateTime.MaxValue),
        new(EntityPropertyType.Boolean, typeof(bool), "bool", false, () => false),
        new(EntityPropertyType.Guid, typeof(Guid), "Guid", false, () => Guid.Empty, Guid.Empty, Guid.Empty),
        new(EntityPropertyType.Enum, typeof(int), "int", false, () => 0),
        new(EntityPropertyType.Date, typeof(DateOnly), "DateOnly", false, () => DateOnly.FromDateTime(DateTime.Today),
            DateOnly.MinValue, DateOnly.MaxValue),
        new(EntityPropertyType.Time, typeof(TimeOnly), "TimeOnly", false,
            () => TimeOnly.MinValue, TimeOnly.MinValue, TimeOnly.MaxValue),
        new(EntityPropertyType.File, typeof(string), "string", false, () => string.Empty),
        new(EntityPropertyType.Image, typeof(string), "string", false, () => string.Empty),
        new(EntityPropertyType.Money, typeof(decimal), "decimal", true, () => 0m, decimal.MinValue, decimal.MaxValue),
    ];

    public static IReadOnlyList<EntityPropertyTypeDefinition> GetDefinitions()
    {
        return Definitions;
    }

    public static EntityPropertyTypeDefinition GetDefinition(this EntityPropertyType type)
    {
        // Linear search. A kind with no row in the table throws NotSupportedException, so each
        // kind used by callers needs an entry above.
        return Definitions.FirstOrDefault(x => x.Type == type)
               ?? throw new NotSupportedException($"Type '{type}' is not supported.");
    }

    public static bool IsNumeric(this EntityPropertyType type)
    {
        return type.GetDefinition().IsNumeric;
    }

    /// <summary>
    /// String, Boolean, Enum, File and Image have no bounds and throw here. Guid returns Guid.Empty
    /// as both its minimum and its maximum.
    /// </summary>
    public static object GetMinValue(this EntityPropertyType type)
    {
        return type.GetDefinition().MinValue ??
               throw new NotSupportedException($"Type '{type}' does not support MinValue.");
    }

    /// <summary>
    /// Same rule as GetMinValue, read from MaxValue.
    /// </summary>
    public static object GetMaxValue(this EntityPropertyType type)
    {
        return type.GetDefinition().MaxValue ??
               throw new NotSupportedException($"Type '{type}' does not support MaxValue.");
    }

    public static EntityPropertyType GetOrDefault(this EntityPropertyType? type)
    {
        return type ?? default;
    }

    public static EntityPropertyType? ToEntityPropertyType(this Type type)
    {
        // Unwraps Nullable<T>, so int? matches the same row as int and gives Int.
        var realType = Nullable.GetUnderlyingType(type) ?? type;

        var definition = Definitions.FirstOrDefault(x => x.ClrType == realType);
        if (definition != null)
        {
            return definition.Type;
        }

        // An enum type is not int, so it finds no row above and is caught here. This test checks
        // the original type, so both an enum and a nullable enum return Enum.
        if (type.IsEnum || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>) &&
                            type.GetGenericArguments()[0].IsEnum))
        {
            return EntityPropertyType.Enum;
        }

        // Any other CLR type, such as a class, gives the enum's default value rather than null,
        // even though the return type is nullable.
        return default(EntityPropertyType);
    }

    public static Type ToClrType(this EntityPropertyType? type)
    {
        return type.GetOrDefault().ToClrType();
    }

    public static string ToCSharpTypeName(this EntityPropertyType? type, bool nullable = true)
    {
        // A null kind is named like the enum's default kind. Enum gives "int" or "int?", because
        // its row's C# name is int.
        var actual = type.GetOrDefault();

        // Text-like kinds never get a "?" suffix, whatever nullable says.
        if (actual is EntityPropertyType.String or EntityPropertyType.File
            or EntityPropertyType.Image)
        {
            return "string";
        }

        // Example: Int with nullable true gives "int?", with false gives "int".
        return actual.GetDefinition().CSharpTypeName + (nullable ? "?" : "");
    }

    public static Type ToClrType(this EntityPropertyType type)
    {
        return type.GetDefinition().ClrType;
    }

    public static object? GetDefaultValue(this EntityPropertyType? type)
    {
        // Unlike the other nullable overloads, null yields null here instead of the default kind's
        // value.
        if (type is null) return null;

        // The factory runs on each call, so DateTime yields the local time and Date yields today's
        // date as of that call.
        return type.GetValueOrDefault().GetDefinition().DefaultValueFactory();
    }
}
