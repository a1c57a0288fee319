/*
 * Form field input kinds; inserting a member shifts every later numeric value.
 */
namespace Volo.Abp.LowCode.Forms;

public enum FormFieldType
{
    Text,
    Textarea,
    Number,
    Checkbox,
    Date,
    Select,
    Lookup,
    Guid,
    Computed,
    DateTime,
    Time,
    File,
    Image,
    Money
}
