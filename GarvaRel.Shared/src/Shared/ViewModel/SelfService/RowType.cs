/*
 * Tells list rows apart from header rows in self-service lists.
 */
namespace Shared.ViewModel.SelfService
{
    public enum RowType
    {
        LIST_ITEM,
        HEADER_ITEM
    }
}
