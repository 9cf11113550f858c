/*
 * Shows an operator login screen where only the password is typed, since the username label is
 * filled from the view model. When the keyboard's editor action fires on the password field, the
 * text is handed to OperatorLoginViewModel. The view model was given OpenScenariosList at
 * construction and uses it as its callback to move on. That callback opens the scenario list and
 * closes this screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.ViewModel.PublishAlert;
using static Android.Views.Window;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    /// <summary>
    /// The activity handles the listed configuration changes itself, so rotation does not recreate
    /// it and lose the typed password. StateVisible raises the keyboard on entry.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.StateVisible)]
    public class OperatorLoginActivity : BaseActivity
    {
        AHEditText passwordET;
        OperatorLoginViewModel viewModel;
        AHTextView networkWarning;
        Toolbar toolbar;

        
        protected override void ManageOnCreate(Bundle bundle)
        {
            // The view model is built first because Register and the username label below both use
            // it.
            viewModel = new OperatorLoginViewModel(OpenScenariosList);

            /*
             * Enable Error Overlay
             */
            this.Register(viewModel);
            this.SetContentView(Resource.Layout.activity_publisher_login);
            FindViewById<LinearLayout>(Resource.Id.contentContainer);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            FindViewById<TextView>(Resource.Id.operator_user_name).Text = Res.strings.operator_username;
            FindViewById<TextView>(Resource.Id.operator_password).Text = Res.strings.operator_password;
            passwordET = FindViewById<AHEditText>(Resource.Id.passwordEdit);
            passwordET.Hint = Res.strings.operator_password_hint;
            // The editor action, such as Done on the soft keyboard, goes through the throttling
            // wrapper to OnPasswordEntered.
            passwordET.SetOnEditorActionListener(new ThrottlingOnClickEditListener(OnPasswordEntered));
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, Res.strings.login_publish, true);
            FindViewById<TextView>(Resource.Id.usernameText).Text = viewModel.OperatorUserName;
        }


        /// <summary>
        /// The toolbar Up arrow acts like Back. The base result is still returned.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        private void OnPasswordEntered(TextView v)
        {
            // The text is read from the field at the moment of the action, not from the TextView
            // argument.
            viewModel.PasswordEntered(passwordET.Text);
        }

        /// <summary>
        /// Stops the spinner before leaving. Finish removes login from the task, so Back from the
        /// list does not return here.
        /// </summary>
        private void OpenScenariosList()
        {
            StopLoadingSpinner();
            var intent = new Intent(this, typeof(ScenariosListActivity));
            StartActivity(intent);
            Finish();
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
