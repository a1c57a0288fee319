using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Volo.Abp.LowCode.Forms;

/// <summary>
/// A conditional rule: when Condition holds, Actions apply.
/// </summary>
public class FormRuleDescriptor
{
    public string Id { get; set; } = string.Empty;
    public string? Name { get; set; }
    /// <summary>
    /// Condition starts as a new instance and Actions as an empty list, never null.
    /// </summary>
    public FormRuleCondition Condition { get; set; } = new FormRuleCondition();
    public List<FormRuleActionDescriptor> Actions { get; set; } = new();

    /// <summary>
    /// Set of JSON-pointer paths declared by the author of this document (not inherited via defaults-merge).
    /// Internal for JSON-key-presence tracking (extends-merge only applies add-only / override to authored keys).
    /// </summary>
    [JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = new();
}
