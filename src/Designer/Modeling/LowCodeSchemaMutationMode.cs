/*
 * Schema mutation modes, read and written as names by System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Designer.Modeling;

[JsonConverter(typeof(JsonStringEnumConverter<LowCodeSchemaMutationMode>))]
public enum LowCodeSchemaMutationMode
{
    Direct,
    Migration,
    Readonly
}
