/*
 * Apply input takes every member of the preview input unchanged.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeModelHistoryApplyInput : LowCodeModelHistoryPreviewInput
{
}
