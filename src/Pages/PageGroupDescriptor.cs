using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Pages;

/// <summary>
/// Sidebar menu group. Pages point to it by Name, and groups nest through Parent.
/// </summary>
public class PageGroupDescriptor
{
    public string Name { get; set; } = string.Empty;

    public string Title { get; set; } = string.Empty;

    public string? Icon { get; set; }

    /// <summary>
    /// Lower first among siblings under the same Parent.
    /// </summary>
    public int Order { get; set; }

    /// <summary>
    /// Name of the enclosing group; null makes this a top-level group.
    /// </summary>
    public string? Parent { get; set; }

    /// <summary>
    /// Authoring layer that defined this exact group name. Set by PageDefinitionStore.
    /// </summary>
    public string? DefinedInLayer { get; set; }

    /// <summary>
    /// True when a higher layer authored this group name.
    /// </summary>
    public bool ExtendsLowerLayer { get; set; }

    /// <summary>
    /// Authored CLR property names that came from an inherited layer definition.
    /// These override host-provided direct mapping values even when the layer
    /// matrix does not allow overriding the owned field.
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];
}
