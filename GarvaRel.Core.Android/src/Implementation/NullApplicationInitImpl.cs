/*
 * Supplies an application initializer whose app and activity setup hooks do nothing and which only
 * switches the window's secure flag on or off. The flag is set only for application codes PAN or
 * PBA, compared ignoring case, while clearing it is unconditional.
 */
using Android.App;
using Android.Views;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared.Utils;
using System;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class NullApplicationInitImpl : IApplicationInit
    {
        public void ActivityInit(Activity actv)
        {
        }

        public void DisableObfuscation(Activity actv)
        {
            actv.Window.ClearFlags(WindowManagerFlags.Secure);
        }

        public void EnableObfuscation(Activity actv)
        {
            if (Settings.Instance.ApplicationCode.Equals("PAN", StringComparison.InvariantCultureIgnoreCase)
                || Settings.Instance.ApplicationCode.Equals("PBA", StringComparison.InvariantCultureIgnoreCase))
            {
                // FLAG_SECURE keeps the window's content out of screenshots and non-secure
                // displays.
                actv.Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }
        }

        public void InitializeApplication(Application app)
        {
        }
    }
}
