/*
 * Launches other apps from an Android activity: an email composer with an optional file attachment
 * shared through a FileProvider, a browser for a URL, and an SMS client for a phone number. It
 * also deletes the file at the admin log path from Settings. Each launcher takes its context as an
 * object and casts it to Activity, so a non-Activity context throws. In SendEmailAsync that
 * exception is caught and logged, while the other methods let it propagate.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using AndroidX.Core.Content;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using Java.IO;
using Activity = Android.App.Activity;
using Uri = Android.Net.Uri;

namespace GarvaRel.Core.Android.Source.Utils
{
    public static class ExternalAppServicesUtils
    {
        /// <summary>
        /// Passed to StartActivityForResult so the calling activity can recognise the mail client's
        /// result in its activity-result callback.
        /// </summary>
        public static readonly int MailSentRequestCode = 1222;

        /// <summary>
        /// The returned task is completed in the finally block whether or not the launch succeeded,
        /// so awaiting it does not wait for the user to send the mail. A null path sends the
        /// message without an attachment.
        /// </summary>
        public static Task SendEmailAsync(object context, string recipient, string title, string messageBody, string path)
        {
            TaskCompletionSource<int> tcs = new TaskCompletionSource<int>();

            try
            {
                Activity activity = (Activity)context;
                string providerAuthority = Settings.Instance.ProviderAuthority;
                var intent = new Intent(Intent.ActionSend);
                intent.SetData(Uri.FromParts("mailto", recipient, null));
                intent.SetType("message/email");
                intent.PutExtra(Intent.ExtraEmail, new[] { recipient });
                intent.PutExtra(Intent.ExtraSubject, title);
                intent.PutExtra(Intent.ExtraText, messageBody);

                if (path != null)
                {
                    var file = new File(path);
                    file.SetReadable(true);
                    // The attachment is handed over as a content URI built with the configured
                    // provider authority. FileProvider throws if the file lies outside the
                    // provider's configured paths, and that exception is caught and logged below.
                    var contentUri = FileProvider.GetUriForFile(activity, providerAuthority, file);
                    intent.PutExtra(Intent.ExtraStream, contentUri);
                }

                // GrantReadUriPermission lets the receiving mail app read the attached content
                // URI.
                intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewDocument);

                activity.StartActivityForResult(intent, MailSentRequestCode);
            }
            catch(Exception ex)
            {
                // Failures are logged as warnings and not rethrown, so callers only ever see a
                // completed task.
                Logger.Warn(new LoggerParams().WithMessage("Failed to send admin log").WithExcpetion(ex));
            }
            finally
            {
                tcs.TrySetResult(1);
            }
            return tcs.Task;
        }

        public static void DeleteTempLog()
        {
            File file = new File(Settings.Instance.AdminLogPath);
            // The boolean result of Delete is ignored, so a missing file passes silently.
            file.Delete();
        }

        public static void OpenUrlBrowser(object context, string url)
        {
            Activity activity = (Activity)context;
            var uri = Uri.Parse(url);
            var intent = new Intent(Intent.ActionView, uri);
            activity.StartActivity(intent);
        }

        /// <summary>
        /// The SMS app is started only when the device reports telephony and some app resolves the
        /// smsto intent. Without a resolving app nothing happens and nothing is logged.
        /// </summary>
        public static void OpenMessageClient(object context, string phoneNumber)
        {
            Activity activity = (Activity)context;
            if (activity.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony))
            {
                var intent = new Intent(Intent.ActionSendto);
                intent.SetData(Uri.Parse($"smsto:{phoneNumber}"));
                if (intent.ResolveActivity(activity.PackageManager) != null)
                {
                    activity.StartActivity(intent);
                }
            }
            else
            {
                Logger.Verbose("OpenMessageApp : Device doesn't support sms functionality");
            }
        }
    }
}
