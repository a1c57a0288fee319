/*
 * Lowercase camel-case names for script reference kinds, covering entities, properties,
 * permissions, events, background jobs, enums and enum values, plus an unknown kind.
 */
namespace Volo.Abp.LowCode.Scripting;

public static class ScriptReferenceKinds
{
    public const string Entity = "entity";

    public const string EntityProperty = "entityProperty";

    public const string Permission = "permission";

    public const string Event = "event";

    public const string BackgroundJob = "backgroundJob";

    public const string Enum = "enum";

    public const string EnumValue = "enumValue";

    public const string Unknown = "unknown";
}
