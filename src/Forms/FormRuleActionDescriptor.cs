/*
 * Describes one form rule action: its type, target kind and id, and an untyped value.
 */
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Forms;

public class FormRuleActionDescriptor
{
    public FormRuleActionType Type { get; set; }

    public FormRuleTargetType TargetType { get; set; }

    public string TargetId { get; set; } = string.Empty;

    public object? Value { get; set; }

    /// <summary>
    /// System.Text.Json skips this id and the authored-field set.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string? InternalStableId { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];
}
