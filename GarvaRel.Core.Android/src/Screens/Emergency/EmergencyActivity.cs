/*
 * Sends an emergency event whose id arrives in the launch intent, through SendEmergencyViewModel,
 * and works out whether the details screen may show the device-level location prompt. The view
 * model gets EmergencyComplete and Finish as callbacks, and it gets CheckLocationPermissions
 * during OnCreate to call when it wants to. That check combines the app's location permission
 * result with two persisted flags in S.Settings. Most branches then call OpenDetailsScreen(true).
 * The exception is the first never-ask-again case, which shows a two-button dialog whose handlers
 * open the details screen instead.
 */
using System;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using MarshmallowPermission;
using S=GarvaRel.Shared.Utils;
using Shared.Utils;

namespace GarvaRel.Core.Android.Source.Screens.Emergency
{
    [global::Android.App.ActivityAttribute(ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
    public class EmergencyActivity : BaseActivity
    {
        public const int RequestEmergency = 111;
        CallContainerView emergencyCallContainer;
        SendEmergencyViewModel viewModel;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        /// <summary>
        /// Sends the emergency the home screen created (its id comes in the intent); the screen
        /// closes itself when sending ends, returning the event to open.
        /// </summary>
        protected override void ManageOnCreate(global::Android.OS.Bundle bundle)
        {
            // A missing extra yields -1, which is passed through unchanged; EmergencyComplete
            // treats -1 as "no event".
            int eventId = Intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1);
            viewModel = new SendEmergencyViewModel(eventId, EmergencyComplete, Finish);
            this.Register(viewModel);
            // Connectivity is sampled once here. CheckLocationPermissions is handed over as a
            // callback and is not run at this point.
            viewModel.OnCreate(this, Plugin.Connectivity.CrossConnectivity.Current.IsConnected, CheckLocationPermissions);
        }

        /// <summary>
        /// There are three outcomes. If permission is granted, the device pop-up is allowed. If
        /// ShouldShowCustomDialog is true, the custom dialog is shown the first time only, and
        /// later runs just disable the pop-up. Otherwise the pop-up is disabled.
        /// </summary>
        async void CheckLocationPermissions()
        {
            if ((await GetLocationPermissionAsync(BBCustomActionType.Location, MarshmallowPermission.Permission.Location)).Equals(PermissionStatus.Granted))
            {
                GarvaRel.Shared.Logger.Verbose("SendEmergency : App permissions enabled : show Device Level Location pop up");
                S.Settings.Instance.canShowDevicePopUpEmergency = true;
                await viewModel.OpenDetailsScreen(true);
            }
            else if (ShouldShowCustomDialog(MarshmallowPermission.Permission.Location))
            {
                if (!S.Settings.Instance.isShownOsNeverAskAgainPopUpEmergency)
                {
                    OpenBlackBerryCustomScreen();
                    // The flag is recorded after showing the dialog, so the next run takes the
                    // else branch and skips the dialog.
                    S.Settings.Instance.isShownOsNeverAskAgainPopUpEmergency = true;
                    GarvaRel.Shared.Logger.Verbose("SendEmergency : As User Selected NeverAskAain Show BBCustomScreen_NeverAskAgain once ");
                }
                else
                {
                    S.Settings.Instance.canShowDevicePopUpEmergency = false;
                    await viewModel.OpenDetailsScreen(true);
                }
            }
            else
            {
                S.Settings.Instance.canShowDevicePopUpEmergency = false;
                await viewModel.OpenDetailsScreen(true);
            }
        }

        /// <summary>
        /// The log messages tie GoToAppSettings to the settings choice and
        /// DirectlyOpenDetailsScreen to the dismiss choice.
        /// </summary>
        public void OpenBlackBerryCustomScreen()
        {
            GarvaRel.Shared.Logger.Verbose("SendEmergency : Open BlackBerryCustomScreen");
            AHInfoDialogFragment infoDialogFragment = AHInfoDialogFragment.newInstance(true);
            infoDialogFragment.screenType = BBCustomActionType.Emergency;
            infoDialogFragment.ShowTwoButtonDialog(this, Res.errors.location_services_disabled_title, ResourceManager.enable_app_location_permission, Res.strings.dismiss, Res.strings.settings, GoToAppSettings, DirectlyOpenDetailsScreen, null);
        }

        public async void GoToAppSettings()
        {
            GarvaRel.Shared.Logger.Verbose("SendEmergency : User selected settings in NeverAskAgain Pop Up Dialog");
            // The details screen opens straight after the settings screen is launched, without
            // waiting for the user to come back. canShowDevicePopUpEmergency keeps whatever value
            // it already had.
            GoToAppDetailsSettings();
            await viewModel.OpenDetailsScreen(true);
        }
        public async void DirectlyOpenDetailsScreen()
        {
            GarvaRel.Shared.Logger.Verbose("SendEmergency : User selected dismiss in NeverAskAgain Pop Up Dialog: OpenDetailsScreen ");
            S.Settings.Instance.canShowDevicePopUpEmergency = false;
            // Setting this flag here as well means a later run skips the custom dialog even when
            // this handler is the first to run.
            S.Settings.Instance.isShownOsNeverAskAgainPopUpEmergency = true;
            await viewModel.OpenDetailsScreen(true);
        }

        public void EmergencyComplete(int eventId)
        {
            // With -1 no result is set, so the caller receives the Activity default result, which
            // is Canceled.
            if (eventId != -1)
            {
                Intent data = new Intent();
                data.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", eventId);
                data.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", (int)EventType.Emergency);
                SetResult(Result.Ok, data);
            }
        }

        /// <summary>
        /// Theme changes are deliberately left unhandled on this screen.
        /// </summary>
        protected override void ManageThemeChange()
        {
            // ignored case
        }
    }
}
