/*
 * Handles the first registration step. The user types an email or an environment key, and
 * FirstTimeRegistrationViewModel starts registration against the URL held in a hidden server
 * field. The view model reports back through four callbacks built in the constructor: open the
 * verify-email screen, fill the email field, verify and register directly, or report an error.
 * Results go to HandleRegistrationResult, which chooses among the home, switch-organisation and
 * public-registration screens; each of these navigations finishes this activity. The submit menu
 * item is enabled from the email text and a one-shot disable flag, and is recomputed whenever the
 * menu is invalidated.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Runtime;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.Registration;
using RegistrationResult = GarvaRel.Shared.Registration.RegistrationResult;
using Res;
using Plugin.Connectivity;
using static Shared.Utils.ResourceManager; 
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              WindowSoftInputMode = SoftInput.StateVisible,
              LaunchMode = LaunchMode.SingleTop)]
    public class FirstTimeRegistrationActivity : BaseActivity
    {
        /// <summary>
        /// Request code for VerifyEmailActivity; OnActivityResult ignores results carrying any
        /// other code.
        /// </summary>
        public static readonly int RegistrationRequestCode = 1;

        private EditText serverEditText;
        private EditText emailTextEntry;
        private AHTextView readTermsOfUse;
        private AHTextView tvPrivacyNotice;
        private readonly FirstTimeRegistrationViewModel viewModel;
        private AHTextView networkWarning;
        private Toolbar toolbar;
        private IMenuItem submitButton;
        /// <summary>
        /// One-shot flag: the next OnPrepareOptionsMenu disables submit and clears the flag.
        /// </summary>
        private bool shouldDisableSubmitButton;

        public FirstTimeRegistrationActivity()
        {
            // Built in the constructor because the field is readonly. The callbacks use views
            // found in ManageOnCreate, so they depend on that method having run.
            viewModel = new FirstTimeRegistrationViewModel(this,
                (email) => OpenVerifyEmailScreen(email),
                (email) => this.SetEmail(email),
                (email) => this.VerifyEmailAndOpenHomeScreen(email),
                this.OnRegistrationError);
            this.Register(viewModel);
        }
        
        private void VerifyEmailAndOpenHomeScreen(string email)
        {
            // Verifies and registers in one step. Success goes home marked as coming from
            // registration; an email that is verified but not registered is routed through
            // OnRegistrationError.
            VerifyEmailAndRegisterViewModel verifyEmailViewModel = new VerifyEmailAndRegisterViewModel(this, email, null);
            this.Register(verifyEmailViewModel);
            verifyEmailViewModel.VerifyAndRegister(OpenHome, OpenAddOrganizationScreen, OnRegistrationError, true);
        }

        private void OpenHome()
        {
            OpenHomeActivity(true);
        }

        private void OpenAddOrganizationScreen(Shared.Model.VerifiedEmail verifiedEmail)
        {
            // The verified email is not used; it becomes a VerifiedButNotRegistered result, and
            // HandleRegistrationResult picks the next screen from that result.
            OnRegistrationError(RegistrationResult.VerifiedButNotRegistered);
        }

        private void OnRegistrationError(RegistrationResult result)
        {
            // Undoes the lock set for automatic registration so the user can retry;
            // InvalidateOptionsMenu makes OnPrepareOptionsMenu recompute whether submit is
            // enabled.
            emailTextEntry.Enabled = true;            
            shouldDisableSubmitButton = false;
            InvalidateOptionsMenu();
            viewModel.HandleRegistrationResult(result, OpenHomeActivity, OpenSwitchOrganizationActivity, this.OpenPublicRegistrationActivity);
        }

        protected override void ManageOnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.registration_first_time_screen);

            var mainContainer = FindViewById<LinearLayout>(Resource.Id.contentContainer);

            emailTextEntry = FindViewById<EditText>(Resource.Id.emailEntry);
            serverEditText = FindViewById<EditText>(Resource.Id.serverEdit);

            readTermsOfUse = FindViewById<AHTextView>(Resource.Id.readTermsOfUse);
            readTermsOfUse.SetOnClickListener(
                new ThrottlingOnClickListener(OpenTermOfUseBrowser));
            readTermsOfUse.Text = strings.terms_of_use;

            tvPrivacyNotice = FindViewById<AHTextView>(Resource.Id.privacyNotice);
            tvPrivacyNotice.SetOnClickListener(
                new ThrottlingOnClickListener(OpenPrivacyNotice));
            tvPrivacyNotice.Text = strings.privacy_notice;
            
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            FindViewById<AHTextView>(Resource.Id.pleaseRegisterEmail).Text = please_register_email;
            FindViewById<AHTextView>(Resource.Id.useDetailedEmailInstruction).Text = detailed_email_instruction;

            FindViewById<AHTextView>(Resource.Id.serverEditHint).Text = strings.server_url_not_in_final;
            emailTextEntry.Hint = strings.email_hint;
            serverEditText.Hint = strings.server_url_here;
            // The server field stays hidden, yet its text, the last PSS URL used, is what
            // StartRegistration receives.
            serverEditText.Visibility = ViewStates.Gone;
            FindViewById(Resource.Id.serverEditHint).Visibility = ViewStates.Gone;
            serverEditText.Text = viewModel.LastPssUrlUsed;
            emailTextEntry.Text = viewModel.EmailIdInAppConfig;

            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, strings.registration, false);
            // Registration starts automatically only when app config holds both an org code and a
            // GUID and the network is up. In that case the email field and submit are locked and
            // the config email is submitted. The editor listener and viewModel.OnCreate are set up
            // only in the else branch, so with config but no network neither happens and only the
            // submit menu remains.
            if (!string.IsNullOrEmpty(viewModel.OrgCodeInAppConfig) && !string.IsNullOrEmpty(viewModel.OrgGUIDInAppConfig))
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    emailTextEntry.Enabled = false;
                    shouldDisableSubmitButton = true;
                    InvalidateOptionsMenu();
                    OnStartRegistration(emailTextEntry);
                }
            }
            else
            {
                emailTextEntry.SetOnEditorActionListener(new ThrottlingOnClickEditListener(OnStartRegistration));
                viewModel.OnCreate();
            }                  

            // Each text change recomputes the enabled state of submit, for example enabling it
            // once the field stops being empty.
            emailTextEntry.AfterTextChanged += (sender, e) =>
            {
                InvalidateOptionsMenu();
            };

        }

        protected override void OnResume()
        {
            base.OnResume();

            // When the upgrade flag is off, shows a dialog whose only button closes every activity
            // in the task through FinishAffinity.
            if (!Settings.Instance.UpgradeToNewRegistrationFlow)
            {
                AHInfoDialogFragment.newInstance(false)
               .ShowOneButtonDialog(this, errors.cannot_connect_title, errors.cannot_connect_message + " [222623]", strings.close, () =>
               {
                   FinishAffinity();
               }, null);
                return;
            }
        }

        /// <summary>
        /// Text that is not a valid email after trimming is tried as an environment key. If it
        /// matches, the URL goes into the server field, the entry is cleared and no registration
        /// starts. The cleared entry also leaves submit disabled. A valid email, or text with no
        /// matching environment, is registered using the untrimmed text.
        /// </summary>
        private void OnStartRegistration(TextView tv)
        {
            if (!viewModel.VerifyEmail(tv.Text.Trim()))
            {
               string url = Settings.Instance.GetPSSEnvironment(tv.Text.Trim());
                if (!string.IsNullOrEmpty(url))
                {
                    serverEditText.Text = url;
                    tv.Text = string.Empty;
                    return;
                }
            }

            viewModel.StartRegistration(tv.Text, serverEditText.Text);
        }

        private void SetEmail(string email)
        {
            emailTextEntry.Text = email;
        }

        public void OpenVerifyEmailScreen(string email)
        {
            var intent = new Intent(this, typeof(VerifyEmailActivity));
            intent.PutExtra(VerifyEmailActivity.ExtraEmail, email);
            // The outcome comes back through OnActivityResult under RegistrationRequestCode.
            this.StartActivityForResult(intent, RegistrationRequestCode);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != RegistrationRequestCode) return;

            RegistrationResult result = RegistrationResultConverter.FromIntent(data);
            // This static flag reports that the user backed out of email verification. The
            // keyboard is reopened on the email field, and the flag is reset so this happens only
            // once.
            if (VerifyEmailActivity.isBackPressed)
            {
                UtilsHelper.ShowKeyboard(this, emailTextEntry);
                VerifyEmailActivity.isBackPressed = false;
            }
            viewModel.HandleRegistrationResult(result, OpenHomeActivity, OpenSwitchOrganizationActivity, this.OpenPublicRegistrationActivity);
        }
        
        public void OpenHomeActivity(bool isComingFromRegistration)
        {          
            var intent = new Intent(this, typeof(HomeActivity));
            // This extra carries whether home is opened straight after registration.
            intent.PutExtra("com.garvarel.panic.IS_COMING_FROM_REGISTRATION", isComingFromRegistration);
            StartActivity(intent);
            // Finishing keeps the registration screen out of the back stack; the other two
            // navigation methods below do the same.
            Finish();
        }

        public void OpenSwitchOrganizationActivity()
        {
            var intent = new Intent(this, typeof(SwitchOrganizationActivity));
            StartActivity(intent);
            this.Finish();
        }

        private void OpenPublicRegistrationActivity()
        {
            var intent = new Intent(this, typeof(PublicRegistrationActivity));
            this.StartActivity(intent);
            this.Finish();
        }

        private void OpenTermOfUseBrowser()
        {
            string url = viewModel.TermsOfServiceURL;
            // Both links resolve IExternalAppServices from the DI container to open their URL.
            DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(this, url);
        }

        private void OpenPrivacyNotice()
        {
           string url = viewModel.PrivacyNoticeURL;
           DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(this, url);
        }
        
        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }
        protected override void ManageThemeChange() { }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.firsttimeregistration_activity_option_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Assumes submit is the first item of the inflated menu and that it has an icon.
            submitButton = menu.GetItem(0);

            // An empty email or the one-shot flag disables submit and consumes the flag. The icon
            // is dimmed to alpha 77 of 255 when disabled and restored to 255 when enabled.
            if (string.IsNullOrEmpty(emailTextEntry.Text) || shouldDisableSubmitButton)
            {
                shouldDisableSubmitButton = false;
                submitButton.SetEnabled(false);
                submitButton.Icon.Alpha = 77;
            }
            else
            {
                submitButton.SetEnabled(true);
                submitButton.Icon.Alpha = 255;
            }
            return base.OnPrepareOptionsMenu(menu);

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Hides the keyboard for any menu item, including the up button.
            UtilsHelper.HideKeyboard(this, CurrentFocus);            
            if (item.ItemId == Resource.Id.submitButton)
            {
                OnStartRegistration(emailTextEntry);
            }
            return base.OnOptionsItemSelected(item);
        }
    }


}
