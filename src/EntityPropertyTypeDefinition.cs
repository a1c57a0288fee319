/*
 * Describes one entity property kind: its CLR type, C# type name, numeric flag, default factory
 * and optional bounds.
 */
using System;

namespace Volo.Abp.LowCode;

public sealed record EntityPropertyTypeDefinition(
    EntityPropertyType Type,
    Type ClrType,
    string CSharpTypeName,
    bool IsNumeric,
    Func<object> DefaultValueFactory,
    object? MinValue = null,
    object? MaxValue = null
);
