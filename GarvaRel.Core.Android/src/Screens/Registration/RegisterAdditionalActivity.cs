/*
 * Screen for registering one more organization, reusing the first-time registration layout with
 * the server fields hidden. RegisterAdditionalViewModel drives the flow. It calls back into this
 * activity to open email verification or the organization-code screen, fill in the email field, go
 * home, or switch to public registration. Both child screens return a RegistrationResult, which is
 * decoded and handed back to the view model. The email is submitted from either the keyboard
 * action or the submit menu item.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using Res;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    /// <summary>
    /// Registers one more organization: the user enters an e-mail, which is verified unless it
    /// already is, and then the organization code.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              WindowSoftInputMode = SoftInput.StateVisible)]
    public class RegisterAdditionalActivity : BaseActivity
    {
        /// <summary>
        /// One code serves both child screens; the view model, not the code, works out which step
        /// answered.
        /// </summary>
        private const int RegistrationRequestCode = 1;

        private EditText emailTextEntry;
        private AHTextView networkWarning;
        private RegisterAdditionalViewModel viewModel;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.registration_first_time_screen);
            emailTextEntry = FindViewById<EditText>(Resource.Id.emailEntry);
            emailTextEntry.Hint = strings.email_hint;
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            // This screen has no server choice, so the shared layout's server fields are removed
            // from view.
            FindViewById(Resource.Id.serverEdit).Visibility = ViewStates.Gone;
            FindViewById(Resource.Id.serverEditHint).Visibility = ViewStates.Gone;

            // emailTextEntry is looked up before this because the fill-in callback writes to it.
            viewModel = new RegisterAdditionalViewModel(this, OpenVerifyEmail, OpenOrganizationCode,
                email => emailTextEntry.Text = email, OpenHome, OpenPublicRegistration);
            this.Register(viewModel);
            SetUpActionBar((Toolbar)FindViewById(Resource.Id.toolbar), viewModel.ActionBarTitle, true);

            // The keyboard's action button submits the typed text just as the submit menu item
            // does.
            emailTextEntry.SetOnEditorActionListener(new ThrottlingOnClickEditListener(tv => viewModel.EmailEntered(tv.Text)));
            viewModel.OnCreate();
        }

        private void OpenVerifyEmail(string email)
        {
            var intent = new Intent(this, typeof(VerifyEmailActivity));
            intent.PutExtra(VerifyEmailActivity.ExtraEmail, email);
            StartActivityForResult(intent, RegistrationRequestCode);
        }

        private void OpenOrganizationCode(VerifiedEmail verifiedEmail)
        {
            var intent = new Intent(this, typeof(AddOrganisationActivity));
            intent.PutExtra(AddOrganisationActivity.ExtraVerifiedEmailId, verifiedEmail.Id);
            StartActivityForResult(intent, RegistrationRequestCode);
        }

        private void OpenHome(bool isComingFromRegistration)
        {
            OpenHomeScreen(isComingFromRegistration);
            // Finishing removes this screen from the back stack, so Back from home does not return
            // here.
            Finish();
        }

        private void OpenPublicRegistration()
        {
            StartActivity(new Intent(this, typeof(PublicRegistrationActivity)));
            Finish();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Other request codes are ignored, and resultCode is not checked. FromIntent turns a
            // missing Intent or extra into Cancelled.
            if (requestCode != RegistrationRequestCode) return;
            viewModel.HandleRegistrationResult(RegistrationResultConverter.FromIntent(data));
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.firsttimeregistration_activity_option_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The keyboard is hidden for any menu item, including Up, before the base class
            // handles it.
            UtilsHelper.HideKeyboard(this, CurrentFocus);
            if (item.ItemId == Resource.Id.submitButton)
            {
                viewModel.EmailEntered(emailTextEntry.Text);
            }
            return base.OnOptionsItemSelected(item);
        }

        public override bool OnSupportNavigateUp()
        {
            // Up behaves exactly like Back.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        protected override void ManageThemeChange() { }
    }
}
