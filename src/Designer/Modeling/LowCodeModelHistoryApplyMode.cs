/*
 * Model history apply modes, which System.Text.Json reads and writes as member names, so renaming
 * a member changes the JSON.
 */
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Designer.Modeling;

[JsonConverter(typeof(JsonStringEnumConverter<LowCodeModelHistoryApplyMode>))]
public enum LowCodeModelHistoryApplyMode
{
    Undo,
    Redo,
    GoToCheckpoint,
    RevertRange,
    GoToSavePoint,
    RestoreSavePoint,
    ApplyOperation
}
