/*
 * Kinds of point a history comparison can use, serialized by name rather than number.
 */
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Designer.Modeling;

[JsonConverter(typeof(JsonStringEnumConverter<LowCodeModelHistoryComparePointKind>))]
public enum LowCodeModelHistoryComparePointKind
{
    Current,
    SavePoint,
    SaveBefore,
    SaveAfter,
    Checkpoint
}
