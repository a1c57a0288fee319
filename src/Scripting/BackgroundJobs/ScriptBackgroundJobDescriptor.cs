/*
 * Holds a named background job's JavaScript source, optional description, layer information and a
 * list of script references that starts empty; AuthoredFields is excluded from JSON serialization.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Scripting.BackgroundJobs;

public class ScriptBackgroundJobDescriptor : IHasScriptReferences
{
	public string Name { get; set; } = string.Empty;
	public string Javascript { get; set; } = string.Empty;
	public string? Description { get; set; }
	public string? DefinedInLayer { get; set; }
	public bool ExtendsLowerLayer { get; set; }
	[JsonIgnore]
	public HashSet<string> AuthoredFields { get; set; } = new();
	public List<ScriptReferenceDescriptor> ScriptReferences { get; set; } = new();
}
