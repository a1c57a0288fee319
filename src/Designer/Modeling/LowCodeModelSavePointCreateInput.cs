/*
 * Input for creating a save point: an optional name and a concurrency stamp.
 */
namespace Volo.Abp.LowCode.Designer.Modeling;

public sealed class LowCodeModelSavePointCreateInput
{
    public string? Name { get; set; }

    public string? ConcurrencyStamp { get; set; }
}
