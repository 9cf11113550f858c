// Stand-in of the Android-side plugins: Plugin.CurrentActivity, Plugin.Permissions, and the Android-only Xamarin.Essentials.Platform that the netstandard package lacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Application application);
        void Init(Activity activity, Bundle bundle);
    }

    /// <summary>The activity in front, as the host knows it (or as last set).</summary>
    sealed class CurrentActivityImplementation : ICurrentActivity
    {
        Activity set;
        public Activity Activity { get => AndroidHost.FrontActivity ?? set; set => set = value; }
        /// <summary>
        /// Nothing is registered here, unlike the plugin, which tracks the front activity through
        /// activity lifecycle callbacks; this stub reads the host's front activity instead, or the
        /// one last set.
        /// </summary>
        public void Init(Application application) { }
        public void Init(Activity activity, Bundle bundle) => set = activity;
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Unknown, Calendar, Camera, Contacts, Location, LocationAlways, LocationWhenInUse, MediaLibrary, Microphone, Phone, Photos, Reminders, Sensors, Sms, Storage, Speech }
    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
    }
}

namespace Plugin.Permissions
{
    using Plugin.Permissions.Abstractions;

    /// <summary>Runtime permissions through the host: a request goes to the front activity, and its result comes back through OnRequestPermissionsResult.</summary>
    public class PermissionsImplementation : IPermissions
    {
        const int RequestCode = 25;
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
        TaskCompletionSource<Dictionary<Permission, PermissionStatus>> pending;
        Permission[] asked;

        static string[] Names(Permission p) => p switch
        {
            Permission.Location or Permission.LocationWhenInUse => new[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation },
            Permission.LocationAlways => new[] { Android.Manifest.Permission.AccessBackgroundLocation },
            Permission.Camera => new[] { "android.permission.CAMERA" },
            Permission.Microphone => new[] { "android.permission.RECORD_AUDIO" },
            Permission.Storage => new[] { "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE" },
            Permission.Phone => new[] { "android.permission.CALL_PHONE" },
            _ => new string[0],
        };
        static PermissionStatus Status(Permission p)
            => Names(p).All(n => AndroidHost.GrantedPermissions.Contains(n)) ? PermissionStatus.Granted : PermissionStatus.Denied;

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(Status(permission));
        /// <summary>
        /// Always false in this stub, unlike the plugin, which asks the front activity whether a
        /// rationale should be shown.
        /// </summary>
        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission) => Task.FromResult(false);
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var missing = permissions.Where(p => Status(p) != PermissionStatus.Granted).ToArray();
            var activity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            if (missing.Length == 0 || activity == null) return Task.FromResult(permissions.ToDictionary(p => p, Status));
            pending = new TaskCompletionSource<Dictionary<Permission, PermissionStatus>>(TaskCreationOptions.RunContinuationsAsynchronously);
            asked = permissions;
            activity.RequestPermissions(missing.SelectMany(Names).ToArray(), RequestCode);
            return pending.Task;
        }
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode != RequestCode || pending == null) return;
            var p = pending; pending = null;
            p.TrySetResult(asked.ToDictionary(x => x, Status));
        }
    }

    public static class CrossPermissions
    {
        public static IPermissions Current => PermissionsImplementation.Current;
    }
}

namespace Xamarin.Essentials
{
    /// <summary>The Android half of Xamarin.Essentials' Platform: which activity is in front, and permission results.</summary>
    public static class Platform
    {
        static Activity current;
        public static Activity CurrentActivity => AndroidHost.FrontActivity ?? current;
        public static global::Android.Content.Context AppContext => Application.Context;
        /// <summary>
        /// Nothing is registered here, unlike Xamarin.Essentials, whose Platform.Init tracks
        /// activities through lifecycle callbacks.
        /// </summary>
        public static void Init(Application application) { }
        public static void Init(Activity activity, Bundle bundle) => current = activity;
        public static void OnResume(Activity activity = null) { if (activity != null) current = activity; }
        /// <summary>Raised with the request code of each permission result the activity hands on.</summary>
        internal static event Action<int> PermissionsResult;
        /// <summary>
        /// Only the request code is passed on and permissions and grantResults are dropped; waiting
        /// requests read the status again from the host rather than from grantResults.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) => PermissionsResult?.Invoke(requestCode);
        public static void OnNewIntent(global::Android.Content.Intent intent) { }
    }
}

namespace Xamarin.Auth.Presenters.XamarinAndroid
{
    /// <summary>The Android side of Xamarin.Auth's presenters: remembers the activity login UIs start from.</summary>
    public static class AuthenticationConfiguration
    {
        public static Activity Activity { get; private set; }
        public static void Init(Activity activity, Bundle bundle) => Activity = activity;
    }
}

namespace Plugin.Geolocator
{
    /// <summary>The geolocator's Android side: it reads the host's positioning hardware (AndroidHost.Gps), as the plugin reads LocationManager.</summary>
    static class HostPositions
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Join()
        {
            GeolocatorImplementation.ProviderEnabled = () => AndroidHost.Gps.Enabled;
            AndroidHost.Gps.FixChanged += Report;
            if (AndroidHost.Gps.Fix != null) Report(AndroidHost.Gps.Fix);
        }

        static void Report(Android.Locations.Location fix) => GeolocatorImplementation.ReportPosition(
            new Plugin.Geolocator.Abstractions.Position(fix.Latitude, fix.Longitude) { Accuracy = fix.Accuracy, Altitude = fix.Altitude, Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(fix.Time) });
    }
}
