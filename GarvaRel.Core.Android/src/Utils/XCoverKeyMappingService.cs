/*
 * A foreground service of location type that shows a persistent notification while key mapping is
 * active. OnStartCommand starts and stops it by action string. isServiceRunning prevents a second
 * foreground start, and a stop request is ignored when the service is not running.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Shared.Utils;
using System;

namespace GarvaRel.Core.Android.Source.Utils
{
    [Service(ForegroundServiceType = global::Android.Content.PM.ForegroundService.TypeLocation)]
    public class XCoverKeyMappingService : Service
    {
        /// <summary>
        /// Set after StartForeground is called, and cleared by StopService and OnDestroy.
        /// </summary>
        bool isServiceRunning = false;

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Logger.Verbose("####### XCoverKeyMapping :: KeyMappingService OnCreate() Called #######");
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent == null || intent.Action == null)
            {
                Logger.Verbose("####### XCoverKeyMapping :: KeyMappingService OnStartCommand() Called: Intent is NULL ########");
            }
            else if (!isServiceRunning && intent.Action.Equals("action.start.key.mapping.service"))
            {
                RegisterForegroundService();
            }
            else if (isServiceRunning && intent.Action.Equals("action.stop.key.mapping.service"))
            {
                StopService();
            }
            // Sticky asks Android to recreate the service after it is killed, possibly with a null
            // intent, which the first branch only logs.
            return StartCommandResult.Sticky;
        }

        void RegisterForegroundService()
        {
            Logger.Info("####### XCoverKeyMapping :: KeyMappingService RegisterForegroundService is Called ########");
            // Notification channels exist from API 26; creating one again with the same id does
            // not add a duplicate.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel("garvarel.key.mapping.service.channelId", "KeyMappingServiceChannel", NotificationImportance.Default)
                {
                    Description = "Key Mapping Service Channel"
                };
                var manager = (NotificationManager)GetSystemService(NotificationService);
                manager.CreateNotificationChannel(channel);
            }
            // The channel id must match the channel created above for the notification to appear
            // on API 26 and later.
            var notification = new AndroidX.Core.App.NotificationCompat.Builder(this, "garvarel.key.mapping.service.channelId")
                .SetContentTitle(ResourceManager.app_name)
                .SetContentText("Key Mapping Service")
                .SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white)
                .SetOngoing(true)
                .SetAutoCancel(false)
                .SetCategory("service")
                .SetPriority((int)NotificationPriority.High)
                .Build();
            // The ongoing, non-auto-cancel notification stays until StopForeground removes it.
            StartForeground(Constants.KEY_MAPPING_SERVICE_RUNNING_NOTIFICATION_ID, notification);
            isServiceRunning = true;
        }

        void StopService()
        {
            Logger.Info("##### XCoverKeyMapping :: KeyMappingService StopService Called #####");
            isServiceRunning = false;
            // Passing true removes the notification along with the foreground state.
            StopForeground(true);
            StopSelf();
        }

        public override void OnDestroy()
        {
            Logger.Info("XCoverKeyMapping :: OnDestroy Method");
            isServiceRunning = false;
            // Clears the flag and removes the foreground notification even when the service was
            // stopped some other way.
            StopService();
            base.OnDestroy();
        }
    }
}
