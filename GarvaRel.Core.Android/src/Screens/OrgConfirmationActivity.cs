/*
 * Runs an Android screen whose texts come from an OrgConfirmationViewModel and whose buttons, back
 * key, up arrow and returned activity results are all passed on to that view model. The view model
 * is built with this activity's navigation methods as callbacks, so it picks the next screen and
 * calls back here to start it. Connectivity changes update a warning text view once the layout
 * exists.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Shared.ViewModel;
using System;
using System.Runtime;
using GarvaRel.Core.Android.Source.Screens.Home;
using Plugin.Connectivity;

namespace GarvaRel.Core.Android.Source.Screens
{
    /// <summary>
    /// Keyboard, orientation and screen-size changes are handled in place rather than by recreating
    /// the activity, so the view model and wired views survive a rotation.
    /// </summary>
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class OrgConfirmationActivity : BaseActivity
    {
        /// <summary>
        /// Set in ManageOnCreate; every click, back and result handler below assumes it already
        /// exists.
        /// </summary>
        private OrgConfirmationViewModel vm;
        /// <summary>
        /// Stays null until ManageOnCreate has run, which is why connectivityChanged checks it
        /// first.
        /// </summary>
        private AHTextView networkWarning;
        protected override void ManageOnCreate(Bundle bundle)
        {
            ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType (this);
            SetContentView(Resource.Layout.activity_org_confirmation);

            // init view model object
            vm = new OrgConfirmationViewModel (null, OpenMyProfile, OpenFirstTimeRegistrationScreen, OpenAddOrganizationScreen, OpenHome, OpenPublicRegistration);
            // Registration happens right after construction and before any text is read from the
            // view model.
            this.Register (vm);

            // Use toolbar as actionBar
            var tBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetUpActionBar(tBar, vm.NavigationTitle, true, false);

            // Buttons
            var btnContinue = FindViewById<AHButton>(Resource.Id.button);
            var btnDefaultOrg = FindViewById<AHButton>(Resource.Id.button2);

            // TextViews
            var txtvwConfirmInfo = FindViewById<AHTextView>(Resource.Id.textView2);
            var txtvwReviewProfileInfo = FindViewById<AHTextView>(Resource.Id.textView3);
            var txtvwOrgCodeLookupInfo = FindViewById<AHTextView>(Resource.Id.textView7);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);

            // Button final settings
            btnContinue.Text = Res.strings.continue_word;
            btnContinue.Click += ContinueButton_Click;
            btnDefaultOrg.Text = Res.strings.org_confirm_enter_org_code;
            btnDefaultOrg.Click += EnterOrgCode_Click;

            // The description and review texts come from the view model, while the lookup hint is
            // a fixed resource string.
            txtvwConfirmInfo.Text = vm.GetDescription();
            txtvwReviewProfileInfo.Text = vm.GetProfileReviewMessage();
            txtvwOrgCodeLookupInfo.Text = Res.strings.org_confirm_org_code_look_up_message;
        }

        private void EnterOrgCode_Click(object sender, EventArgs e)
        {
            vm.OpenAddOrgScreen();
        }

        /// <summary>
        /// Button event handler to click button name Continue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ContinueButton_Click(object sender, EventArgs e)
        {
            vm.HandleContinueButtonClick();
        }

        /// <summary>
        /// Open my profile (will be called by callback in view model)
        /// </summary>
        public void OpenMyProfile()
        {

            Intent myProfileActivityIntent = new Intent(this, typeof(MyProfileActivity));
            // The profile screen is told which organization to show through the most recently
            // connected organization id kept in Settings.
            myProfileActivityIntent.PutExtra("extra_org_id", Settings.Instance.RecentConnectedOrganizationId);
            StartActivity(myProfileActivityIntent);
            // While offline this screen is not finished, so it stays on the back stack beneath the
            // profile screen.
            if (CrossConnectivity.Current.IsConnected)
            {
                Finish();
            }
        }

        public void OpenHome(bool screenRestartRequired)
        {
            // With ClearTop and NewTask, a running HomeActivity is brought forward and activities
            // above it are removed; without a restart, finishing simply returns to the previous
            // screen.
            if (screenRestartRequired)
            {
                Intent homeActivityIntent = new Intent(this, typeof(HomeActivity));
                homeActivityIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                this.StartActivity(homeActivityIntent);
                Finish();
            }
            else
            {
                Finish();
            }
        }

        /// <summary>
        /// Open add org screen
        /// </summary>
        public void OpenAddOrganizationScreen(Organization organization)
        {
            Intent addOrgActivityIntent = new Intent(this, typeof(AddOrganisationActivity));
            // organization and its VerifiedEmail must be non-null here; its Id is passed under the
            // disconnect extra.
            addOrgActivityIntent.PutExtra(AddOrganisationActivity.ExtraVerifiedEmailId, organization.VerifiedEmail.Id);
            addOrgActivityIntent.PutExtra(AddOrganisationActivity.ExtraShouldDisconnect, organization.Id);
            // Uses the registration request code so the outcome comes back through
            // OnActivityResult below.
            StartActivityForResult(addOrgActivityIntent, FirstTimeRegistrationActivity.RegistrationRequestCode);
        }

        /// <summary>
        /// Open sign up screen
        /// </summary>
        public void OpenFirstTimeRegistrationScreen()
        {
            Logger.Verbose("Open FirstTimeRegistration Screen_1");
            Intent loginActivityIntent = new Intent(this, typeof(FirstTimeRegistrationActivity));
            // ClearTask with NewTask empties the task so registration becomes its only screen.
            loginActivityIntent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            this.StartActivity(loginActivityIntent);
            Finish();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Results for any other request code are ignored, and their data is never read.
            if (requestCode != FirstTimeRegistrationActivity.RegistrationRequestCode)
            {
                return;
            }
            var result = RegistrationResultConverter.FromIntent(data);
            this.vm.HandleRegistrationResult(result);
        }

        public override bool OnSupportNavigateUp()
        {
            // The toolbar up arrow goes through the same view model dialog as the hardware back
            // key.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }
       
        /// <summary>
        /// The base back behaviour is never called, so the screen only closes if the view model
        /// triggers a navigation callback.
        /// </summary>
        public override async void OnBackPressed()
        {
            await vm.ShowDialogOnBackButtonTap();
        }

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            if (networkWarning != null)
            {
                // The shared implementation needs the warning view, so changes arriving before the
                // layout is set are skipped.
                connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
            }
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
