/*
 * Shows the launcher splash screen, with an organization image and an animated spinner, and routes
 * the user to registration, home or organization switching; subclasses decide when to call each
 * route. ManageOnCreate sets the layout, sets wake and lock-screen flags, initializes crash
 * handlers if the shared launcher model is not yet initialized, and starts the spinner; Init sets
 * up the UI scheduler under the same guard. The registration path and the upgrade path both check
 * background location permission first. When it is missing, a two-button dialog either asks the OS
 * for it or continues without it. Each navigation method starts the next activity and finishes
 * this one.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Res;
using AndroidX.Core.Graphics;
using GarvaRel.Core.Android.Source.FCM;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Controllers;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using Shared.Utils;

namespace GarvaRel.Core.Android.Source
{
    public abstract class BaseLauncherActivity : BaseActivity
    {
        /// <summary>
        /// Extra key read by CheckIfOpendOnPush. It differs from the
        /// "com.garvarel.panic.IS_CAME_FROM_PUSH" key read by DidStartFromPush and
        /// AddPushDataIfNeeded, so an intent that carries only one of the two keys is seen by only
        /// one of these paths.
        /// </summary>
        public const string IsCameFromPushExtraTag = "IsCameFromPush";

        /// <summary>
        /// Protected so subclasses can reach the logo view. It stays hidden until
        /// OnConnectingToOrganization shows it, and OnDestroy clears its drawable.
        /// </summary>
        protected ImageView orgImage;
        ProgressBar progressBar;
        ImageView splashScreenBg;

        public BaseLauncherActivity() : base(false) {}

        /// <summary>
        /// The order matters: the layout must be set before FindViewById, and the views must be
        /// found before StartSplashLoadingSpinner uses progressBar; otherwise these calls hit null
        /// views.
        /// </summary>
        protected override void ManageOnCreate(Bundle bundle)
        {
            Logger.Verbose("LauncherActivity - OnCreate");

            SetContentView(Resource.Layout.launcher_globe);

            // These flags let the launcher appear over the lock screen and turn the screen on,
            // rather than waiting for the user to unlock the device.
            Window.AddFlags(
                 global::Android.Views.WindowManagerFlags.ShowWhenLocked |
                 global::Android.Views.WindowManagerFlags.TurnScreenOn |
                 global::Android.Views.WindowManagerFlags.DismissKeyguard
             );

            // When the shared launcher model is already initialized, for example because the
            // activity was recreated, the crash handlers are not registered a second time.
            if (!LauncherViewModel.IsInitialized)
            {
                DiContainer.Default.Resolve<IAppCenter>().InitializeCrashHandlers();
            }

            splashScreenBg =  FindViewById<ImageView>(Resource.Id.splashScreenBg);
            orgImage = FindViewById<ImageView>(Resource.Id.organizationImage);
            // The logo is hidden at first so the full splash background shows until an
            // organization image is known.
            orgImage.Visibility = ViewStates.Gone;
            progressBar = FindViewById<ProgressBar>(Resource.Id.spinner);

            StartSplashLoadingSpinner();
        }

        /// <summary>
        /// Returns true only when this activity is not the task root and was started as MAIN with
        /// the LAUNCHER category. That happens when the launcher icon is tapped while the app's
        /// task already holds other activities, for example with HomeActivity on top. A null Action
        /// returns false before Equals runs, so the call never throws on a missing action.
        /// </summary>
        public bool IsActivityRelaunching()
        {
            if (IsTaskRoot || !Intent.HasCategory(Intent.CategoryLauncher) || Intent.Action == null || !Intent.Action.Equals(Intent.ActionMain))
            {
                return false;
            }

            return true;
        }

        protected override void  OnResume()
	    {
	        base.OnResume();
	    }

	    protected override void OnDestroy()
    	{

	        // Clearing the drawable makes the view drop its reference to the loaded logo before
	        // the activity goes away.
	        if(orgImage != null) {
			    orgImage.SetImageDrawable(null);
		    }
		
		  base.OnDestroy();
			
	    }
        /// <summary>
        /// Splash screen progress bar with bar gradientul and animation
        /// </summary>
        public void StartSplashLoadingSpinner()
        {
            // Multiplying the spinner's indeterminate drawable by gray tints it to a gray shade.
            progressBar.IndeterminateDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat((int)Color.Gray, BlendModeCompat.Multiply));
            // ObjectAnimator drives the "progress" property through ProgressBar's progress setter,
            // from 0 to 100 over 2000 ms. The animation plays once and does not repeat.
            ObjectAnimator anim = ObjectAnimator.OfInt(progressBar, "progress", 0, 100);
            anim.SetDuration(2000);
            anim.Start();
        }

        protected void Init()
        {
            Logger.Verbose("LauncherActivity - Preparing to initialize");

			// Returns early when the launcher model reports it is initialized, so UiScheduler.Init
			// is not run again.
			if (LauncherViewModel.IsInitialized) {
                Logger.Verbose("LauncherActivity - Already initialized, will not intialize again");
                return;
            }
            
			Logger.Verbose("LauncherActivity - Initializing");
			
            UiScheduler.Init ();

        }

        /// <summary>
        /// Finishes the launcher only; it opens no other screen.
        /// </summary>
        protected void OnEmailClicked()
        {
            Finish();
        }

		bool CheckIfOpendOnPush()
		{
			// A missing extra reads as false, so only an explicit true counts as a push launch.
			if (Intent.GetBooleanExtra(IsCameFromPushExtraTag, false))
			{
				Logger.Verbose("received push notification");
				return true;
			}

			return false;
		}

        public async Task RegisterDeviceAddessForFCMUpgradeAsync()
        {
			await PushNotificationManager.RegisterDeviceAddessForFCMUpgradeAsync ();
		}

        /// <summary>
        /// When the launching intent carries data with an accepted scheme, returns the whole data
        /// URI string, not just part of it. The scheme is checked only after Data is confirmed
        /// non-null. The method is virtual, so a subclass may accept other links.
        /// </summary>
        protected virtual string CheckIfOpenOnEmailVerification()
		{
			if(Intent.Data != null)
			{
                // Only "panic" and "dallelin" links count as an email verification link; any other
                // scheme gives null.
                if(Intent.Scheme.Equals("panic") || Intent.Scheme.Equals("dallelin"))
                {
                    return Intent.DataString;
                }
			}

			return null;
		}

        /// <summary>
        /// Because this method is async void, callers cannot await it. It returns at its first
        /// await, and navigation happens once the permission check completes.
        /// </summary>
        public async void OpenFirstTimeRegistrationActivity()
        {
            // If background location is already granted, registration opens directly. Otherwise
            // the explanation dialog comes first.
            bool locationAllowed = await CheckLocationPermissionAsync(MarshmallowPermission.Permission.LocationBackground);

            Logger.Verbose("After Splash Screen check Location Permission to decide whether to open FirstTimeRegistration Screen or BlackBerryCustomScreen");

            if (locationAllowed)
            {
                OpenRegistrationActivity();
            }
            else
            {
                OpenBlackBerryCustomScreen();
            }
        }


        public void OpenBlackBerryCustomScreen()
        {
            Logger.Verbose("Open BlackBerryCustomScreen");

            string messageText = ResourceManager.enable_location_permission_registration;
            // Passes the two callbacks to the two-button dialog: one sends the user to the OS
            // permission request, and the other continues to registration without the permission.
            DeviceUtils.ShowTwoButtonDialog(this, ResourceManager.permission_required_registration_location_title, messageText, strings.DENY, strings.ALLOW, OpenAndroidOsDialogLocationPermission, OpenRegistrationActivityOnLocationDenied);
        }

        /// <summary>
        /// Same navigation as OpenRegistrationActivity, with one addition: it records the
        /// "Location_Denied_FirstTime" analytics event after starting the registration screen.
        /// </summary>
        public void OpenRegistrationActivityOnLocationDenied()
        {
            // Both registration paths create the regular-alert notification channel before the
            // registration screen starts.
            PushAlertManager.CreateNotificationChannelForRegularAlert(this);

            Logger.Verbose("Open FirstTimeRegistrationActivity Screen on Location Denied");
            Intent intent = new Intent(this, typeof(FirstTimeRegistrationActivity));
            StartActivity(intent);
            DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Location_Denied_FirstTime");
            Finish();
        }

        public void OpenRegistrationActivity()
        {
            PushAlertManager.CreateNotificationChannelForRegularAlert(this);

            Logger.Verbose("Open FirstTimeRegistration Screen");
            Intent intent = new Intent(this, typeof(FirstTimeRegistrationActivity));
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Once the OS request completes, this marks the background permission as handled, so
        /// UpgradedToBGLocationPermissionAsync later goes straight home. It then records the
        /// allowed event and opens registration.
        /// </summary>
        public async void OpenAndroidOsDialogLocationPermission()
        {
            Logger.Verbose("Open OpenAndroidOsDialogLocationPermission Pop Up");

            await GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType.Registration,MarshmallowPermission.Permission.LocationBackground);
            Settings.Instance.BGLocationPermissionProvided = true;
            DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Location_Allowed_FirstTime");
            OpenRegistrationActivity();
        }

        public bool DidStartFromPush()
        {
            // Reads the long-form push flag. A missing extra means false.
            return Intent.GetBooleanExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", false);
        }

        /// <summary>
        /// Copies push extras from the launching intent to the outgoing intent, and only when the
        /// push flag is set. Booleans are always copied, defaulting to false. Strings are copied
        /// only when non-null. Ints are copied only when not -1, so -1 marks an absent value:
        /// EXTRA_EVENT_ID 0 is forwarded, while a missing id reads as -1 and is dropped.
        /// </summary>
        private void AddPushDataIfNeeded(Intent intent)
        {
            if (Intent.GetBooleanExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", false))
            {
                Logger.Verbose("App Opening for Push Notification");
                intent.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", true);
                intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", Intent.GetBooleanExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", false));
                intent.PutExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL_FOR_COLLAB", Intent.GetBooleanExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL_FOR_COLLAB", false));
                string eventRemoteId = Intent.GetStringExtra("com.garvarel.panic.EXTRA_EVENT_REMOTE_ID");
                if (eventRemoteId != null)
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_REMOTE_ID", eventRemoteId);
                }
                int localEventId = Intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1);
                if (localEventId != -1)
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", localEventId);
                }
                int eventType = Intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", -1);
                if (eventType != -1)
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", eventType);
                }
                string eventJson = Intent.GetStringExtra("com.garvarel.panic.EXTRA_EVENT");
                if (eventJson != null)
                {
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT", eventJson);
                }
            }
        }

        /// <summary>
        /// Swaps the branded splash for a blank background and shows the organization image. The
        /// fileName value is handed to LoadImageFromUrl as the image source.
        /// </summary>
        public void OnConnectingToOrganization(string fileName)
        {
            splashScreenBg.SetImageResource(Resource.Drawable.splash_screen_blank);
            orgImage.Visibility = ViewStates.Visible;
            ActivityUtils.LoadImageFromUrl(orgImage, fileName);
        }

        public async void UpgradedToBGLocationPermissionAsync()
        {
            // Once the flag is stored, the permission check and dialog are skipped on every later
            // launch.
            if (Settings.Instance.BGLocationPermissionProvided)
            {
                OpenHomeActivity();
            }
            else
            {
                await UpdateToBGLocationPermission();
            }
        }

        public void OpenHomeActivity()
        {
            Intent intent = new Intent(this, typeof(HomeActivity));
            // Push data is added before the shortcut helper and the flags run, so all of them act
            // on the same intent.
            AddPushDataIfNeeded(intent);

            // App shortcuts exist from API 25 (Android 7.1), so the helper receives the intent
            // only on those versions.
            if ((int)Build.VERSION.SdkInt >= 25)
            {
                AndroidAppShortcutsHelper.Instance.CheckTypeShortCut(this, intent);
            }

            // ClearTop together with SingleTop reuses an existing HomeActivity in the task: the
            // activities above it are cleared, and that instance receives the intent in
            // OnNewIntent instead of being recreated.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.SingleTop);
            
            StartActivity(intent);
            // Skips Finish when the activity is already finishing.
            if (!IsFinishing)
            {
                Finish();
            }
        }

        public void OpenSwitchOrganizationActivity()
        {
            // No push extras are forwarded on this path.
            Intent intent = new Intent(this, typeof(SwitchOrganizationActivity));
            StartActivity(intent);
            Finish();
        }


        public async Task UpdateToBGLocationPermission()
        {
            Logger.Verbose("Upgrade To BG Location Permission");
           
            // If the permission is granted, the flag is stored and home opens. Otherwise the
            // custom dialog decides what happens next.
            bool locationAllowed = await CheckLocationPermissionAsync(MarshmallowPermission.Permission.LocationBackground);

            if (!locationAllowed)
            {
                /* If Status is notDetermined, user given either allow or Deny on Foreground location permission
                   Deny, User after allowing Foreground location, choose "don't allow" for Background Location,
                   so repeatedly ask for background location permission*/

                OpenPermissionCustomDialog();
            }
            else
            {
                Settings.Instance.BGLocationPermissionProvided = true;
                OpenHomeActivity();
            }
        }

        private void OpenPermissionCustomDialog()
        {
            Logger.Verbose("Show Custom Location Permission Dialog");
            string messageText = ResourceManager.enable_location_permission_registration;
            // Uses the same title and message as the registration dialog, but both callbacks end
            // at the home screen instead of registration.
            DeviceUtils.ShowTwoButtonDialog(this, ResourceManager.permission_required_registration_location_title, messageText, strings.DENY, strings.ALLOW, OpenAndroidOsLocationPermissionDialog, CloseDialog);
        }

        /// <summary>
        /// Uses the Location action type instead of Registration. It then stores the flag and opens
        /// home, and it sends no analytics event.
        /// </summary>
        private async void OpenAndroidOsLocationPermissionDialog()
        {
            Logger.Verbose("Open OpenAndroidOsDialogLocationPermission Pop Up");

            await GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType.Location,MarshmallowPermission.Permission.LocationBackground);
            Settings.Instance.BGLocationPermissionProvided = true;
            OpenHomeActivity();
        }

        /// <summary>
        /// Dismissing the dialog also stores the flag, so later launches go straight home without
        /// asking again.
        /// </summary>
        private void CloseDialog()
        {
            Settings.Instance.BGLocationPermissionProvided = true;
            OpenHomeActivity();
        }
    }
}
