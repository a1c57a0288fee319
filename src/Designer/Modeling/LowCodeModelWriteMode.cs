/*
 * Readonly or writable model access, serialized to JSON by member name.
 */
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Designer.Modeling;

[JsonConverter(typeof(JsonStringEnumConverter<LowCodeModelWriteMode>))]
public enum LowCodeModelWriteMode
{
    Readonly,
    Writable
}
