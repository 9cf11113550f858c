/*
 * Manages the app's dynamic launcher shortcuts on Android and turns a shortcut launch back into
 * in-app navigation. A single shared instance builds up to three shortcuts, each aimed at the
 * launcher activity from the DI container with its own action string, and replaces the dynamic
 * shortcut set with them. On launch, CheckTypeShortCut maps the incoming action to boolean extras
 * on an intent, and HandleLiveAlertShortCut later reads the "LiveAlert" extra to open event
 * details. RemoveAppShortcuts does nothing until CreateAppShortcuts has fetched the
 * ShortcutManager.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;

using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Core.Android.Source.Views;
using AndroidX.Fragment.App;

namespace GarvaRel.Core.Android.Source.Utils
{
	public class AndroidAppShortcutsHelper
	{
		/// <summary>
		/// Lazily created singleton; the lock keeps creation to one instance when Instance is read
		/// from several threads, as UpdateShortcuts does from a thread-pool task.
		/// </summary>
		private static AndroidAppShortcutsHelper instance = null;
		private static readonly object padLock = new object();

		/// <summary>
		/// CheckTypeShortCut compares incoming actions against these same strings, so each must
		/// match the action set on its shortcut's intent.
		/// </summary>
		private static string ACTION_PUBLISH_ALERT = "com.android.launcher.action.AlertPublish";
		private static string ACTION_LIVE_ALERT = "com.android.launcher.action.LiveAlert";
		private static string ACTION_SEND_EMERGENCY = "com.android.launcher.action.SendEmergency";

		/// <summary>
		/// Assigned only in CreateAppShortcuts; while null, RemoveAppShortcuts skips the removal.
		/// </summary>
		private ShortcutManager shortcutManager;

		/// <summary>
		/// Length of the shortcut array; recomputed on every CreateAppShortcuts call.
		/// </summary>
		int maxCount;

		/// <summary>
		/// Private so that Instance is the only way to obtain the helper.
		/// </summary>
		AndroidAppShortcutsHelper() { }

		public static AndroidAppShortcutsHelper Instance
		{
			get
			{
				lock (padLock)
				{
					if (instance == null)
					{
						instance = new AndroidAppShortcutsHelper();
					}
					return instance;
				}
			}
		}


		/// <summary>
		/// ClearTop asks Android to clear activities above an existing launcher activity instance
		/// rather than stacking a new one; rank 0 orders this shortcut first.
		/// </summary>
		ShortcutInfo CreateAlertPublishingShortcut()
		{
            Logger.Info("Create Alert Publishing Shortcut");
            Intent intent = new Intent(Application.Context, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
			intent.SetAction(ACTION_PUBLISH_ALERT);
			intent.SetFlags(ActivityFlags.ClearTop);
			return new ShortcutInfo.Builder(Application.Context, "com.android.launcher.action.shortcut_alert")
				.SetShortLabel(Res.strings.publish_alert)
				.SetLongLabel(Res.strings.publish_alert)
				.SetIcon(Icon.CreateWithResource(Application.Context, Resource.Drawable.titlebar_icon_plus))
				.SetIntent(intent)
				.SetRank(0)
				.Build();
		}

		/// <summary>
		/// Rank 1 places this after the publishing shortcut; this shortcut is built in both
		/// branches of CreateAppShortcuts.
		/// </summary>
		ShortcutInfo CreateLiveAlertsOrPAEventShortcut()
		{
			Logger.Info("Create Live Alert/PA Event Shortcut");

			Intent intent = new Intent(Application.Context, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
			intent.SetAction(ACTION_LIVE_ALERT);
			intent.SetFlags(ActivityFlags.ClearTop);
			return new ShortcutInfo.Builder(Application.Context, "com.android.launcher.action.shortcut_livealert")
				.SetShortLabel(Res.strings.view_live_alert)
				.SetLongLabel(Res.strings.view_live_alert)
				.SetIcon(Icon.CreateWithResource(Application.Context, Resource.Drawable.bottom_bar_icon_messages_selected))
				.SetIntent(intent)
				.SetRank(1)
				.Build();

		}

        /// <summary>
        /// Rank 2 makes this the last shortcut; it is only added when sending emergencies is
        /// allowed.
        /// </summary>
        ShortcutInfo CreateSendEmergencyShortcut()
        {
            Logger.Info("Create Send Emergency Shortcut");

            Intent intent = new Intent(Application.Context, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
            intent.SetAction(ACTION_SEND_EMERGENCY);
            intent.SetFlags(ActivityFlags.ClearTop);
            return new ShortcutInfo.Builder(Application.Context, "com.android.launcher.action.shortcut_sendemergency")
                .SetShortLabel(Res.strings.send_emergency)
                .SetLongLabel(Res.strings.send_emergency)
                .SetIcon(Icon.CreateWithResource(Application.Context, Resource.Drawable.bottom_bar_red_button))
                .SetIntent(intent)
                .SetRank(2)
                .Build();
        }

        /// <summary>
        /// Any exception from the shortcut service is logged at verbose level and swallowed, so
        /// callers never see a failure.
        /// </summary>
        public void RemoveAppShortcuts()
		{
            Logger.Info("Remove all existing dynamic App Shortcuts");
			try
			{
				if (this.shortcutManager != null)
				{
					this.shortcutManager.RemoveAllDynamicShortcuts();
				}
			}
			catch (Exception e)
			{
				Logger.Verbose($"RemoveAppShortcuts : {e.Message}");
			}
		}

		/// <summary>
		/// Fetches the ShortcutManager, clears old dynamic shortcuts, then builds an array sized to
		/// the permissions. Example: publishing and emergency both allowed gives 3 slots (publish,
		/// live, emergency); publishing denied but emergency allowed gives 2 (live, emergency);
		/// both denied gives 1 (live only). Exceptions are logged and swallowed.
		/// </summary>
		public void CreateAppShortcuts()
		{
            Logger.Info("Create App Shortcuts");
            shortcutManager = (ShortcutManager)Application.Context.ApplicationContext.GetSystemService(Context.ShortcutService);

			RemoveAppShortcuts();

			try
			{
                Logger.Info("Can Creat Shortcut For AlertPublishing? " + AppShortcutHelper.CanCreatShortcutForAlertPublishing.ToString());
                if (AppShortcutHelper.CanCreatShortcutForAlertPublishing)
                {
                    if (AppShortcutHelper.CanCreatShortcutForSendEmergency)
                    {
                        maxCount = 3;
                    }
                    else
                    {
                        maxCount = 2;
                    }

                    // The array size must equal the number of filled slots, because the fixed
                    // indexes below assume maxCount was chosen from the same two flags.
                    var listShortcut = new ShortcutInfo[maxCount];
                    listShortcut[0] = CreateAlertPublishingShortcut();

                    listShortcut[1] = CreateLiveAlertsOrPAEventShortcut();

                    if (AppShortcutHelper.CanCreatShortcutForSendEmergency)
                    {
                        listShortcut[2] = CreateSendEmergencyShortcut();
                    }

                    // SetDynamicShortcuts replaces the whole dynamic set with this array.
                    shortcutManager.SetDynamicShortcuts(listShortcut);
                }
                else
                {
                    if (AppShortcutHelper.CanCreatShortcutForSendEmergency)
                    {
                        maxCount = 2;
                    }
                    else
                    {
                        maxCount = 1;
                    }

                    var listShortcut = new ShortcutInfo[maxCount];
                    // Without publishing rights the live-alert shortcut moves to slot 0, shifting
                    // the emergency shortcut to slot 1.
                    listShortcut[0] = CreateLiveAlertsOrPAEventShortcut();
                    if (AppShortcutHelper.CanCreatShortcutForSendEmergency)
                    {
                        listShortcut[1] = CreateSendEmergencyShortcut();
                    }
                    shortcutManager.SetDynamicShortcuts(listShortcut);
                }
			}
			catch (Exception e)
			{
				Logger.Verbose($"CreateAppShortcuts : {e.Message}");
			}
		}

		/// <summary>
		/// Acts only when the "LiveAlert" extra written by CheckTypeShortCut is true. It matches
		/// the event id stored in Settings against alert events; a non-numeric id makes
		/// Convert.ToInt32 throw, which is caught and logged, and no match opens nothing.
		/// </summary>
		public void HandleLiveAlertShortCut(Activity activity, Intent intent)
		{
            Logger.Info("Handle Live Alert ShortCut ");
			try
			{
				if (intent.GetBooleanExtra("LiveAlert", false))
				{
					var eventId = Settings.Instance.MessageIdForAppShortcut;
					var eventRelate = OrganizationConnection.Instance.Events.All
                                                            .FindAll(e => e.Type == EventType.Alert || e.Type == EventType.Alert).ToList()
                                                            .Where(a => a.Id == Convert.ToInt32(eventId)).FirstOrDefault();
					if (eventRelate != null)
					{
                        Logger.Verbose("Shortcut Item Type: LiveAlert");
						OpenDetailView(activity, eventRelate);
					}
				}
			}
			catch (Exception e)
			{
				Logger.Verbose($"Handle Live Alert ShortCut : {e.Message}");
			}
		}

		/// <summary>
		/// Reads the action from activity.Intent but writes the extras onto the intent argument.
		/// Publishing is matched by equality, the other two actions by Contains; a null action sets
		/// all three flags false, and an unrecognised action writes no extras.
		/// </summary>
		public void CheckTypeShortCut(Activity activity, Intent intent)
		{
			Logger.Info("Check Type ShortCut ");
			try
			{
				if (activity.Intent.Action != null)
				{
                    Logger.Info("Action type: " + activity.Intent.Action.ToString());
					if (activity.Intent.Action.ToString() == ACTION_PUBLISH_ALERT)
					{
						intent.PutExtra("AlertPublish", true);
						intent.PutExtra("LiveAlert", false);
					}
					else if (activity.Intent.Action.ToString().Contains(ACTION_LIVE_ALERT))
					{
						intent.PutExtra("AlertPublish", false);
						intent.PutExtra("LiveAlert", true);
					}
					else if (activity.Intent.Action.ToString().Contains(ACTION_SEND_EMERGENCY))
					{
						intent.PutExtra("SendEmergency", true);
						intent.PutExtra("AlertPublish", false);
						intent.PutExtra("LiveAlert", false);
					}
				}
				else
				{
					intent.PutExtra("SendEmergency", false);
					intent.PutExtra("LiveAlert", false);
					intent.PutExtra("AlertPublish", false);
				}
			}
			catch (Exception e)
			{
				Logger.Verbose($"CheckTypeShortCut : {e.Message}");
			}
		}

		/// <summary>
		/// Passes the event id, the event type as an int and the push flag to EventDetailsActivity;
		/// HandleLiveAlertShortCut relies on fromPush defaulting to false.
		/// </summary>
		public void OpenDetailView(Activity activity, IEvent ievent, bool fromPush = false)
		{
			Logger.Verbose($"OpenDetailView {ievent.Type.ToString()}_{EventType.Alert.ToString()}");
			Intent intentPAMessageDetails = new Intent(activity, typeof(EventDetailsActivity));
			intentPAMessageDetails.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", ievent.Id);
			intentPAMessageDetails.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", (int)ievent.Type);
			intentPAMessageDetails.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", fromPush);
			activity.StartActivity(intentPAMessageDetails);
		}

        /// <summary>
        /// Shows the emergency dialog through a new transaction on the activity's support fragment
        /// manager, using a fixed fragment tag.
        /// </summary>
        public void OpenSendEmergencyCountdown(FragmentActivity activity, PopupEmergencyView emergencyDialog)
        {
            AndroidX.Fragment.App.FragmentTransaction transaction = activity.SupportFragmentManager.BeginTransaction();
            emergencyDialog.Show(transaction, "BlackBerryCustomScreen");
        }

        /// <summary>
        /// async void means callers cannot await or observe completion; the work runs on a
        /// thread-pool thread, and CreateAppShortcuts catches its own exceptions.
        /// </summary>
        public async void UpdateShortcuts()
        {
            Logger.Verbose("Update Shortcuts");
            await System.Threading.Tasks.Task.Run(() =>
            {
                AndroidAppShortcutsHelper.Instance.CreateAppShortcuts();
            });
        }
	}
}
