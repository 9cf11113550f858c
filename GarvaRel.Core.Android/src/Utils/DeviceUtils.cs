/*
 * Supplies Android device and app details for the shared IDeviceUtils contract, plus static
 * helpers that open system settings screens and show a two-button dialog. LogDeviceInfo joins the
 * static properties (OS API level, device label, version name, build number, locale) into one log
 * line. Version data comes from the package manager and the device label from Build fields or the
 * user-set name. The locale text comes from the ILocalize in DiContainer.Default, so that service
 * must be registered before Locale or LogDeviceInfo is read.
 */
using System;

namespace GarvaRel.Core.Android.Source.Utils
{
    using global::Android.App;
    using global::Android.Bluetooth;
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Graphics.Drawables;
    using global::Android.OS;
    using global::Android.Provider;
    using Settings = global::Android.Provider.Settings;
    using GarvaRel.Shared.Utils;
    using NetUri = global::Android.Net.Uri;

    public class DeviceUtils : IDeviceUtils
    {
        public string GarvarelClientType()
        {
            return "Android";
        }

        public string LogDeviceInfo()
        {
            var device = $"Android ver: {Build.VERSION.SdkInt}, Device type: {DeviceUtils.DeviceName}, " +
                         $"App ver: {DeviceUtils.ApplicationVersion}, " +
                         $"App build: {DeviceUtils.ApplicationBuildNumber}, " +
                         $"Locale: {DeviceUtils.Locale}";

            return $"App info: {device}";
        }

        public void WriteValueInStorage(string key, string value)
        {
        }

        public void ExecuteBackgroundTask(bool endBackgroundTask)
        {
        }

        public static string Udid
        {
            get
            {
                // Returns the Android ID from the secure settings table, read through the
                // application context's content resolver.
                return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
            }
        }

        public static void OpenApplicationDetailsSettings(Context activity)
        {
            // Below API level 23 this returns without opening anything, and OpenAppDetailsSettings
            // has the same limit because it only forwards here.
            if ((int)Build.VERSION.SdkInt < 23)
            {
                return;
            }

            Intent intent = new Intent(global::Android.Provider.Settings.ActionApplicationDetailsSettings);
            // Builds the "package:<name>" URI that tells the details screen which app to show; the
            // name comes from the application context, not from the passed context.
            NetUri uriElements = NetUri.FromParts("package", Application.Context.PackageName, null);
            intent.SetData(uriElements);
            activity.StartActivity(intent);
        }

        public static void OpenGpsSettings(Context activity)
        {
            activity.StartActivity(new Intent(global::Android.Provider.Settings.ActionLocationSourceSettings));
        }

        public static void OpenAppDetailsSettings(Context activity)
        {
            DeviceUtils.OpenApplicationDetailsSettings(activity);
        }

        public static void OpenBluetoothSettings(Context activity)
        {
            activity.StartActivity(new Intent(global::Android.Provider.Settings.ActionBluetoothSettings));
        }

        public string ApplicationFullVersion
        {
            get
            {
                // Joins with a dot, so version "2.3" and build "45" give "2.3.45"; string.Join
                // treats a null build number as empty, giving "2.3.".
                return string.Join(".", DeviceUtils.ApplicationVersion, DeviceUtils.ApplicationBuildNumber);
            }
        }

        public static string ApplicationVersion
        {
            get
            {
                return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
            }
        }

        public static string ApplicationBuildNumber
        {
            get
            {
                // The manifest's application meta-data is only loaded when the MetaData flag is
                // passed.
                var appInfo = Application.Context.PackageManager.GetApplicationInfo(Application.Context.PackageName, global::Android.Content.PM.PackageInfoFlags.MetaData);
                string value = string.Empty;
                if (appInfo.MetaData != null)
                {
                    // The result stays empty when there is no meta-data bundle, but becomes null
                    // when the bundle exists without a "buildNumber" entry.
                    value = appInfo.MetaData.Get("buildNumber")?.ToString();
                }

                return value;
            }
        }

        public static string DeviceName
        {
            get
            {
                string manufacturer = Build.Manufacturer;
                string model = Build.Model;

                // Avoids repeating the maker: manufacturer "Maker" with model "Maker M1" or with
                // model "M1" both yield "Maker M1". The check is ordinal and case-sensitive, so
                // model "maker M1" gives "Maker maker M1".
                if (model.StartsWith(manufacturer, System.StringComparison.Ordinal))
                {
                    return model;
                }

                return manufacturer + " " + model;
            }
        }

        public static string Locale
        {
            get
            {
                var localize = DiContainer.Default.Resolve<ILocalize>();
                return string.Format("Language - {0}, Region - {1}", localize.CurrentCulture, localize.CurrentRegion.DisplayName);
            }
        }

        public static void ShowTwoButtonDialog(Context context, string dialogTitle, string messageBody, string leftButtonText, string rightButtonText, Action rightAction, Action leftAction = null, Action onClose = null)
        {
            // Not cancelable, so back presses and outside taps don't dismiss it; only the buttons
            // do. The right text goes on the positive button and its action is invoked without a
            // null check, while the left action may be null.
            var alert = new global::Android.App.AlertDialog.Builder(context, Resource.Style.AHCustomDialog)
                        .SetCancelable(false)
                        .SetTitle(dialogTitle)
                        .SetMessage(messageBody)
                        .SetPositiveButton(rightButtonText, (o, dialogClickEventArgs) => rightAction())
                        .SetNegativeButton(leftButtonText, (o, dialogClickEventArgs) => leftAction?.Invoke())
                        .Create();
            // Done after Create, because the dialog's Window exists only once the dialog has been
            // built.
            alert.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            UtilsHelper.EnableObfuscationForDialog(alert.Window);
            alert.Show();
        }

        public static string UserDefinedDeviceName
        {
            get
            {
                // Order of preference: the global device-name setting (API 25 and later), then the
                // Bluetooth adapter name, then Build.Model if both are blank.
                var deviceName = GetDeviceNameFromSetting(Settings.Global.DeviceName);
                if (string.IsNullOrWhiteSpace(deviceName))
                {
                    deviceName = Build.Model;
                }

                return deviceName;
            }
        }

        private static string GetDeviceNameFromSetting(string name)
        {
            string deviceNameString = null;
            if ((int)Build.VERSION.SdkInt >= 25)
            {
                deviceNameString = Settings.Global.GetString(Application.Context.ContentResolver, name);
            }

            if (string.IsNullOrWhiteSpace(deviceNameString))
            {
                // Reached on API 24 and below, and also when the setting exists but is blank or
                // whitespace.
                deviceNameString = ((BluetoothManager)Application.Context.GetSystemService(Context.BluetoothService)).Adapter.Name;
            }

            return deviceNameString;
        }

        public bool IsXCover5Device
        {
            get
            {
                // Matches a substring of DeviceName, so any model variant that contains this code
                // counts, with or without a suffix.
                if (DeviceName.Contains("SM-G525"))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsXCoverProDevice
        {
            get
            {
                // Uses the same substring rule as IsXCover5Device, with a different model code.
                if (DeviceName.Contains("SM-G715"))
                {
                    return true;
                }

                return false;
            }
        }

        public void RemoveAlertIdEntryFromUserDefaults(string messageId)
        {
        }
    }
}
