/*
 * Result wrapper holding one save point, which starts as an empty instance rather than null.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeModelSavePointCreateResultDto
{
    public LowCodeModelSavePointDto SavePoint { get; set; } = new();
}
