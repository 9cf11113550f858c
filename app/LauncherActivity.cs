/*
 * Opens the app's first screen. After the base setup it either finishes, when
 * IsActivityRelaunching is true, or calls Init and builds NativeStartupOptions from
 * DidStartFromPush and from whether CheckIfOpenOnEmailVerification returns non-null. It then
 * registers a LauncherViewModel holding this screen's navigation callbacks and awaits its
 * LaunchAsync.
 */
using Android.App;
using Android.OS;
using GarvaRel.Core.Android.Source;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared.Controllers;

namespace GarvaRel.App
{
    /// <summary>
    /// The screen the app starts on: the splash of the base class, routed by LauncherViewModel.
    /// </summary>
    [Activity(MainLauncher = true)]
    public class LauncherActivity : BaseLauncherActivity
    {
        protected override async void ManageOnCreate(Bundle bundle)
        {
            base.ManageOnCreate(bundle);
            // The check sits after the base setup and before Init, so a relaunched instance
            // finishes without building a second view model.
            if (IsActivityRelaunching())
            {
                Finish();
                return;
            }
            Init();
            var startupOptions = new NativeStartupOptions(DidStartFromPush(), CheckIfOpenOnEmailVerification() != null);
            var viewModel = new LauncherViewModel(OpenFirstTimeRegistrationActivity, OnConnectingToOrganization, UpgradedToBGLocationPermissionAsync,
                OpenSwitchOrganizationActivity, OnEmailClicked, startupOptions);
            this.Register(viewModel);
            await viewModel.LaunchAsync();
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
