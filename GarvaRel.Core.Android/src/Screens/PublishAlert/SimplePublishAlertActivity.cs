/*
 * Shows a single-screen publish form for one scenario. The scenario id and name from the intent
 * extras, plus the organization connection, seed SimplePublishAlertViewModel. It fetches the
 * scenario and calls ScenarioFinishedLoading to fill the title, the message, a read-only response
 * list and an optional additional-info link. Text watchers cap both fields at the view model's
 * limits and report through its error handler. Publishing goes from the send menu item through a
 * confirmation dialog to the view model, which leaves through OpenHomeScreen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using GarvaRel.Shared.ViewModel.PublishAlert;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.PublishAlert
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.StateHidden)]

    public class SimplePublishAlertActivity : BaseActivity
    {
        /// <summary>
        /// nameof on the qualified member yields just "ScenarioIdExtra", the same key value as
        /// PublishAlertActivity's constant.
        /// </summary>
        public const string ScenarioIdExtra = nameof(SimplePublishAlertActivity.ScenarioIdExtra);
        public const string ScenarioNameExtra = nameof(SimplePublishAlertActivity.ScenarioNameExtra);
        AHEditText titleEt, messageEt;
        ViewGroup responsesContainer;
        AHTextView titleLbl, messageLbl, responseLbl;
        AHTextView networkWarning;
        SimplePublishAlertViewModel viewModel;

        protected override async void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_simple_scenario_detail);

            // The view model is created right after the layout so that the watchers, labels and
            // title below can read it. It receives ScenarioFinishedLoading and OpenHomeScreen as
            // its callbacks.
            viewModel = new SimplePublishAlertViewModel(Intent.GetStringExtra(SimplePublishAlertActivity.ScenarioIdExtra), Intent.GetStringExtra(SimplePublishAlertActivity.ScenarioNameExtra), OrganizationConnection.Instance, ScenarioFinishedLoading, OpenHomeScreen);

            this.Register(viewModel);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            titleEt = FindViewById<AHEditText>(Resource.Id.titleEdit);
            // Each watcher gets its field's maximum length and the error it reports: the
            // short-text error for the title and the long-text error for the message.
            titleEt.AddTextChangedListener(new AHTextWatcher(viewModel.TitleMaxLength, viewModel.ErrorHandler, Shared.ErrorManagement.Error.InfraShortTextMaximumLength));
            titleEt.Hint = Res.strings.please_enter_3;
            messageEt = FindViewById<AHEditText>(Resource.Id.messageEdit);
            messageEt.AddTextChangedListener(new AHTextWatcher(viewModel.MessageMaxLength, viewModel.ErrorHandler,
                Shared.ErrorManagement.Error.InfraLongTextMaximumLength));
            responsesContainer = FindViewById<ViewGroup>(Resource.Id.detailsContainer);
            responsesContainer.Visibility = ViewStates.Visible;
            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, viewModel.ActionBarTitle, true, false);

            SetLabels();
            SetActionListeners();
            // Awaited last, so ScenarioFinishedLoading runs only after every field and label has
            // been looked up.
            await viewModel.FetchScenario();
        }

        private void OpenHomeScreen()
        {
            // Adapts the base overload to the parameterless callback the view model expects.
            OpenHomeScreen(false);
        }

        private void SetActionListeners()
        {
            // Fires when focus is gained or lost on either field.
            titleEt.FocusChange += (sender, e) => HideKeyboard((View)sender);
            messageEt.FocusChange += (sender, e) => HideKeyboard((View) sender);

        }

        private void HideKeyboard(View view)
        {
            // The keyboard is hidden only when neither field holds focus at the time of the event.
            if (!titleEt.IsFocused && !messageEt.IsFocused)
            {
                UtilsHelper.HideKeyboard(this, view);
            }
        }
        
        private void SetLabels()
        {
            titleLbl = FindViewById<AHTextView>(Resource.Id.titleLabel);
            titleLbl.Text = viewModel.TitleLabel;
            messageLbl = FindViewById<AHTextView>(Resource.Id.messageLabel);
            messageLbl.Text = viewModel.MessageLabel;
            responseLbl = FindViewById<AHTextView>(Resource.Id.responseOptionsLabel);
            responseLbl.Text = viewModel.ResponseOptionsLabel;
        }

        private void FillResponses()
        {
            // Without responses, both the label and the container are removed from the layout.
            if (!viewModel.HasResponses)
            {
                responseLbl.Visibility = ViewStates.Gone;
                responsesContainer.Visibility = ViewStates.Gone;
                return;
            }

            // A divider goes only between rows. For 3 responses the order is row, divider, row,
            // divider, row.
            for (int i = 0; i < viewModel.ResponseList.Count; i++)
            {
                string responseName = viewModel.ResponseList[i].ResponseText;
                View divider = LayoutInflater.Inflate(Resource.Layout.divider, responsesContainer, false);
                View scenarioSection = LayoutInflater.Inflate(Resource.Layout.view_scenario_section, responsesContainer, false);
                var text = scenarioSection.FindViewById<AHTextView>(Resource.Id.sectionRowText);
                var editImage = scenarioSection.FindViewById<ImageView>(Resource.Id.editButton);

                editImage.Visibility = ViewStates.Gone;
                // SetPadding takes pixels, so the spacing varies with screen density.
                text.SetPadding(0, 10, 0, 10);

                if (text != null && divider != null)
                {
                    text.Text = responseName;
                    responsesContainer.AddView(scenarioSection);
                    if (i < viewModel.ResponseList.Count - 1)
                    {
                        responsesContainer.AddView(divider);
                    }
                }
            }
        }

        /// <summary>
        /// The link is shown only when the view model has a URL. Tapping it opens the URL in the
        /// external browser.
        /// </summary>
        private void AdditionalInformation()
        {
            var additionalInfo = FindViewById<AHTextView>(Resource.Id.additionalInfo);
            if (!viewModel.HasUrl)
            {
                additionalInfo.Visibility = ViewStates.Gone;
            }

            else
            {
                additionalInfo.Visibility = ViewStates.Visible;
                additionalInfo.Text = viewModel.AdditionalInfo;
                additionalInfo.SetOnClickListener(new ThrottlingOnClickListener(OpenAddidionalInfoBrowser));
            }
        }

        /// <summary>
        /// Runs once the fetch completes and fills the form, then the responses, then the link.
        /// </summary>
        private void ScenarioFinishedLoading()
        {
            titleEt.Text = viewModel.Title;
            messageEt.Text = viewModel.Message;
            FillResponses();
            AdditionalInformation();
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// Inflates the report menu, whose send item triggers publishing.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.activity_report_option_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Retitles the first menu item each time the menu is prepared.
            menu.GetItem(0).SetTitle(Res.strings.publish);
            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Only the send item is handled here, and the base result is still returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.sendButton)
            {
                UtilsHelper.HideKeyboard(this, CurrentFocus);
                PublishAlert();
            }

            return base.OnOptionsItemSelected(item);
        }

        private void PublishAlert()
        {
            ConfirmationDialog();
        }

        /// <summary>
        /// The local viewModel hides the field here. PublishAlertCall still uses the activity's
        /// view model.
        /// </summary>
        private void ConfirmationDialog()
        {
            AHInfoDialogFragment fragment = AHInfoDialogFragment.newInstance(true);
            TwoButtonDialogViewModel viewModel = new PublishAlertConfirmationDialogViewModel(Res.strings.publish_confirmation_message);
            viewModel.RightButtonAction = PublishAlertCall;
            fragment.ShowTwoButtonDialog(this, viewModel);
        }

        private async void PublishAlertCall()
        {
            // The fields are read when the dialog is confirmed, so any edits made before
            // confirming are included.
            await viewModel.PublishAlert(titleEt.Text, messageEt.Text);
        }

        private void OpenAddidionalInfoBrowser()
        {
            var url = viewModel.AdditionalInfo;
            if (!url.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) && !url.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                url = $"http://{url}";
            }
            // The URL is opened through the external app service resolved from the container.
            DiContainer.Default.Resolve<Shared.Interface.IExternalAppServices>().OpenUrl(this, url);
        }

        protected override void ManageThemeChange()
        {
        }

    }
}
