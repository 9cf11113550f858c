/*
 * The mode of a self-service screen: add, edit or default.
 */
namespace Shared.ViewModel.SelfService
{
    public enum ScreenType
    {
        Add,
        Edit,
        Default
    }
}
