/*
 * Page kinds, from data grid to gallery, numbered from zero in order.
 */
namespace Volo.Abp.LowCode;

public enum PageType
{
    DataGrid,
    Kanban,
    Calendar,
    Form,
    Dashboard,
    Gallery
}
