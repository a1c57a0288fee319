/*
 * Holds a background worker's JavaScript with its scheduling, an optional Period and an optional
 * CronExpression, alongside layer information, script references and AuthoredFields, which is
 * excluded from JSON.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Scripting.BackgroundWorkers;

public class ScriptBackgroundWorkerDescriptor : IHasScriptReferences
{
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Nothing here requires exactly one of Period or CronExpression to be set; both may be null.
    /// </summary>
    public int? Period { get; set; }
    public string? CronExpression { get; set; }
    public string Javascript { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string? DefinedInLayer { get; set; }
    public bool ExtendsLowerLayer { get; set; }
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
    public List<ScriptReferenceDescriptor> ScriptReferences { get; set; } = new();
}
