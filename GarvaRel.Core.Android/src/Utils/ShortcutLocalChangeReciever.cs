/*
 * Receives the system's locale-changed broadcast and asks the shortcuts helper to update the app
 * shortcuts. Since the receiver is exported, the broadcast can come from outside the app, and
 * other actions are ignored.
 */
using System;
using AndroidApp = Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using GarvaRel.Shared;

namespace GarvaRel.Core.Android.Source.Utils
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [AndroidApp.IntentFilter(new[] { Intent.ActionLocaleChanged })]
    public class ShortcutLocalChangeReciever : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (Intent.ActionLocaleChanged.Equals(intent.Action))
            {
                Logger.Verbose("Action Locale Changed");
                AndroidAppShortcutsHelper.Instance.UpdateShortcuts();
            }
        }
    }

}
