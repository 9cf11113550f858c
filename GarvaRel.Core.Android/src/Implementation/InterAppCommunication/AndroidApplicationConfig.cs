/*
 * Reads one string from the app's managed configuration restrictions, obtained through the Android
 * RestrictionsManager, and returns it to shared code by key.
 */
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Core.Android.Source.Implementation.InterAppCommunication
{
    public class AndroidApplicationConfig : IApplicationConfig
    {
        public AndroidApplicationConfig()
        {
        }

        public string GetAppConfigValue(string key)
        {
            // Stays empty when there is no restrictions bundle or the bundle lacks the key, so
            // callers get an empty string rather than null in those cases.
            string sessionFlag = string.Empty;

            var restrictionsManager = (global::Android.Content.RestrictionsManager)Application.Context.GetSystemService(Context.RestrictionsService);
            global::Android.OS.Bundle appRestrictions = restrictionsManager.ApplicationRestrictions;
            if (appRestrictions != null)
            {
                if (appRestrictions.ContainsKey(key))
                {
                    Logger.Info("App Restrictions is available for Key:" + key);
                    sessionFlag = appRestrictions.GetString(key);
                }
            }
            return sessionFlag;
        }
    }
}
