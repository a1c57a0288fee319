/*
 * Marks enum types as dynamic; IsDynamicEnumType accepts only concrete enums carrying this
 * attribute directly, then defers to the overridable IsDynamicEnum.
 */
using System;
using System.Linq;

namespace Volo.Abp.LowCode.Enums;

[AttributeUsage(AttributeTargets.Enum)]
public class DynamicEnumAttribute : Attribute
{
    public static bool IsDynamicEnumType(Type type)
    {
        Check.NotNull(type, nameof(type));

        if (type == null || type.IsAbstract || type.IsInterface || !type.IsEnum)
        {
            return false;
        }

        // Inherit false ignores attributes on base types; derived attribute classes still match.
        var attribute = type
            .GetCustomAttributes(typeof(DynamicEnumAttribute), false)
            .Cast<DynamicEnumAttribute>()
            .FirstOrDefault();

        if (attribute == null)
        {
            return false;
        }

        return attribute.IsDynamicEnum(type);
    }

    /// <summary>
    /// Subclasses override this to decide per type.
    /// </summary>
    public virtual bool IsDynamicEnum(Type type)
    {
        return true;
    }
}
