/*
 * Actions a form rule can apply to its target.
 */
namespace Volo.Abp.LowCode.Forms;

public enum FormRuleActionType
{
    Hide,
    Show,
    Disable,
    Enable,
    SetValue
}
