/*
 * Single shared helper that maps the app's Permission values to Android manifest names, checks
 * them and requests them. A request stores a TaskCompletionSource and the names asked for. The
 * activity must pass its OnRequestPermissionsResult here, which completes the task with Granted
 * only when every name was granted. Only one request waits at a time: a new one completes the old
 * one with Unknown. After a refusal, canShowCustomDialog is set when none of the requested names
 * gets a rationale any more.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using AndroidX.Core.Content;
using MarshmallowPermission;
using GrantResult = Android.Content.PM.Permission;

namespace GarvaRel.Core.Android.Source.Utils
{
    /// <summary>
    /// Asks Android for the runtime permissions behind each app permission and answers whether
    /// they are held. After a refused request, canShowCustomDialog tells whether Android will no
    /// longer ask ("never ask again"), so the caller may offer the app settings instead.
    /// </summary>
    public class AndroidPermissionUtil
    {
        /// <summary>
        /// Marks results of this helper's own requests; results under any other code are ignored.
        /// </summary>
        private const int PermissionRequestCode = 7001;

        public static AndroidPermissionUtil Instance { get; } = new AndroidPermissionUtil();

        /// <summary>
        /// The activity in front; rationale questions are asked of it.
        /// </summary>
        public Activity contextActivity;

        /// <summary>
        /// Cleared at the start of each request and set only when a result arrives.
        /// </summary>
        public bool canShowCustomDialog;

        private TaskCompletionSource<PermissionStatus> pendingRequest;
        private string[] pendingNames;

        private AndroidPermissionUtil()
        {
        }

        /// <summary>
        /// Photos and Storage share the same names. Any other value gives an empty list, which
        /// CheckPermissionStatusAsync reports as Granted (All over nothing is true) and which a
        /// request answers with Granted at once.
        /// </summary>
        public List<string> GetManifestNames(Permission permission)
        {
            switch (permission)
            {
                case Permission.Camera:
                    return new List<string> { "android.permission.CAMERA" };
                case Permission.Contacts:
                    return new List<string> { "android.permission.READ_CONTACTS" };
                case Permission.Location:
                    return new List<string> { "android.permission.ACCESS_FINE_LOCATION", "android.permission.ACCESS_COARSE_LOCATION" };
                case Permission.LocationBackground:
                    return new List<string> { "android.permission.ACCESS_BACKGROUND_LOCATION" };
                case Permission.Microphone:
                    return new List<string> { "android.permission.RECORD_AUDIO" };
                case Permission.Phone:
                    return new List<string> { "android.permission.CALL_PHONE" };
                case Permission.Photos:
                case Permission.Storage:
                    return new List<string> { "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE" };
                case Permission.Bluetooth:
                    return new List<string> { "android.permission.BLUETOOTH_SCAN", "android.permission.BLUETOOTH_CONNECT" };
                case Permission.Notification:
                    return new List<string> { "android.permission.POST_NOTIFICATIONS" };
                case Permission.ReadVideo:
                    return new List<string> { "android.permission.READ_MEDIA_VIDEO" };
                case Permission.ReadImages:
                    return new List<string> { "android.permission.READ_MEDIA_IMAGES" };
                default:
                    return new List<string>();
            }
        }

        public bool ShouldShowCustomDialog(Permission permission)
        {
            if (contextActivity == null)
                return false;
            // One name with a rationale is enough. The answer is false while no activity is known.
            return GetManifestNames(permission).Any(name => contextActivity.ShouldShowRequestPermissionRationale(name));
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync(Activity activity, Permission permission)
        {
            // Every name must be held. For example, Location with fine granted and coarse refused
            // gives Denied. The check is synchronous, so the task is already complete.
            bool granted = GetManifestNames(permission).All(name => ContextCompat.CheckSelfPermission(activity, name) == GrantResult.Granted);
            return Task.FromResult(granted ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        /// <summary>
        /// Shows Android's own permission dialog; the answer arrives through
        /// OnRequestPermissionsResult.
        /// </summary>
        public Task<PermissionStatus> RequestNativeOsPermissionsAsync(Activity activity, Permission permission)
        {
            var names = GetManifestNames(permission).ToArray();
            canShowCustomDialog = false;
            if (names.Length == 0)
                return Task.FromResult(PermissionStatus.Granted);

            // Only one TaskCompletionSource is kept, so a caller still waiting gets Unknown rather
            // than waiting forever.
            pendingRequest?.TrySetResult(PermissionStatus.Unknown);
            pendingRequest = new TaskCompletionSource<PermissionStatus>();
            pendingNames = names;
            // Remembered so the result handler asks about rationales of the same activity.
            contextActivity = activity;
            activity.RequestPermissions(names, PermissionRequestCode);
            return pendingRequest.Task;
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, GrantResult[] grantResults)
        {
            if (requestCode != PermissionRequestCode || pendingRequest == null)
                return;

            // Empty results, which Android gives when the request is interrupted, count as
            // refused. For example, [Granted, Denied] gives Denied.
            bool granted = grantResults != null && grantResults.Length > 0 && grantResults.All(r => r == GrantResult.Granted);
            // Refused while Android gives no rationale any more: it will not ask again.
            canShowCustomDialog = !granted && contextActivity != null &&
                !pendingNames.Any(name => contextActivity.ShouldShowRequestPermissionRationale(name));

            // The field is cleared before TrySetResult because continuations may run inline and
            // start a new request, which clearing afterward would wipe.
            var request = pendingRequest;
            pendingRequest = null;
            request.TrySetResult(granted ? PermissionStatus.Granted : PermissionStatus.Denied);
        }
    }
}
