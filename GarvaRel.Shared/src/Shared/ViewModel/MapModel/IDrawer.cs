/*
 * Clears every object the drawer has put on the map.
 */
namespace Shared.ViewModel.MapModel
{
    public interface IDrawer
    {
        void ClearObjects();
    }
}
