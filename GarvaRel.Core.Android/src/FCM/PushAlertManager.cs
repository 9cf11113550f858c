/*
 * Turns a push payload string into an alert, collaboration or location-tracking notification on
 * Android. HandleAlert parses the JSON and then refreshes organization events, or reconnects
 * organizations in the background. It then migrates and creates notification channels, plays an
 * alert sound if asked (with a temporary media-volume boost for emergencies), and posts the
 * notification. Alerts that name an organization are counted per organization in a
 * shared-preferences file and shown as grouped notifications; the others are counted in one
 * combined notification. Static fields carry state between pushes: the next notification id, the
 * media player queue, the channel settings copied from the old channel, and the saved media
 * volume.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Text;
using TextUtils = Android.Text.TextUtils;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Java.Interop;
using Newtonsoft.Json;
using Res;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GarvaRel.Core.Android.Source.FCM
{
    public static class PushAlertManager
    {
        /// <summary>
        /// Running notification id, and the id the combined notification posts under.
        /// StoreAlertNotification raises it by one for each alert stored per organization. Being a
        /// static field, it starts again at 50000 whenever the process restarts.
        /// </summary>
        static int AlertNotificationID = 50000;
        /// <summary>
        /// Used as both the notification id and the pending-intent request code, so a new
        /// collaboration notification replaces the previous one.
        /// </summary>
        private const int CollaborationNotificationID = 601105;

        /// <summary>
        /// Players that have been prepared but not yet released. A player leaves the list in
        /// ClearList once its sound completes or fails.
        /// </summary>
        static readonly List<MediaPlayer> mediaPlayers = new List<MediaPlayer>();
        /// <summary>
        /// Count of pending sounds. HandleAlertSoundAndVolume raises it before a player is added
        /// and ClearList lowers it, so mediaPosition - 1 is the index of the newest player.
        /// </summary>
        static int mediaPosition = 0;
        /// <summary>
        /// Importance, vibration and badge settings used for every channel created here.
        /// CheckAndDeleteNotificationChannel overwrites them from the old alert channel during the
        /// one-time migration. They are not persisted, so a later process starts from these
        /// defaults again.
        /// </summary>
        private static NotificationImportance notificationImportance = NotificationImportance.High;
        private static bool ShouldVibrate = false;
        private static bool CanShowBadge = true;

        /// <summary>
        /// Media volume saved before an emergency sound raises it to maximum; -1 means nothing is
        /// saved.
        /// </summary>
        static int savedVolumeLevel = -1;
        /// <summary>
        /// Counts the emergency sounds currently holding the raised volume, so the first one saves
        /// the level and only the last one restores it.
        /// </summary>
        private static int numberOfConcurrentNotificationSounds = 0;

        /// <summary>
        /// Filled lazily by GetManager and reused afterwards.
        /// </summary>
        private static NotificationManager notificationManager;
        /// <summary>
        /// Every per-organization notification and the summary share this group key, so the system
        /// bundles them together.
        /// </summary>
        private const string KEY_NOTIFICATION_GROUP = "KEY_NOTIFICATION_GROUP";
        /// <summary>
        /// Shared-preferences file holding all stored alert data. Combined alerts use a prefix plus
        /// index, e.g. PUSH_PREFS_ALERT_TITLE2. Per-organization alerts use prefix_ORG_index, e.g.
        /// PUSH_PREFS_ALERT_TITLE_ACME_2. The counters are PUSH_PREFS_NUM_OF_ALERTS and
        /// PUSH_PREFS_NUM_OF_ALERTS_ORG.
        /// </summary>
        private const string PushPrefsFileName = "PUSH_PREFS_FILE_NAME";
        private const string PushPrefsNumOfAlerts = "PUSH_PREFS_NUM_OF_ALERTS";

        private const string PushPrefsAlertTitle = "PUSH_PREFS_ALERT_TITLE";
        private const string PushPrefsAlertSystemName = "PUSH_PREFS_ALERT_SYSTEM_NAME";
        private const string PushPrefsAlertID = "PUSH_PREFS_ALERT_ID";
        /// <summary>
        /// Key prefix for the notification id assigned to the n-th stored alert of an organization.
        /// </summary>
        private const string PushPrefsNotificationId = "PUSH_PREFS_NOTIFICATION_ID";

        /// <summary>
        /// Entry point for a push payload. It is async void, so callers can't await it and its
        /// exceptions never reach them. The only awaited step is the event refresh when a
        /// connection already exists. A payload that can't be parsed produces no notification and
        /// no sound.
        /// </summary>
        public static async void HandleAlert(Context context, string alertString)
        {
            RemoteTaskDeliveryInfo alertData = AlertFromIntent(alertString);
            Logger.Log(Logger.Severity.Verbose, "alertString: " + alertString);
            if (alertData != null)
            {
                Logger.Info("*************************************************");
                DateTime alertStartTime = alertData.AlertMessageInfo.StartDate.SecToDateTime();
               
                // SentDate is in Unix seconds, and zero means no timestamp was sent. The delay is
                // now minus sent: sent 1000 and now 1012 gives 12 seconds.
                if (alertData.AlertMessageInfo.SentDate > 0)
                {
                    DateTime sentTime = alertData.AlertMessageInfo.SentDate.SecToDateTime();
                    long diff = DateTime.UtcNow.ToUnixTime() - Convert.ToInt64(alertData.AlertMessageInfo.SentDate);
                    Logger.Info(string.Format("Android push notification for Alert/PA received with " 
                        + "\n Delivery Task Id:{0} \n Alert ID:{1} \n Alert Start Date:{2} \n Notification Sent Date:{3} \n Delay in receiving notification:{4} seconds", 
                        alertData.DeliveryTaskId, alertData.AlertMessageInfo.AlertId, alertStartTime, sentTime, diff));
                }
                else
                {
                    Logger.Info(string.Format("Android push notification for Alert/PA received with " 
                        + "\n Delivery Task Id:{0} \n Alert ID:{1} \n Alert Start Date:{2}", 
                        alertData.DeliveryTaskId, alertData.AlertMessageInfo.AlertId, alertStartTime));
                }
                Logger.Info("*************************************************");

                // With a live connection the refresh is awaited before posting. Without one, only
                // tracking pushes on a device with a primary organization rebuild the connections.
                // That rebuild runs fire-and-forget, so posting does not wait for it.
                if (OrganizationConnection.IsConnected)
                {
                    await RefreshEventAsync(alertData.AlertMessageInfo.MessageOrg);
                }
                else if (IsTrackingNotification(alertData) && IsActiveOrganization())
                {
                    InitOrgConnectionRefreshLocationEvents(alertData.AlertMessageInfo.MessageOrg);
                }

                // Must run before the channel is created. It sets NotificationChannelUpdated,
                // which picks the regular channel id, and it copies the old channel's importance
                // and badge into the static fields the new channel uses.
                CheckAndDeleteNotificationChannel(context);

                // An AlertType matching none of the three kinds leaves the id empty. On API 26+
                // that makes IsNotificationAllowed return false, and the flow ends in the error
                // branch below.
                var channelId = "";
                if (IsRegularAlertNotification(alertData) || IsTrackingNotification(alertData))
                {
                    channelId = CreateNotificationChannelForRegularAlert(context);
                }
                else if (IsCollaborationNotification(alertData))
                {
                    channelId = CreateNotificationChannelForCollaboration(context);
                }

                var isNotificationAllowed = IsNotificationAllowed(context, channelId);
                Logger.Info("Device Notification Setting: " + (isNotificationAllowed ? "ON" : "OFF"));
                var playSound = Convert.ToBoolean(alertData.AlertMessageInfo.PlaySound);
                Logger.Info("Deliver alert with sound: " + (playSound ? "Yes" : "No"));

                // Sound plays only when notifications are allowed and the payload's PlaySound is
                // true. It starts before posting, whichever posting branch follows.
                if (isNotificationAllowed & playSound)
                {
                    HandleAlertSoundAndVolume(context, alertData.AlertMessageInfo.Priority);
                }
                if (InForeGround())
                {
                    //do nothing
                    Logger.Verbose("In Foreground");
                }
                else if (IsRegularAlertNotification(alertData))
                {
                    //display alert notification
                    if (!string.IsNullOrEmpty(alertData.AlertMessageInfo.MessageOrg))
                    {
                        PostNewAlertNotification(context, alertData, channelId, alertString);
                    }
                    else
                    {
                        PostLocalNotificationForAlert(context, alertData, channelId, alertString);
                    }
                }
                else if (IsTrackingNotification(alertData))
                {
                    // The state parsed from AdditionalInfo sets the stored message on the
                    // organization path. The combined path below does not use it.
                    var scheduleState = EventUtils.GetSLAState(alertData.AlertMessageInfo.AdditionalInfo);
                    if (!string.IsNullOrEmpty(alertData.AlertMessageInfo.MessageOrg))
                    {
                        PostNewAlertNotification(context, alertData, channelId, alertString, scheduleState);
                    }
                    else
                    {
                        PostLocalNotificationForAlert(context, alertData, channelId, alertString);
                    }
                }
                else if (IsCollaborationNotification(alertData))
                {
                    //display collab Notification
                    PostLocalNotificationForCollab(context, alertData, channelId, alertString);
                }
                else
                {
                    Logger.Error("Unkown Notification Type Recieved. Do not display");
                }
            }
        }

        /// <summary>
        /// Refreshes events for the organization named in the push. If the name is empty or not
        /// found among connected organizations, it refreshes every connected organization. Failures
        /// are logged and swallowed so they don't stop the notification, except
        /// CrashTheAppException, which is rethrown.
        /// </summary>
        private static async Task RefreshEventAsync(string messageOrg)
        {
            try
            {
                if (!string.IsNullOrEmpty(messageOrg))
                {
                    var orgId = await GetOrgIdFromMessageOrg(messageOrg);
                    if (orgId != -1)
                    {
                        await OrganizationConnection.Instance.Events.RefreshAsync(orgId);
                    }
                    else
                    {
                        await RefreshAllOrganizationsEventsAsync();
                    }
                }
                else
                {
                    await RefreshAllOrganizationsEventsAsync();
                }
            }
            catch (Exception exp)
            {
                if (exp is CrashTheAppException)
                {
                    throw;
                }

                Logger.Error("Failed to Refresh Events when notification arrives");
            }
        }

        /// <summary>
        /// Looks the organization up by name in the local database. It returns the id only if the
        /// organization also has an entry in OrganizationConnection.Configurations; otherwise it
        /// returns -1, which the caller treats as "refresh all".
        /// </summary>
        private static async Task<int> GetOrgIdFromMessageOrg(string orgName)
        {
            var org = await DiContainer.Default.Resolve<IDao>().Find<Organization>(o => o.Name == orgName);
            if (org != null && OrganizationConnection.Configurations.ContainsKey(org.Id))
            {
                return org.Id;
            }

            return -1;
        }

        /// <summary>
        /// Refreshes one organization after another. An exception from one skips the rest and lands
        /// in RefreshEventAsync's catch.
        /// </summary>
        private static async Task RefreshAllOrganizationsEventsAsync()
        {
            foreach (var org in OrganizationConnection.Configurations.Values)
            {
                await OrganizationConnection.Instance.Events.RefreshAsync(org.Id);
            }
        }

        /// <summary>
        /// Sets the database path before reading Settings. Any primary organization id other than 0
        /// counts as active.
        /// </summary>
        private static bool IsActiveOrganization()
        {
            DbContext.InitDbPath(new DbInit().DatabaseFilePath);
            return Settings.Instance.PrimaryOrganizationId != default(int);
        }

        /// <summary>
        /// async void and not awaited by HandleAlert. Connects the stored organizations, then
        /// refreshes events. Every exception, including a CrashTheAppException rethrown by
        /// RefreshEventAsync, is logged here and not passed on.
        /// </summary>
        private static async void InitOrgConnectionRefreshLocationEvents(string messageOrg)
        {
            Logger.Info("Organization Connection is null. Starting application from kill state.");
            try
            {
                await CreateOrganizationConnection();
                if (OrganizationConnection.IsConnected)
                {
                    await RefreshEventAsync(messageOrg);
                }
            }
            catch (Exception e)
            {
                Logger.Error("Error in creating organization connection " + e.ToString());
            }
        }

        /// <summary>
        /// Does nothing if a connection already exists. Otherwise it connects the primary
        /// organization first, then each other id in ConnectedOrganizations; the primary is skipped
        /// in the loop so it isn't connected twice. Each organization connects only if
        /// UpgradeToNewRegistrationFlow is set or it has a RemotePssUrl.
        /// </summary>
        private static async Task CreateOrganizationConnection()
        {
            if (!OrganizationConnection.IsConnected)
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                var alreadyUpgraded = Settings.Instance.UpgradeToNewRegistrationFlow;
                if (Settings.Instance.PrimaryOrganizationId != default(int))
                {
                    var org = await dao.Find<Organization>(Settings.Instance.PrimaryOrganizationId);
                    if (org != null)
                    {
                        // Same as alreadyUpgraded || org.RemotePssUrl != null.
                        if (alreadyUpgraded || (!alreadyUpgraded && org.RemotePssUrl != null))
                        {
                            await OrganizationConnection.ConnectAsync(org);
                        }
                    }
                }

                foreach (var organizationId in Settings.Instance.ConnectedOrganizations)
                {
                    if (Settings.Instance.PrimaryOrganizationId != organizationId)
                    {
                        var org = await dao.Find<Organization>(organizationId);
                        if (alreadyUpgraded || (!alreadyUpgraded && org.RemotePssUrl != null))
                        {
                            await OrganizationConnection.ConnectAsync(org);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts the collaboration notification with an empty title, a fixed message from resources
        /// and the priority's large icon. Tapping it opens the launcher activity with extras asking
        /// for collaboration details. Nothing is stored in preferences for this kind.
        /// </summary>
        private static void PostLocalNotificationForCollab(Context context, RemoteTaskDeliveryInfo alertData, string channelId, string alertString)
        {
            var title = string.Empty;

            var notificationMessage = strings.COLLABORATION_TITLE_KEY;

            // Passing 1 as the count makes GetLargeIcon pick the priority icon rather than the
            // launcher icon.
            var largeIcon = GetLargeIcon(context, (AlertPriority)Enum.Parse(typeof(AlertPriority), alertData.AlertMessageInfo.Priority), 1);

            var notificationBuilder = new NotificationCompat.Builder(context, channelId)
                .SetContentTitle(title)
                .SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white)
                .SetStyle(new NotificationCompat.BigTextStyle()
                .BigText(notificationMessage)).SetContentText(notificationMessage);

                if (largeIcon != null)
                notificationBuilder.SetLargeIcon(largeIcon);
          
            var intent = new Intent(Application.Context, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
            // SingleTop with ClearTop reuses a launcher activity already in the task and clears
            // the activities above it, instead of stacking a new copy.
            const ActivityFlags trayIntentFlags = ActivityFlags.SingleTop | ActivityFlags.ClearTop;
            intent.SetFlags(trayIntentFlags);
            intent.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", true);
            intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL_FOR_COLLAB", true);

            // Below API 26 there are no channels, so the builder priority controls how the
            // notification is shown. From API 26 on, the channel importance does.
            if ((int)Build.VERSION.SdkInt < 26)
            {
                notificationBuilder.SetPriority((int)NotificationPriority.High);
            }
            // Empty vibration pattern. The device is vibrated separately by MediaUtils.Vibrate
            // when the sound path runs.
            notificationBuilder.SetVibrate(new long[0]);
            notificationBuilder.SetAutoCancel(true);
            notificationBuilder.SetCategory("msg");

            // OneShot lets the intent fire once. UpdateCurrent replaces the extras of an existing
            // pending intent with the same request code. Immutable keeps the intent from being
            // altered once it is handed out.
            int pendingIntentFlags = (int)PendingIntentFlags.OneShot | (int)PendingIntentFlags.UpdateCurrent | (int)PendingIntentFlags.Immutable;
            var pendingNotificationIntent = PendingIntent.GetActivity(Application.Context, CollaborationNotificationID, intent, (PendingIntentFlags)pendingIntentFlags);

            notificationBuilder.SetContentIntent(pendingNotificationIntent);
            var manager = Application.Context.ApplicationContext.GetSystemService(Context.NotificationService) as NotificationManager;
            manager.Notify(CollaborationNotificationID, notificationBuilder.Build());
        }

        /// <summary>
        /// Adds the alert to the combined list in preferences, then builds one notification
        /// covering all stored combined alerts. It posts under the current AlertNotificationID,
        /// which is also the request code, so a newer post replaces the earlier one while that id
        /// is unchanged. A screen wake lock is held while building and posting, and the finally
        /// block releases it even if posting throws.
        /// </summary>
        private static void PostLocalNotificationForAlert(Context context, RemoteTaskDeliveryInfo alertData, string channelId, string alertString)
        {
            StoreAlert(context, alertData);
            string message;
            string title;
            int numOfalerts = GetTitleAndText(context, out title, out message);
            // Guard for an empty store: nothing is posted and no wake lock is taken.
            if (numOfalerts == 0)
            {
                return;
            }

            // ScreenBright with AcquireCausesWakeup turns the screen on when the lock is acquired.
            var wWakeLockFinal = ((PowerManager)context.GetSystemService(Context.PowerService)).NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "AlertNotification");

            try
            {
                wWakeLockFinal.Acquire();
                // With more than one stored alert, the launcher icon is used instead of the
                // priority icon.
                var largeIcon = GetLargeIcon(context, (AlertPriority)Enum.Parse(typeof(AlertPriority), alertData.AlertMessageInfo.Priority), numOfalerts);

                var notificationBuilder = new NotificationCompat.Builder(context, channelId)
                .SetContentTitle(title)
                .SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white)
                .SetStyle(new NotificationCompat.BigTextStyle()
                .BigText(message)).SetContentText(message);

                if(largeIcon!=null)
                notificationBuilder.SetLargeIcon(largeIcon);

                var intent = new Intent(Application.Context, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
                const ActivityFlags trayIntentFlags = ActivityFlags.SingleTop | ActivityFlags.ClearTop;
                intent.SetFlags(trayIntentFlags);
                intent.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", true);
                Logger.Verbose("HandleAlert Push:True  RemoteID:" + alertData.DeliveryTaskId);
               
                // Details open only when exactly one alert is stored and it is a regular alert.
                // The raw payload and the delivery task id go along so the activity can open that
                // alert. With several alerts the flag is false and no payload is attached.
                if (numOfalerts == 1)
                {
                    //if regular alert, pass flag as true i.e Show Alert Detail 
                    if (IsRegularAlertNotification(alertData))
                    {
                        intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", true);
                    }
                    else //if tracking alert, pass flag as false i.e don't show Alert detail
                    {
                        intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", false);
                    }
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT", alertString);
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_REMOTE_ID", alertData.DeliveryTaskId);
                }
                else
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", false);
                }

                if ((int)Build.VERSION.SdkInt < 26)
                {
                    notificationBuilder.SetPriority((int)NotificationPriority.High);
                }
                notificationBuilder.SetVibrate(new long[0]);
                notificationBuilder.SetAutoCancel(true);

                var pendingIntentFlags = (int)PendingIntentFlags.OneShot | (int)PendingIntentFlags.UpdateCurrent | (int)PendingIntentFlags.Immutable;
                var pendingNotificationIntent = PendingIntent.GetActivity(Application.Context, AlertNotificationID, intent, (PendingIntentFlags)pendingIntentFlags);
                
                notificationBuilder.SetContentIntent(pendingNotificationIntent);

                NotificationManagerCompat.From(context).Notify(AlertNotificationID, notificationBuilder.Build());
            }
            finally
            {
                wWakeLockFinal.Release();
            }
        }

        /// <summary>
        /// Stores the alert under its organization, then posts that organization's notification
        /// under the id just assigned, plus a group summary under id 0. StoreAlertNotification
        /// cancels the organization's previous notification, so each organization keeps one visible
        /// notification showing either its single title or "N new alerts". All organizations share
        /// the summary id, so only one summary exists and each post replaces it.
        /// </summary>
        private static void PostNewAlertNotification(Context context, RemoteTaskDeliveryInfo alertData, string channelId, string alertString, ScheduleState scheduleState = default(ScheduleState))
        {
            Logger.Verbose("HandleAlert Push:True  RemoteID:" + alertData.DeliveryTaskId);
            StoreAlertNotification(context, alertData, scheduleState);

            // decide on message and title
            string vpsName = alertData.AlertMessageInfo.MessageOrg;
            // Overwritten by GetCountAndNotificationValues; the displayed text comes from
            // preferences, not straight from the payload.
            string message = alertData.AlertMessageInfo.MessageTitle;
            int customNotificationId;
            // customNotificationId is the id stored at the current count index, which is the id
            // StoreAlertNotification just assigned.
            int numOfalerts = GetCountAndNotificationValues(context, vpsName, out message, out customNotificationId);
            if (numOfalerts == 0)
            {
                Logger.Info("There is no alert in storage. Can not display the alert notification");
                return;
            }

            var wWakeLockFinal = ((PowerManager)context.GetSystemService(Context.PowerService)).NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "AlertNotification");

            try
            {
                wWakeLockFinal.Acquire();

                //create intent and add the extras 
                var intent = new Intent(Application.Context, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);

                const ActivityFlags trayIntentFlags = ActivityFlags.SingleTop | ActivityFlags.ClearTop;
                intent.SetFlags(trayIntentFlags);
                intent.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", true);

                if (numOfalerts == 1)
                {
                    //if regular alert, pass flag as true i.e Show Alert Detail 
                    if (IsRegularAlertNotification(alertData))
                    {
                        intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", true);
                    }
                    else //if tracking alert, pass flag as false i.e don't show Alert detail
                    {
                        intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", false);
                    }
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT", alertString);
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_REMOTE_ID", alertData.DeliveryTaskId);
                }
                else
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", false);
                }

                // The request code is the notification id, so each organization notification gets
                // its own pending intent. Unlike the combined path, UpdateCurrent is not set.
                int pendingIntentFlags = (int)PendingIntentFlags.OneShot | (int)PendingIntentFlags.Immutable;
                var pendingNotificationIntent = PendingIntent.GetActivity(Application.Context, customNotificationId, intent, (PendingIntentFlags)pendingIntentFlags);

                var notificationBuilder = new NotificationCompat.Builder(context, channelId);
                notificationBuilder.SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white);
                notificationBuilder.SetContentTitle(vpsName);
                notificationBuilder.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));
                notificationBuilder.SetVibrate(new long[0]);
                notificationBuilder.SetAutoCancel(true);
                notificationBuilder.SetContentIntent(pendingNotificationIntent);
                notificationBuilder.SetGroup(KEY_NOTIFICATION_GROUP);

                var summaryNotificationBuilder = new NotificationCompat.Builder(context, channelId);
                summaryNotificationBuilder.SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white)
                    .SetAutoCancel(true)
                    .SetContentTitle("Summary Notification")
                    .SetContentText(message).SetGroupSummary(true)
                    .SetGroup(KEY_NOTIFICATION_GROUP);

                NotificationManagerCompat.From(context).Notify(customNotificationId, notificationBuilder.Build());
                NotificationManagerCompat.From(context).Notify(0, summaryNotificationBuilder.Build());
            }
            finally
            {
                wWakeLockFinal.Release();
            }
        }

        /// <summary>
        /// An empty or null AlertType means a regular alert.
        /// </summary>
        private static bool IsRegularAlertNotification(RemoteTaskDeliveryInfo alertData)
        {
            if (string.IsNullOrEmpty(alertData.AlertMessageInfo.AlertType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exact, case-sensitive match on COLLABORATION.
        /// </summary>
        private static bool IsCollaborationNotification(RemoteTaskDeliveryInfo alertData)
        {
            if (!string.IsNullOrEmpty(alertData.AlertMessageInfo.AlertType))
            {
                if (alertData.AlertMessageInfo.AlertType.Equals("COLLABORATION"))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Exact, case-sensitive match on LOCATION_TRACKING.
        /// </summary>
        private static bool IsTrackingNotification(RemoteTaskDeliveryInfo alertData)
        {
            if (!string.IsNullOrEmpty(alertData.AlertMessageInfo.AlertType))
            {
                if (alertData.AlertMessageInfo.AlertType.Equals("LOCATION_TRACKING"))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// One-time migration keyed on NotificationChannelUpdated. If the old alert channel exists
        /// with importance other than None, its importance and badge setting go into the static
        /// fields, vibration is turned off, and the channel is deleted. The flag is set whether or
        /// not the channel existed. If an exception occurs before that, it is only logged and the
        /// migration runs again on the next push.
        /// </summary>
        private static void CheckAndDeleteNotificationChannel(Context context)
        {
            Logger.Verbose("CheckAndDeleteNotificationChannel");
            try
            {
                Logger.Verbose("Is Notification Channel Updated: " + Settings.Instance.NotificationChannelUpdated.ToString());
                //check old channel exists and delete if it exists
                if (!Settings.Instance.NotificationChannelUpdated)
                {
                    var oldAlertChannel = "notifier.alert.ChannelID.Droid";
                    var isAlarmChannelAvailable = IsNotificationChannelAvailable(context, oldAlertChannel);
                    Logger.Info("Is Alert Channel Available: " + isAlarmChannelAvailable.ToString());

                    if (isAlarmChannelAvailable)
                    {
                        var previousChannel = GetManager(context).GetNotificationChannel(oldAlertChannel);
                        // These copies shape every channel created later in this process, because
                        // both channel factories read the static fields.
                        notificationImportance = previousChannel.Importance;
                        ShouldVibrate = false;
                        CanShowBadge = previousChannel.CanShowBadge();

                        GetManager(context).DeleteNotificationChannel(oldAlertChannel);
                        Logger.Info("Existing notification channel deleted ");
                    }

                    Settings.Instance.NotificationChannelUpdated = true;
                }
            }
            catch (Exception e)
            {
                Logger.Error("Exception in deleting alert channel: " + e.Message);
            }
        }

        /// <summary>
        /// Caches the first NotificationManager it gets; later calls ignore the context passed in.
        /// </summary>
        private static NotificationManager GetManager(Context context)
        {
            if (notificationManager == null)
            {
                notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            }
            return notificationManager;
        }

        /// <summary>
        /// Returns the channel id for regular and tracking alerts: the .new id once migration has
        /// run, the old id otherwise. On API 26+ the channel is created on every call with the
        /// static importance, vibration and badge values and no channel sound; alert sounds come
        /// from PlayNotificationAudio. Creating an existing channel again keeps the importance it
        /// already has.
        /// </summary>
        public static string CreateNotificationChannelForRegularAlert(Context context)
        {
            Logger.Verbose("CreateNotificationChannelForRegularAlert");
            string notificationChannel;
            if (Settings.Instance.NotificationChannelUpdated)
            {
                notificationChannel = "notifier.alert.ChannelID.Droid.new";
            }
            else
            {
                notificationChannel = "notifier.alert.ChannelID.Droid";
            }

            if ((int)Build.VERSION.SdkInt >= 26)
            {
                var name = strings.alert_channel;

                var notificationChannelObj = new NotificationChannel(notificationChannel, name, notificationImportance);

                notificationChannelObj.EnableVibration(ShouldVibrate);
                notificationChannelObj.SetShowBadge(CanShowBadge);
                notificationChannelObj.LockscreenVisibility = NotificationVisibility.Public;
                notificationChannelObj.SetSound(null, null);
                GetManager(context).CreateNotificationChannel(notificationChannelObj);
                Logger.Info("Notification channel created for Regular Alert");
            }

            return notificationChannel;
        }

        /// <summary>
        /// Below API 26 this returns an empty id. NotificationCompat does not use the channel
        /// there, and IsNotificationAllowed doesn't check it below 26.
        /// </summary>
        private static string CreateNotificationChannelForCollaboration(Context context)
        {
            Logger.Verbose("CreateNotificationChannelForCollaboration");
            if ((int)Build.VERSION.SdkInt < 26)
            {
                return "";
            }
            var notificationChannel = "notifier.collab.ChannelID.Droid";
            var name = "Collaboration Channel";

            var notificationChannelObj = new NotificationChannel(notificationChannel, name, notificationImportance);
            notificationChannelObj.EnableVibration(ShouldVibrate);
            notificationChannelObj.SetShowBadge(CanShowBadge);
            notificationChannelObj.LockscreenVisibility = NotificationVisibility.Public;
            notificationChannelObj.SetSound(null, null);
            GetManager(context).CreateNotificationChannel(notificationChannelObj);
            Logger.Info("Notification channel created for Collab Alert");
            return notificationChannel;
        }

        /// <summary>
        /// True only on API 26+ when a channel with this id exists and its importance isn't None.
        /// </summary>
        private static bool IsNotificationChannelAvailable(Context context, string channelId)
        {
            if ((int)Build.VERSION.SdkInt >= 26 && !TextUtils.IsEmpty(channelId))
            {
                var notificationChannel = GetManager(context).GetNotificationChannel(channelId);
                return notificationChannel != null && notificationChannel.Importance != NotificationImportance.None;
            }
            return false;
        }

        /// <summary>
        /// Needs the app-level notification switch on, and on API 26+ also a non-empty channel id
        /// whose channel isn't set to importance None. Example: notifications on but the alert
        /// channel set to None gives false, so no sound plays.
        /// </summary>
        private static bool IsNotificationAllowed(Context context, string channelId)
        {
            Logger.Verbose("IsNotificationAllowed");
            var allowed = NotificationManagerCompat.From(context).AreNotificationsEnabled();
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                return allowed && !TextUtils.IsEmpty(channelId) && GetManager(context).GetNotificationChannel(channelId).Importance != NotificationImportance.None;
            }
            return allowed;
        }

        /// <summary>
        /// Vibrates, then treats priority Severe or High as an emergency. An emergency without a
        /// headset raises the media volume through HandleEmergencyVolume, whose returned action
        /// restores it when playback ends; otherwise the completion action only logs. mediaPosition
        /// is raised first so PlayNotificationAudio starts the player it is about to add.
        /// </summary>
        static void HandleAlertSoundAndVolume(Context context, string priority)
        {
            mediaPosition = mediaPosition + 1;
            //Vibrate the phone
            MediaUtils.Vibrate(context);
            Logger.Info("Alert Severity: " + priority);

            // Exact string match; Moderate, Low and any other value use the default sound.
            bool isEmergency = priority.Equals("Severe") || priority.Equals("High");
            Action onComplete = () => { Logger.Info("Sound State: Sound stopped after play."); };

            bool isHeadSetConnected = DiContainer.Default.Resolve<IHeadSet>().IsHeadSetConnected;
            Logger.Info("Headset status: " + (isHeadSetConnected ? "Connected" : "Not Connected"));

            AudioManager audioManager = ((AudioManager)context.GetSystemService(Context.AudioService));
            Logger.Info("Ringer Channel Volume Level: " + audioManager.GetStreamVolume(Stream.Ring).ToString());
            Logger.Info("Device Media Stream Volume Level: " + audioManager.GetStreamVolume(Stream.Music).ToString());

            if (isEmergency && !isHeadSetConnected)
            {
                onComplete = HandleEmergencyVolume(context);
            }

            Logger.Info("Override Volume: " + ((isEmergency && !isHeadSetConnected) ? "Yes" : "No"));
            PlayNotificationAudio(context, isEmergency, isHeadSetConnected, audioManager.GetStreamVolume(Stream.Music), onComplete);
        }

        /// <summary>
        /// Raises the music stream to maximum and returns the action that undoes it. Example with
        /// two overlapping emergencies at media volume 5: the first saves 5, sets max and counts 1;
        /// the second only counts 2. The first completion drops to 1 and keeps max; the second
        /// drops to 0, restores 5 and resets the saved level to -1.
        /// </summary>
        private static Action HandleEmergencyVolume(Context context)
        {
            Logger.Info("Handle Emergency Volume ");
            AudioManager manager = ((AudioManager)context.GetSystemService(Context.AudioService));

            if (numberOfConcurrentNotificationSounds < 1)
            {
                savedVolumeLevel = manager.GetStreamVolume(Stream.Music);
                // RemoveSoundAndVibrate changes the volume without the system's volume-change
                // sound or vibration.
                manager.SetStreamVolume(Stream.Music, manager.GetStreamMaxVolume(Stream.Music), VolumeNotificationFlags.RemoveSoundAndVibrate);
            }
            numberOfConcurrentNotificationSounds++;

            return () =>
            {
                numberOfConcurrentNotificationSounds--;
                if (numberOfConcurrentNotificationSounds < 1)
                {
                    manager.SetStreamVolume(Stream.Music, savedVolumeLevel, VolumeNotificationFlags.RemoveSoundAndVibrate);
                    Logger.Info("Reverted media volume level from Max to " + savedVolumeLevel.ToString());
                    savedVolumeLevel = -1;
                }
                Logger.Info("Sound State: Sound stopped after play.");
            };
        }

        /// <summary>
        /// Opens the siren or default asset named by MediaUtils.FileNameByEmergency, prepares a
        /// player for it and appends it to mediaPlayers, then starts the player at index
        /// mediaPosition - 1. Example: with no sound in progress, mediaPosition becomes 1, the list
        /// holds one player, and index 0 starts. On completion or error the player runs
        /// audioCleanup, releases itself and leaves the list.
        /// </summary>
        private static void PlayNotificationAudio(Context context, bool isEmergency, bool isHeadSetConnected, int mediaVolume, Action audioCleanup)
        {
            // These branches only log the expected outcome; the code below runs the same way in
            // every case.
            if (isEmergency)
            {
                if (!isHeadSetConnected)
                {
                    Logger.Info("Notification Sound Status: Play Siren Sound");
                }
                else
                {
                    if (mediaVolume == 0)
                    {
                        Logger.Info("Notification Sound Status: Siren sound will not be played");
                    }
                    else
                    {
                        Logger.Info("Notification Sound Status: Play Siren Sound");
                    }
                }
            }
            else
            {
                if (mediaVolume == 0)
                {
                    Logger.Info("Notification Sound Status: Default sound will not be played");
                }
                else
                {
                    Logger.Info("Notification Sound Status: Play Default Sound");
                }
            }

            string fileNameWithExtention = MediaUtils.FileNameByEmergency(isEmergency);
            AssetFileDescriptor assetFd = null;
            try
            {
                // A failed open is logged and leaves assetFd null, so no player is added.
                assetFd = context.Assets.OpenFd(fileNameWithExtention);
            }
            catch (Java.IO.IOException ioe)
            {
                Logger.Error("IOException in opening asset file: " + ioe.Message);
            }
            catch (Exception e)
            {
                Logger.Error("Exception in opening asset file: "+e.Message);
            }

            if (assetFd != null)
            {
                // StartOffset and Length locate the asset inside the package file that
                // FileDescriptor refers to.
                var fileDescriptor = assetFd.StartOffset;
                var fileLength = assetFd.Length;
                var player = new MediaPlayer();
                player.SetDataSource(assetFd.FileDescriptor, fileDescriptor, fileLength);
                player.SetVolume(1f, 1f);
                player.Prepare();
                mediaPlayers.Add(player);
            }

            for (int i = 0; i < mediaPlayers.Count; i++)
            {
                if (i == mediaPosition - 1)
                {
                    MediaPlayer player = mediaPlayers[i];
                    player.Start();
                    player.Error += (sender, e) =>
                    {
                        audioCleanup();
                        player.Release();
                        ClearList(player);
                        Logger.Info("MediaPlayer Released");
                    };

                    player.Completion += (sender, e) =>
                    {
                        audioCleanup();
                        player.Release();
                        ClearList(player);
                        Logger.Info("MediaPlayer Released after completion");
                    };
                }
            }
        }

        /// <summary>
        /// Removes the finished player and lowers mediaPosition so the index of the next added
        /// player lines up again. Setting player to null only clears the local parameter.
        /// </summary>
        private static void ClearList(MediaPlayer player)
        {
            try
            {
                mediaPlayers.Remove(player);
                mediaPosition = mediaPosition - 1;
                player = null;
                Logger.Verbose("MediaPlayers count after completion " + mediaPlayers.Count.ToString());
            }
            catch (Exception e)
            {
                Logger.Error("Error in deleting mediaplayer from list " + e?.ToString());
            }
        }

        /// <summary>
        /// Cancels one notification by id. StoreAlertNotification uses it to remove an
        /// organization's previous notification.
        /// </summary>
        public static void CancelAlertNotification(Context context, int notificationId)
        {
            Logger.Info("Cancel Alert Noification ");
            NotificationManagerCompat.From(context).Cancel(notificationId);
        }

        /// <summary>
        /// Cancels every notification of the app, including collaboration and summary. It then
        /// clears the whole preferences file, so the combined counter and every per-organization
        /// counter and stored id start again from zero.
        /// </summary>
        public static void CancelAllAlertNotifications(Context context)
        {
            Logger.Info("Cancel All Alert Noification ");
            NotificationManagerCompat.From(context).CancelAll();
            ClearStoredAerts(context);
        }

        /// <summary>
        /// Cancels only the fixed collaboration id; alert notifications stay.
        /// </summary>
        public static void CancelCurrentCollabNoification(Context context)
        {
            Logger.Info("Cancel Current Collab Noification ");
            var manager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            manager.Cancel(CollaborationNotificationID);
        }

        /// <summary>
        /// With exactly one alert, it picks a severity icon from the priority, and High and Severe
        /// share one icon. Any other count uses the launcher mipmap, looked up by name at runtime.
        /// A priority outside the listed cases returns null, and callers then skip SetLargeIcon.
        /// </summary>
        private static Bitmap GetLargeIcon(Context context, AlertPriority priority, int numOfalerts)
        {
            Logger.Verbose("Get Large Icon");
            if (numOfalerts != 1)
            {
                //let launcher handle the launcher image
                int resId = context.Resources.GetIdentifier("ic_launcher_with_background", "mipmap", context.PackageName);
                return BitmapFactory.DecodeResource(context.Resources, resId);
            }

            switch (priority)
            {
                case AlertPriority.High:
                case AlertPriority.Severe:
                    return BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_severity_high_large);
                case AlertPriority.Moderate:
                    return BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_severity_medium_large);
                case AlertPriority.Low:
                    return BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_severity_low_large);
                case AlertPriority.Informational:
                    return BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_severity_informational_large);
                case AlertPriority.Unknown:
                    return BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_severity_unknown_large);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Appends to the combined list: reads the count n, then writes count n+1 and the title,
        /// system name and alert id under index n+1. Example: with 2 stored, the new title goes to
        /// PUSH_PREFS_ALERT_TITLE3 and the count becomes 3. Commit writes synchronously before
        /// GetTitleAndText reads.
        /// </summary>
        static void StoreAlert(Context context, RemoteTaskDeliveryInfo alertData)
        {
            Logger.Info("Store Alert");
            var sharedPref = context.GetSharedPreferences(PushPrefsFileName, FileCreationMode.Private);
            int numOfalerts = sharedPref.GetInt(PushPrefsNumOfAlerts, 0);
            var editor = sharedPref.Edit();
            editor.PutInt(PushPrefsNumOfAlerts, numOfalerts + 1);
            editor.PutString(PushPrefsAlertTitle + (numOfalerts + 1).ToString(), alertData.AlertMessageInfo.MessageTitle);
            editor.PutString(PushPrefsAlertSystemName + (numOfalerts + 1).ToString(), alertData.AlertMessageInfo.SystemName);
            editor.PutString(PushPrefsAlertID + (numOfalerts + 1).ToString(), alertData.AlertMessageInfo.AlertId);
            editor.Commit();
            Logger.Verbose("Alert stored successfully!!");
        }

        /// <summary>
        /// Clears every key in the file, combined and per-organization alike.
        /// </summary>
        static void ClearStoredAerts(Context context)
        {
            Logger.Info("Clear Stored Aerts");
            var sharedPref = context.GetSharedPreferences(PushPrefsFileName, FileCreationMode.Private);
            var editor = sharedPref.Edit();
            editor.Clear();
            editor.Commit();
            Logger.Verbose("Cleared stored alert successfully!!");
        }

        /// <summary>
        /// Appends to an organization's list, keyed by the shortened organization name. The new
        /// entry gets the next AlertNotificationID, and the notification stored for the previous
        /// entry is cancelled. Example: the first ACME alert with the id at 50000 sets count 1 and
        /// stores 50001 at ..._ACME_1. The next one cancels 50001, sets count 2 and stores 50002 at
        /// ..._ACME_2.
        /// </summary>
        static void StoreAlertNotification(Context context, RemoteTaskDeliveryInfo alertData, ScheduleState scheduleState)
        {
            Logger.Info("Store Alert Notification");
            var sharedPref = context.GetSharedPreferences(PushPrefsFileName, FileCreationMode.Private);
            string vpsName = ShortenVPSName(alertData.AlertMessageInfo.MessageOrg);

            int numOfalerts = sharedPref.GetInt(PushPrefsNumOfAlerts + "_" + vpsName, 0);

            // Copy, then pre-increment: AlertNotificationID ends one higher than before.
            int nid = AlertNotificationID;
            var editor = sharedPref.Edit();
            editor.PutInt(PushPrefsNumOfAlerts + "_" + vpsName, numOfalerts + 1);
            if (numOfalerts == 0)
            {
                AlertNotificationID = ++nid;
                editor.PutInt(PushPrefsNotificationId + "_" + vpsName + "_" + 1.ToString(), AlertNotificationID);
            }
            else
            {
                // A missing id reads as 0.
                int prviousNotificationId = sharedPref.GetInt(PushPrefsNotificationId + "_" + vpsName + "_" + numOfalerts.ToString(), 0);
                CancelAlertNotification(context, prviousNotificationId);
                AlertNotificationID = ++nid;
                editor.PutInt(PushPrefsNotificationId + "_" + vpsName + "_" + (numOfalerts + 1).ToString(), AlertNotificationID);
            }

            // Tracking alerts replace the server title with a local start or stop message.
            // ScheduleState.None, which regular alerts get through the default parameter, keeps
            // the server title.
            if (scheduleState == ScheduleState.None)
            {
                editor.PutString(PushPrefsAlertTitle + "_" + vpsName + "_" + (numOfalerts + 1).ToString(), alertData.AlertMessageInfo.MessageTitle);
            }
            else
            {
                var only = alertData.AlertMessageInfo.MessageTitle;
                // Start and Update both map to the start message and Delete to the stopped
                // message. Any other state keeps the server title.
                if (scheduleState == ScheduleState.Start || scheduleState == ScheduleState.Update)
                {
                    only = strings.sla_notification_msg_start;
                }
                else if (scheduleState == ScheduleState.Delete)
                {
                    only = strings.location_access_stopped_message;
                }
                editor.PutString(PushPrefsAlertTitle + "_" + vpsName + "_" + (numOfalerts + 1).ToString(), only);
            }

            editor.PutString(PushPrefsAlertSystemName + "_" + vpsName + "_" + (numOfalerts + 1).ToString(), alertData.AlertMessageInfo.SystemName);
            editor.PutString(PushPrefsAlertID + "_" + vpsName + "_" + (numOfalerts + 1).ToString(), alertData.AlertMessageInfo.AlertId);
            editor.Commit();
            Logger.Verbose("Alert stored successfully!!");
        }

        /// <summary>
        /// Key part for an organization: its first 10 characters, upper-cased. Example:
        /// "Springfield Medical" becomes "SPRINGFIEL". Names that match in their first 10
        /// characters after upper-casing share one counter and one notification.
        /// </summary>
        static string ShortenVPSName(string vpsName)
        {
            string shortString = "";
            if (vpsName.Length > 10)
            {
                shortString = vpsName.Substring(0, 10);
            }
            else
                shortString = vpsName;
            return shortString.ToUpper();
        }

        /// <summary>
        /// Builds the combined title and text from stored alerts. With one alert the title is its
        /// system name; the literal key equals PushPrefsAlertSystemName + "1". With several, the
        /// title is "N new alerts". The text is the first title followed by "- title\n" for each
        /// other one, so alerts A, B, C give "A- B\n- C\n". Returns the count; when it is 0, both
        /// outputs stay empty.
        /// </summary>
        static int GetTitleAndText(Context conetxt, out string title, out string text)
        {
            Logger.Info("Get Title And Text");
            title = "";
            text = "";
            var sharedPref = conetxt.GetSharedPreferences(PushPrefsFileName, FileCreationMode.Private);

            int numOfalerts = sharedPref.GetInt(PushPrefsNumOfAlerts, 0);
            if (numOfalerts == 0)
            {
                return 0;
            }

            if (numOfalerts == 1)
            {
                title = sharedPref.GetString("PUSH_PREFS_ALERT_SYSTEM_NAME1", "");
            }
            else
            {
                title = numOfalerts.ToString() + " new alerts";
            }
            text = sharedPref.GetString(PushPrefsAlertTitle + 1.ToString(), "");
            for (int i = 2; i <= numOfalerts; i++)
            {
                text = text + "- " + sharedPref.GetString(PushPrefsAlertTitle + i.ToString(), "") + "\n";
            }
            return numOfalerts;
        }

        /// <summary>
        /// Reads an organization's count and returns it. message is the first stored title when the
        /// count is 1, otherwise "N new alerts". notificationId is the id stored at index count,
        /// the newest entry. Example: count 3 for ACME gives "3 new alerts" and the id from
        /// ..._ACME_3. With count 0, the outputs stay empty and 0.
        /// </summary>
        static int GetCountAndNotificationValues(Context conetxt, string vpsName, out string message, out int notificationId)
        {
            Logger.Info("Get Alert Notification Count, Message & NotificationId");
            message = "";
            notificationId = 0;

            var sharedPref = conetxt.GetSharedPreferences(PushPrefsFileName, FileCreationMode.Private);
            string shortenedVPSName = ShortenVPSName(vpsName);

            // Read before the count check, but used only when exactly one alert is stored.
            string messageBeforeGrouping = sharedPref.GetString(PushPrefsAlertTitle + "_" + shortenedVPSName + "_" + 1.ToString(), "");

            int numOfalerts = sharedPref.GetInt(PushPrefsNumOfAlerts + "_" + shortenedVPSName, 0);
            if (numOfalerts == 0)
            {
                return 0;
            }

            if (numOfalerts == 1)
            {
                message = messageBeforeGrouping;
            }
            else
            {
                message = numOfalerts.ToString() + " new alerts";
            }

            notificationId = sharedPref.GetInt(PushPrefsNotificationId + "_" + shortenedVPSName + "_" + numOfalerts.ToString(), 0);

            return numOfalerts;
        }

        static bool InForeGround()
        {
            return false;
        }

        /// <summary>
        /// Returns null after logging on any deserialization failure, and HandleAlert then stops
        /// there.
        /// </summary>
        private static RemoteTaskDeliveryInfo AlertFromIntent(string alertString)
        {
            try
            {
                return JsonConvert.DeserializeObject<RemoteTaskDeliveryInfo>(alertString);
            }
            catch (Exception e)
            {
                Logger.Error(new LoggerParams().WithMessage("Could not parse alert").WithExcpetion(e));
                Logger.Verbose("Could Not parse AlertString: " + alertString + " with exception: " + e.Message);
                return null;
            }
        }
    }
}
