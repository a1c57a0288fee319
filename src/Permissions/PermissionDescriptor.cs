/*
 * Describes one node of a permission tree with layer information; Children may be null, and
 * AuthoredFields is excluded from JSON serialization.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Permissions;

public class PermissionDescriptor
{
    public string Name { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public List<PermissionDescriptor>? Children { get; set; }
    public string? DefinedInLayer { get; set; }
    public bool ExtendsLowerLayer { get; set; }

    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
