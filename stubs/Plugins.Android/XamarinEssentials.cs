// Stand-in of the Android build of Xamarin.Essentials' Permissions and Browser (the netstandard package throws NotImplementedInReferenceAssemblyException for them), on the Android host stand-in.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public enum PermissionStatus { Unknown = 0, Denied = 1, Disabled = 2, Granted = 3, Restricted = 4 }
    public enum BrowserLaunchMode { SystemPreferred = 0, External = 1 }

    /// <summary>Runtime permissions answered by the host: a request goes through the activity in front.</summary>
    public static class Permissions
    {
        const int RequestCode = 24;
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().CheckStatusAsync();
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().RequestAsync();
        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new() => new TPermission().ShouldShowRationale();

        public abstract class BasePermission
        {
            protected abstract string[] AndroidPermissions { get; }
            public virtual Task<PermissionStatus> CheckStatusAsync()
                => Task.FromResult(AndroidPermissions.All(p => AndroidHost.GrantedPermissions.Contains(p)) ? PermissionStatus.Granted : PermissionStatus.Denied);
            public virtual async Task<PermissionStatus> RequestAsync()
            {
                if (await CheckStatusAsync() == PermissionStatus.Granted) return PermissionStatus.Granted;
                var activity = Platform.CurrentActivity ?? throw new InvalidOperationException("The current Activity can not be detected.");
                var answered = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                void OnResult(int code) { if (code == RequestCode) answered.TrySetResult(true); }
                Platform.PermissionsResult += OnResult;
                try
                {
                    activity.RequestPermissions(AndroidPermissions, RequestCode);
                    await answered.Task;
                }
                finally { Platform.PermissionsResult -= OnResult; }
                return await CheckStatusAsync();
            }
            public virtual bool ShouldShowRationale() => AndroidPermissions.Any(p => Platform.CurrentActivity?.ShouldShowRequestPermissionRationale(p) == true);
            /// <summary>
            /// Empty here, unlike Xamarin.Essentials, which throws when the app manifest does not
            /// declare the permission.
            /// </summary>
            public virtual void EnsureDeclared() { }
        }
        public class LocationWhenInUse : BasePermission
        {
            protected override string[] AndroidPermissions => new[] { global::Android.Manifest.Permission.AccessCoarseLocation, global::Android.Manifest.Permission.AccessFineLocation };
        }
        public class LocationAlways : BasePermission
        {
            protected override string[] AndroidPermissions => new[] { global::Android.Manifest.Permission.AccessCoarseLocation, global::Android.Manifest.Permission.AccessFineLocation, global::Android.Manifest.Permission.AccessBackgroundLocation };
        }
    }

    /// <summary>Opens a web page: the host records the VIEW intent among its external intents.</summary>
    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri), launchMode);
        /// <summary>
        /// The launch mode is ignored and the page always opens through a plain VIEW intent,
        /// reporting true; in Xamarin.Essentials, SystemPreferred opens an in-app Custom Tab.
        /// </summary>
        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.AbsoluteUri)).AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
            return Task.FromResult(true);
        }
    }
}
