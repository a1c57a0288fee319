/*
 * Declares a single async contract that tests a script input within a given layer.
 */
using System.Threading.Tasks;

namespace Volo.Abp.LowCode.Designer.Modeling;

public interface ILowCodeScriptTestRunner
{
    Task<ScriptTestResultDto> TestAsync(ScriptTestInputDto input, string layer);
}
