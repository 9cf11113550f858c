using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.ViewModel;
using RegistrationResult = GarvaRel.Shared.Registration.RegistrationResult;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    /// <summary>
    /// Waits while the user confirms the e-mail address from the message sent to it, then
    /// registers the device; the outcome goes back to the opener as a RegistrationResult.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              LaunchMode = LaunchMode.SingleTop)]
    public class VerifyEmailActivity : BaseActivity
    {
        public static readonly string ExtraEmail = "EXTRA_EMAIL";

        /// <summary>
        /// Set when the user leaves this screen with Back; the opener reads and clears it.
        /// </summary>
        public static bool isBackPressed;

        private VerifyEmailAndRegisterViewModel viewModel;
        private AHTextView networkWarning;
        private ProgressBar progressBar;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_verify_email);
            string email = Intent.GetStringExtra(ExtraEmail);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            FindViewById<TextView>(Resource.Id.messageText).Text = email;

            viewModel = new VerifyEmailAndRegisterViewModel(this, email, OnWaitingForVerification);
            this.Register(viewModel);
            SetUpActionBar((Toolbar)FindViewById(Resource.Id.toolbar), viewModel.Title, true);

            viewModel.RegisterEventHandlers();
            viewModel.VerifyAndRegister(
                () => FinishWith(RegistrationResult.Finished),
                verifiedEmail => FinishWith(RegistrationResult.VerifiedButNotRegistered),
                FinishWith);
        }

        /// <summary>
        /// Coming back (from the mail app's link, say) checks the server at once instead of
        /// waiting for the next poll.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            viewModel?.VerifyNow();
        }

        private void OnWaitingForVerification(VerificationStatus status)
        {
            RunOnUiThread(() => progressBar.Visibility = status == VerificationStatus.Started ? ViewStates.Visible : ViewStates.Gone);
        }

        private void FinishWith(RegistrationResult result)
        {
            SetResult(Result.Ok, RegistrationResultConverter.ToIntent(result));
            Finish();
        }

        public override void OnBackPressed()
        {
            isBackPressed = true;
            viewModel.Cancel();
            FinishWith(RegistrationResult.Cancelled);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return true;
        }

        protected override void ManageOnDestroy()
        {
            viewModel?.UnregisterEventHandlers();
        }

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        protected override void ManageThemeChange() { }
    }
}
