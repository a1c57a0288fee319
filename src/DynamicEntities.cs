/*
 * Enums for foreign access level, entity property type and filter operator; EntityPropertyType is
 * byte-backed.
 */
namespace Volo.Abp.LowCode;

public enum ForeignAccess
{
    None,
    View,
    Edit
}

public enum EntityPropertyType : byte
{
    String,
    Int,
    Long,
    Decimal,
    DateTime,
    Boolean,
    Guid,
    Enum,
    Date,
    Time,
    File,
    Image,
    Money
}

public enum DynamicEntityFilterType
{
    /// <summary>
    /// Zero value, so an unset field of this type reads as Default.
    /// </summary>
    Default,
    Equal,
    NotEqual,
    Contains,
    NotContains,
    StartsWith,
    EndsWith,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual,
    Between,
    IsNull,
    IsNotNull,
    In,
    NotIn
}
