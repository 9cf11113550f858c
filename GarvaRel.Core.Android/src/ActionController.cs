/*
 * Starts Android screens from alert details. It can open the map screen for an event id, hand a
 * URL to the resolved IExternalAppServices, or offer a chooser for a downloaded attachment. For an
 * attachment it looks up the stored record through IDao, turns its local file into a content URI
 * with FileProvider, and guesses the MIME type from the file name's extension when none is stored.
 * Failures while opening an attachment are logged, not thrown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Webkit;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Screens.Map;
using GarvaRel.Shared;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source
{
    /// <summary>
    /// Actions that detail rows and views start: an event's map, a link, or a downloaded alert
    /// attachment opened in another app.
    /// </summary>
    public static class ActionController
    {
        public static void OpenMapInfo(Context context, int eventId)
        {
            var intent = new Intent(context, typeof(AlertMapActivity));
            // The map screen gets the event through the AlertMapActivity.EventId extra.
            intent.PutExtra(AlertMapActivity.EventId, eventId);
            context.StartActivity(intent);
        }

        public static void OpenLocalFile(Context context, string url)
        {
            // A null or empty URL is dropped before the service is resolved.
            if (string.IsNullOrEmpty(url))
                return;
            DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(context, url);
        }

        /// <summary>
        /// Opens the downloaded main file of an alert attachment with an app that can show it.
        /// </summary>
        public static async void OpenAttachmentFile(Activity activity, int organizationId, string alertRemoteId, string mainMediaId)
        {
            // Being async void, the method returns to its caller at the first await, so no
            // exception can reach the caller; the catch is the only place failures end up.
            try
            {
                // All three ids must match. A missing record, or one with no local file name,
                // means the download has not finished, and nothing opens.
                var attachment = await DiContainer.Default.Resolve<IDao>().Find<AlertAttachmentFile>(a =>
                    a.OrganizationId == organizationId && a.AlertRemoteId == alertRemoteId && a.MainMediaId == mainMediaId);
                if (attachment == null || string.IsNullOrEmpty(attachment.MainFileNameLocal))
                {
                    Logger.Info("Alert attachment not downloaded yet: " + mainMediaId);
                    return;
                }

                var file = new Java.IO.File(attachment.MainMediaFullFileName);
                // The authority is the package name plus ".files" and must match a FileProvider
                // the app declares, or GetUriForFile throws into the catch.
                var uri = FileProvider.GetUriForFile(activity, activity.ApplicationContext.PackageName + ".files", file);
                var type = attachment.MainMimeType;
                if (string.IsNullOrEmpty(type))
                    type = MimeTypeMap.Singleton.GetMimeTypeFromExtension(MimeTypeMap.GetFileExtensionFromUrl(attachment.MainFileName));

                var intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(uri, type);
                // GrantReadUriPermission lets the chosen app read the content URI, which it could
                // not open from a plain file path.
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
                activity.StartActivity(Intent.CreateChooser(intent, Res.strings.open_file));
            }
            catch (Exception e)
            {
                Logger.Error("Cannot open alert attachment: " + e.Message);
            }
        }
    }
}
