/*
 * Whether a form rule targets a single field or a group.
 */
namespace Volo.Abp.LowCode.Forms;

public enum FormRuleTargetType
{
    Field,
    Group
}
