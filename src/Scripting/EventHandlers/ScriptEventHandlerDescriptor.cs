/*
 * Binds JavaScript source to an EventName string, both defaulting to empty, alongside layer
 * information, a script reference list starting empty and JSON-ignored AuthoredFields.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Scripting.EventHandlers;

public class ScriptEventHandlerDescriptor : IHasScriptReferences
{
    public string Name { get; set; } = string.Empty;
    public string EventName { get; set; } = string.Empty;
    public string Javascript { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string? DefinedInLayer { get; set; }
    public bool ExtendsLowerLayer { get; set; }
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
    public List<ScriptReferenceDescriptor> ScriptReferences { get; set; } = new();
}
