/*
 * Mutation operations on a model, written to JSON as names, not integers.
 */
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Designer.Modeling;

[JsonConverter(typeof(JsonStringEnumConverter<LowCodeModelMutationOperation>))]
public enum LowCodeModelMutationOperation
{
    Add,
    Set,
    Remove,
    Move,
    ClearOverride
}
