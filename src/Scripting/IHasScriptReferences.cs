/*
 * Lets a type expose a settable list of script reference descriptors.
 */
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Scripting;

public interface IHasScriptReferences
{
    List<ScriptReferenceDescriptor> ScriptReferences { get; set; }
}
