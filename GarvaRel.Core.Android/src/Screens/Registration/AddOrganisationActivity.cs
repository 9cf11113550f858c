/*
 * Lets the user enter an organisation code and registers to that organisation through
 * OrganizationRegistrationViewModel. The verified email id and the disconnect mode arrive as
 * intent extras and are passed on to the view model. The view model answers through three
 * callbacks. Each callback returns Result.Ok with a RegistrationResult packed into the intent by
 * RegistrationResultConverter, then closes the activity. Callers therefore tell the outcomes apart
 * by the converted result, not by the result code.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.Registration;
using RegistrationResult = GarvaRel.Shared.Registration.RegistrationResult;
using Res;
using static Shared.Utils.ResourceManager;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
namespace GarvaRel.Core.Android.Source.Screens.Registration
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
              WindowSoftInputMode = SoftInput.StateVisible)]
    public class AddOrganisationActivity : BaseActivity
    {
        public static readonly string ExtraVerifiedEmailId = "EXTRA_VERIFIED_EMAIL_ID";
        public static readonly string ExtraShouldDisconnect = "EXTRA_SHOULD_DISCONNECT";
        private AHEditText orgEditText;
        OrganizationRegistrationViewModel viewModel;
        AHTextView networkWarning;
        private Toolbar toolbar;
        /// <summary>
        /// Defaults to 0 when the extra is missing and is passed unchanged to viewModel.Register.
        /// </summary>
        private int disconnectBeforeConnect = 0;// One of ConnectivityManager.TYPE* - indicates if device should be disconnected from given PSS

        protected override void ManageOnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_add_organization);
            // 0 when the caller supplied no email id extra.
            int verifiedEmailId = Intent.GetIntExtra(ExtraVerifiedEmailId, 0);
            disconnectBeforeConnect = Intent.HasExtra(ExtraShouldDisconnect) ? Intent.GetIntExtra(ExtraShouldDisconnect, 0) : 0;

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);

            // Set strings
            FindViewById<TextView>(Resource.Id.enterOrg).Text = strings.enter_organization;
            // This text comes from the statically imported ResourceManager, not from strings.
            FindViewById<TextView>(Resource.Id.detailedInstructionOrgCode).Text = where_to_find_organization_code;
            orgEditText = FindViewById<AHEditText>(Resource.Id.codeEdit);
            var contentContainer = FindViewById<LinearLayout>(Resource.Id.contentContainer);
            // An editor action on the code field, such as the keyboard's done key, starts
            // registration through the throttling listener.
            orgEditText.SetOnEditorActionListener(new ThrottlingOnClickEditListener(OnRegisterToOrg));

            // Built after the extras are read because it needs verifiedEmailId; the three
            // callbacks map to finished, cancelled and subscribed-to-public-alerts.
            viewModel = new OrganizationRegistrationViewModel(this, verifiedEmailId, RegistrationFinished, OnCancelSwitch, OnSubscribedToPublicAlerts);

            this.Register(viewModel);

            // Prefills the field with the view model's default token, which the user can edit
            // before submitting.
            orgEditText.Text = viewModel.DefaultOrgToken;
            orgEditText.Hint = strings.add_org_text_placeholder;
            orgEditText.InputType = InputTypes.TextFlagNoSuggestions;

            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, strings.add_organization);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public void OnRegisterToOrg(TextView tv)
        {
            RegisterToOrg(tv.Text);
        }

        /// <summary>
        /// Sends the typed code together with the disconnect mode taken from the intent.
        /// </summary>
        private async void RegisterToOrg(string organizationCode)
        {
            await viewModel.Register(organizationCode, disconnectBeforeConnect);
        }

        private  void OnRegistrationInterrupted(RegistrationResult result)
        {
            // Follows the same pattern as the callbacks below: any given result is returned as
            // Result.Ok and the activity closes.
            Intent data = RegistrationResultConverter.ToIntent(result);
            SetResult(Result.Ok, data);
            Finish();            
        }

        public async void RegistrationFinished()
        {
            // Waits for the connecting dialog to complete before setting the result and closing.
            await viewModel.ShowConnectingToOrgDialog();
            Intent data = RegistrationResultConverter.ToIntent(RegistrationResult.Finished);
            SetResult(Result.Ok, data);
            Finish();         
        }

        private void OnCancelSwitch()
        {
            Intent data = RegistrationResultConverter.ToIntent(RegistrationResult.Cancelled);
            SetResult(Result.Ok, data);
            Finish();
        }

        void OnSubscribedToPublicAlerts()
        {
            Intent data = RegistrationResultConverter.ToIntent(RegistrationResult.Subscribe);
            SetResult(Result.Ok, data);
            Finish();
        }

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            // The shared handler updates the networkWarning view as connectivity changes.
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }
        protected override void ManageThemeChange() { }
    }
}
