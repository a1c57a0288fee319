/*
 * Whether a form field appears in create mode, edit mode, or both.
 */
namespace Volo.Abp.LowCode.Forms;

public enum FieldModeVisibility
{
    Both,
    CreateOnly,
    EditOnly
}
