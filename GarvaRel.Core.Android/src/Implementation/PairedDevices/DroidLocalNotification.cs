/*
 * Posts high-priority notifications that reopen the launcher activity. One kind is for events and
 * carries the event id and type as intent extras; the other is for button state messages. Both
 * methods first create the notification channel on Android 8.0 and later, hold a wake lock that
 * turns the screen on while posting, and release it in a finally block. Collab notifications are
 * cancelled by delegating to PushAlertManager.
 */
using Android.App;
using Android.Content;
using Android.OS;

using AndroidX.Core.App;
using GarvaRel.Core.Android.Source.FCM;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using GarvaRel.Shared.Interface;
using static Android.Provider.Settings;
using Intent = Android.Content.Intent;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    public class DroidLocalNotification : ILocalNotification
    {
        /// <summary>
        /// Both notification kinds share this channel, so its settings apply to each of them.
        /// </summary>
        public const string CHANNEL_ID = "local.notifier.emergency.ChannelID.Droid";
        public void ShowLocalNotification(int id, String title, String message, EventType eventType)
        {
            CreateNotificationChannel();

            // ScreenBright with AcquireCausesWakeup switches the screen on when the lock is
            // acquired; the lock is held only until the notification is posted.
            PowerManager pm = (PowerManager)Application.Context.ApplicationContext.GetSystemService(Context.PowerService); PowerManager.WakeLock wakeLock = pm.NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "EmergencyNotification");
            try
            {
                wakeLock.Acquire();
                // Each call takes a new id from the shared counter, so each event gets its own
                // notification rather than replacing the last one.
                int notificationID = NotificationID.GetID();
                NotificationCompat.Builder notificationCompatBuilder = new NotificationCompat.Builder(Application.Context.ApplicationContext, CHANNEL_ID);
                notificationCompatBuilder.SetContentTitle(title).SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white).SetStyle(new NotificationCompat.BigTextStyle().BigText(message)).SetContentText(message);

                Intent popupIntent = new Intent(Application.Context.ApplicationContext, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
                // SingleTop with ClearTop reuses a running launcher activity, clearing activities
                // above it, instead of stacking another copy.
                popupIntent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                popupIntent.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", true);
                popupIntent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", true);
                popupIntent.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", id);
                popupIntent.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", (int)eventType);

                // Before API level 26, priority is set on each notification; from 26 on, the
                // channel's High importance applies instead.
                if ((int)Build.VERSION.SdkInt < 26)
                {
                    notificationCompatBuilder.SetPriority((int)NotificationPriority.High);
                }
                notificationCompatBuilder.SetVibrate(new long[0]);
                notificationCompatBuilder.SetAutoCancel(true);
                // Using notificationID as the request code keeps each event's pending intent and
                // extras separate; OneShot lets it fire once, and Immutable stops other senders
                // from filling in its intent.
                PendingIntent pendingIntent = PendingIntent.GetActivity(Application.Context, notificationID, popupIntent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
                notificationCompatBuilder.SetContentIntent(pendingIntent);
                notificationCompatBuilder.SetCategory("msg");
                ((NotificationManager)Application.Context.ApplicationContext.GetSystemService(Context.NotificationService)).Notify(notificationID, notificationCompatBuilder.Build());
            }
            finally
            {
                wakeLock.Release();
            }
        }

        private void CreateNotificationChannel()
        {
            // Notification channels exist only from API level 26, so earlier versions skip this.
            if ((int)Build.VERSION.SdkInt < 26)
            {
                return;
            }
            // Calling this before each notification is harmless, because the system keeps an
            // existing channel with this id.
            NotificationChannel channel = new NotificationChannel(CHANNEL_ID, "Emergency Channel", NotificationImportance.High);
            channel.EnableVibration(true);
            channel.LockscreenVisibility = NotificationVisibility.Public;
            // A null sound makes the channel silent while vibration stays enabled.
            channel.SetSound(null, null);
            NotificationManager notificationManager = (NotificationManager)Application.Context.ApplicationContext.GetSystemService(Context.NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }
        public void CancelEmergencyNotification()
        {
            // No Implementaion needed for Android
        }

        public void ShowButtonStateNotification(string title, string message)
        {
            CreateNotificationChannel();

            PowerManager pm = (PowerManager)Application.Context.ApplicationContext.GetSystemService(Context.PowerService); PowerManager.WakeLock wakeLock = pm.NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "ButtonStateNotification");
            try
            {
                wakeLock.Acquire();
                NotificationCompat.Builder notificationCompatBuilder = new NotificationCompat.Builder(Application.Context.ApplicationContext, CHANNEL_ID);
                notificationCompatBuilder.SetContentTitle(title).SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white).SetStyle(new NotificationCompat.BigTextStyle().BigText(message)).SetContentText(message);

                Intent popupIntent = new Intent(Application.Context.ApplicationContext, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
                popupIntent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                
                if ((int)Build.VERSION.SdkInt < 26)
                {
                    notificationCompatBuilder.SetPriority((int)NotificationPriority.High);
                }
                notificationCompatBuilder.SetVibrate(new long[0]);
                notificationCompatBuilder.SetAutoCancel(true);
                notificationCompatBuilder.SetCategory("msg");
                // Fixed request code, so with UpdateCurrent each button-state notification reuses
                // one pending intent; it is also posted under one constant id, so a new message
                // replaces the previous one instead of adding another.
                PendingIntent pendingIntent = PendingIntent.GetActivity(Application.Context, 80000, popupIntent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
                notificationCompatBuilder.SetContentIntent(pendingIntent);
                ((NotificationManager)Application.Context.ApplicationContext.GetSystemService(Context.NotificationService)).Notify(BLEConstants.BLE_BUTTON_STATE_NOTIFICATION_ID, notificationCompatBuilder.Build());
            }
            finally
            {
                wakeLock.Release();
            }
        }


        public void CancelCollabNotification()
        {
            PushAlertManager.CancelCurrentCollabNoification(Application.Context);
        }
    }
}
