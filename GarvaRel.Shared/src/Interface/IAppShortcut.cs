/*
 * Host calls to create or remove the app's launcher shortcuts.
 */
namespace GarvaRel.Shared.Interface
{
    public interface IAppShortcut
    {
        void CreateAppShortcuts();
        void RemoveAppShortcuts();
    }
}
