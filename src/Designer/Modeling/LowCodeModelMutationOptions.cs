/*
 * Option key strings for model mutations, compiled into callers as constants.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public static class LowCodeModelMutationOptions
{
    public const string DropPhysicalObject = "dropPhysicalObject";

    public const string InitialValue = "initialValue";

    public const string InsertIndex = "insertIndex";
}
