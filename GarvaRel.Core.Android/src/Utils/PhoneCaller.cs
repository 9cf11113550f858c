/*
 * Dials a conference number when the device supports telephony, the number is non-empty and the
 * phone permission is granted. Devices without telephony and empty numbers are only logged.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class PhoneCaller
    {
        internal async void AutoDialConferenceCall(Context context, string callId)
        {
            if (context.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony))
            {
                if (!string.IsNullOrEmpty(callId))
                {
                    // The context is cast to BaseActivity to ask for the permission, so it has to
                    // be one.
                    var result = await ((BaseActivity)context).GetAppPermissionAsync(MarshmallowPermission.Permission.Phone, MarshmallowPermission.BBCustomActionType.PhoneCall);
                    if (result.Equals(MarshmallowPermission.PermissionStatus.Granted))
                    {
                        Intent callIntent = new Intent(Intent.ActionCall);
                        // Each "#" is percent-encoded so that the tel: URI keeps it in the dialled
                        // number instead of reading it as a fragment marker.
                        callIntent.SetData(Uri.Parse(string.Format("tel:{0}", callId.Replace("#", Uri.Encode("#")))));
                        context.StartActivity(callIntent);
                    }
                    Logger.Info("AutoDialConferenceCall : Call Initiated");
                }
                else
                {
                    Logger.Info("AutoDialConferenceCall : Invalid number format");
                }
            }
            else
            {
                Logger.Verbose("AutoDialConferenceCall : Device doesn't support calling functionality");
            }
        }
    }
}
