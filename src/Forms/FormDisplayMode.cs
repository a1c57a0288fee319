/*
 * Shows a form either as a modal or as a page.
 */
namespace Volo.Abp.LowCode.Forms;

public enum FormDisplayMode
{
    Modal,
    Page
}
