/*
 * Before or after a history checkpoint, serialized as the member name.
 */
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Designer.Modeling;

[JsonConverter(typeof(JsonStringEnumConverter<LowCodeModelHistoryCheckpointPosition>))]
public enum LowCodeModelHistoryCheckpointPosition
{
    Before,
    After
}
