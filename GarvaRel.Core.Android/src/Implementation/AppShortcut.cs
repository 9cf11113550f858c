/*
 * Creates or removes the app's launcher shortcuts through AndroidAppShortcutsHelper, doing nothing
 * below API level 25 (Android 7.1), where launcher shortcuts do not exist.
 */
using Android.OS;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class AppShortcut : IAppShortcut
    {
        public void CreateAppShortcuts()
        {
            if ((int)Build.VERSION.SdkInt >= 25)
            {
                AndroidAppShortcutsHelper.Instance.CreateAppShortcuts();
            }
        }

        public void RemoveAppShortcuts()
        {
            if ((int)Build.VERSION.SdkInt >= 25)
            {
                AndroidAppShortcutsHelper.Instance.RemoveAppShortcuts();
            }
        }
    }
}
