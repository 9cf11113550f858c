using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Firebase.Messaging;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.FCM
{
    /// <summary>
    /// Responsible for listening on the FCM events - Token Refresh and Message Received
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class AHFirebaseMessagingService : FirebaseMessagingService
    {
        public override async void OnNewToken(string token)
        {
            // While the security dialog is showing, the new token is dropped rather than deferred,
            // so it is not sent to the server until FCM issues another one.
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            Logger.Info("FCM Registration Token received");
            await SendRegistrationToAppServer(token);
        }

        async Task SendRegistrationToAppServer(string token)
        {
            // Empty or whitespace tokens are skipped, so the alerting server is never registered
            // with one.
            if (!string.IsNullOrWhiteSpace(token))
            {
                Logger.Info($"FCM registration done using FirebaseCloudMessaing , UDID {Settings.Instance.Udid}");
                await PushNotificationManager.InitAsync(token);
            }
        }


        // This API only appears to be called when the app is running in the foreground.
        // When the app is not running, it does not appear to be called.
        // From notes in the article here, http://developer.xamarin.com/guides/android/application_fundamentals/notifications/part_3_-_firebase_integration/
        // it says that notifications might not be displayed when the application is in the foreground - seems to be true.  
        public override void OnMessageReceived(RemoteMessage message)
        {
            // Messages that arrive while the security dialog is showing are dropped and not
            // replayed afterwards.
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            RemoteMessage.Notification notification = message.GetNotification();
            IDictionary<string, string> data = message.Data;
            Logger.Verbose($"OnMessageReceived called from - {message.From}");

            // A message with no data map is dropped even when it has a notification part, because
            // the alert is read only from data.
            if ((null == data))
            {
                Logger.Info("Received null data from server");
                return;
            }

            if (notification != null)
            {
                Logger.Info(" Received Notification object with Message Body: " + notification.Body);
            }

            if (data != null)
            {
                // Only the "alert" key is handed on; a data message without it is logged and
                // ignored.
                string alertString = data.ContainsKey("alert") ? data["alert"] : null;
                Logger.Verbose("Notification alertString " + alertString);
                if (alertString != null)
                    PushAlertManager.HandleAlert(this.ApplicationContext, alertString);
            }
        }
    }
}
