/*
 * Four integer position values for a script reference, each defaulting to zero.
 */
namespace Volo.Abp.LowCode.Scripting;

public class ScriptReferenceLocationDescriptor
{
    public int Start { get; set; }
    public int End { get; set; }
    public int Line { get; set; }
    public int Column { get; set; }
}
