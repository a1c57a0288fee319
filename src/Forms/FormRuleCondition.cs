/*
 * A form rule condition compares a field by an operator, "equals" by default, against an untyped
 * value.
 */
using System.Collections.Generic;

namespace Volo.Abp.LowCode.Forms;

public class FormRuleCondition
{
    public string FieldId { get; set; } = string.Empty;

    public string Operator { get; set; } = "equals";

    public object? Value { get; set; }

    [System.Text.Json.Serialization.JsonIgnore]
    public HashSet<string> AuthoredFields { get; set; } = [];
}
