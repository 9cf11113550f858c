/*
 * Shows one organization's details inside a pull-to-refresh layout and lets the user connect,
 * disconnect, delete, make it primary, and toggle location sharing, silent-ping and biometric
 * settings. Construction creates and registers the OrganizationInfoViewViewModel, inflates the
 * layout, looks up the child views, sets their texts and wires the button listeners. RefreshView
 * then loads an organization into the view model, and UpdateViews copies the view model's values
 * onto the widgets and decides which sections are visible. Switch changes come back through
 * OnCheckedChanged, which branches on the view id and calls async view-model methods. Those
 * methods receive callbacks from this class that either write a switch state back or trigger
 * another RefreshView on the UI thread.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.SwipeRefreshLayout.Widget;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.FileManager;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using GarvaRel.Shared.ViewModel.Registration;
using MarshmallowPermission;
using Shared.Utils;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// The view acts as the checked-change listener for the silent-ping, biometric and
    /// primary-organization switches, and OnCheckedChanged tells them apart by view id. The
    /// geo-info switch instead uses its CheckedChange event.
    /// </summary>
    public class OrganizationDetailsView : SwipeRefreshLayout, IView, CompoundButton.IOnCheckedChangeListener
    {
        private AHButton connectButton;
        private AHButton disconnectButton;
        private AHButton deleteButton;
        private AHTextView organizationTitleText;
        private AHTextView systemNameText;
        private AHTextView dateText;
        private LinearLayout primaryOrgToggleLL;
        private AHTextView primaryOrgToggleText;
        private Switch primaryOrgToggle;
        private AHTextView youAreConnectedUsingHeader;
        private AHTextView biometricAuthenticationHeader;
        private AHTextView biometricAuthenticationEnableText;
        private Switch biometricAuthenticationSwitch;
        private LinearLayout biometricContainer;
        private AHTextView availableFeaturesHeader;
        private AHTextView emailText;
        private AHTextView emailEntry;
        private AHTextView userNameText;
        private AHTextView userNameEntry;
        /// <summary>
        /// Feature rows are inflated into this container by PopulateFeatures, which clears it and
        /// rebuilds it on every UpdateViews call.
        /// </summary>
        private ViewGroup FetauresContainer;
        private ImageView organizationLogo;
        /// <summary>
        /// Holds the screen name last passed to RefreshView. When it equals "infoActivityScreen",
        /// UpdateViews makes all four switches read-only.
        /// </summary>
        private string ScreenInfoFrm = "";
        private AHTextView switchHeaderText;
        private AHTextView locationheaderDetailsText;
        private Switch onOffGeoInfoSwitchButton;
        private LinearLayout switchContainer;
        private LinearLayout locationSwitchContainer;
        OrganizationInfoViewViewModel viewModel;
        SwipeRefreshLayout contentView;
        ScrollView scrollView;
        LinearLayout silentPingSwitchContainer;
        AHTextView locSilentPingText;
        Switch locSilentPingSwitchButton;
        private View locationToggleLayoutDivider;
        /// <summary>
        /// Becomes true while ShowPermissionDisableDialogAsync is waiting on the
        /// background-location permission request. While it is true, SetupConnectionButtons leaves
        /// the silent-ping switch untouched, so a refresh does not overwrite the pending choice.
        /// SilentSwitchHandling clears it, and a denied permission clears it too.
        /// </summary>
        private bool SwitchChanged = false;
        /// <summary>
        /// Starts false and becomes true after the first RefreshView that computes
        /// primaryOrgToggleVisibility.
        /// </summary>
        private bool isFirstTimeScreenLoading;
        /// <summary>
        /// Cached result for the primary-organization row. It is recomputed only on the first load
        /// or when the view is refreshed from "infoActivityScreen".
        /// </summary>
        private bool primaryOrgToggleVisibility;

        /// <summary>
        /// Invoked only after DisconnectPressed reports success. If nothing has been assigned,
        /// nothing happens.
        /// </summary>
        public Action NavigateToNextActivity { get; set; }

        public OrganizationDetailsView(Context context) : base(context)
        {
            Init();
        }

        public OrganizationDetailsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        /// <summary>
        /// This must run after the layout is inflated into this view, which is why Init calls it
        /// after Inflate. Before that, FindViewById finds none of these ids.
        /// </summary>
        private void InitializeViews()
        {
            contentView = FindViewById<SwipeRefreshLayout>(Resource.Id.contentView);
            scrollView = FindViewById<ScrollView>(Resource.Id.scrollView);
            connectButton = FindViewById<AHButton>(Resource.Id.connectButton);
            disconnectButton = FindViewById<AHButton>(Resource.Id.disconnectButton);
            deleteButton = FindViewById<AHButton>(Resource.Id.deleteButton);
            organizationTitleText = FindViewById<AHTextView>(Resource.Id.organizationTitleText);
            systemNameText = FindViewById<AHTextView>(Resource.Id.systemNameText);
            dateText = FindViewById<AHTextView>(Resource.Id.dateText);
            primaryOrgToggleLL = FindViewById<LinearLayout>(Resource.Id.primaryOrgToggleLL);
            primaryOrgToggleText = FindViewById<AHTextView>(Resource.Id.primaryOrgToggleText);
            primaryOrgToggle = FindViewById<Switch>(Resource.Id.primaryOrgToggle);
            youAreConnectedUsingHeader = FindViewById<AHTextView>(Resource.Id.youAreConnectedUsingHeader);
            availableFeaturesHeader = FindViewById<AHTextView>(Resource.Id.availableFeaturesHeader);
            organizationLogo = FindViewById<ImageView>(Resource.Id.organizationImage);
            emailText = FindViewById<AHTextView>(Resource.Id.emailText);
            emailEntry = FindViewById<AHTextView>(Resource.Id.emailEntry);
            // Clears only the left padding and keeps the top, right and bottom values, so the
            // entry text lines up with its label.
            emailEntry.SetPadding(0, emailEntry.PaddingTop, emailEntry.PaddingRight, emailEntry.PaddingBottom);

            userNameText = FindViewById<AHTextView>(Resource.Id.userNameText);
            userNameEntry = FindViewById<AHTextView>(Resource.Id.userNameEntry);
            userNameEntry.SetPadding(0, userNameEntry.PaddingTop, userNameEntry.PaddingRight, userNameEntry.PaddingBottom);
            // The username row is always hidden, even though InitializeStrings still fills in its
            // texts.
            FindViewById<LinearLayout>(Resource.Id.userNameLayout).Visibility = ViewStates.Gone;

            FetauresContainer = FindViewById<ViewGroup>(Resource.Id.featuresContainer);
            switchContainer = FindViewById<LinearLayout>(Resource.Id.switchContainer);
            locationSwitchContainer = FindViewById<LinearLayout>(Resource.Id.location_toggle_layout);
            switchHeaderText = FindViewById<AHTextView>(Resource.Id.switchHeader);
            locationheaderDetailsText = FindViewById<AHTextView>(Resource.Id.locationheaderDetails);
            onOffGeoInfoSwitchButton = FindViewById<Switch>(Resource.Id.togglebutton);
            locationToggleLayoutDivider = FindViewById<View>(Resource.Id.location_toggle_layout_divider);
            silentPingSwitchContainer = FindViewById<LinearLayout>(Resource.Id.silent_ping_toggle_layout);
            locSilentPingText = FindViewById<AHTextView>(Resource.Id.geo_targeted_enable_title);
            locSilentPingSwitchButton = FindViewById<Switch>(Resource.Id.geo_targeted_enable_switch);
            biometricContainer = FindViewById<LinearLayout>(Resource.Id.biometricContainer);
            biometricAuthenticationHeader = FindViewById<AHTextView>(Resource.Id.biometricAuthenticationHeader);
            biometricAuthenticationEnableText = FindViewById<AHTextView>(Resource.Id.biometric_authentication_title);
            biometricAuthenticationSwitch = FindViewById<Switch>(Resource.Id.biometric_auth_toggle_button);
        }

        /// <summary>
        /// Lets the SwipeRefreshLayout base know whether the inner scroll view can still scroll up.
        /// When it can, a downward drag scrolls the content instead of starting a refresh. If
        /// scrollView has not been found yet, the method returns false.
        /// </summary>
        public override bool CanChildScrollUp()
        {
            return scrollView != null && scrollView.CanScrollVertically(-1);
        }

        private void InitializeStrings()
        {
            connectButton.Text = Res.strings.connect;
            disconnectButton.Text = Res.strings.disconnect;
            emailText.Text = Res.strings.email;
            // This is placeholder text. UpdateViews replaces it with the organization's verified
            // email.
            emailEntry.Text = Res.strings.email;
            userNameText.Text = Res.strings.operator_username_robo;
            userNameEntry.Text = Res.strings.operator_username_robo;
            deleteButton.Text = Res.strings.delete;
            youAreConnectedUsingHeader.Text = Res.strings.you_are_connected_using_header;
            availableFeaturesHeader.Text = Res.strings.available_features_header;
            switchHeaderText.Text = ResourceManager.user_preference_title;
            locationheaderDetailsText.Text = Res.strings.user_preference_message;
            locSilentPingText.Text = Res.strings.geo_targeted_enable_receipt;
            biometricAuthenticationHeader.Text = Res.strings.biometric_authentication;
            biometricAuthenticationEnableText.Text = Res.strings.enable_biometric_authentication;
            primaryOrgToggleText.Text = Res.strings.make_primary_organization;
        }
        /// <summary>
        /// The order of steps matters here. CancelAction must point at
        /// OpenSelectOrganizationActivity before the view model needs it, and the views must exist
        /// before strings and click listeners are applied to them.
        /// </summary>
        private void Init()
        {
            viewModel = new OrganizationInfoViewViewModel(Context);
            this.Register(viewModel);
            viewModel.CancelAction = OpenSelectOrganizationActivity;
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_organization_details, this);
            InitializeViews();
            InitializeStrings();

            disconnectButton.SetOnClickListener(
                new ThrottlingOnClickListener(() => ShowDisconnectDialog()));
            connectButton.SetOnClickListener(
                new ThrottlingOnClickListener(() => ConnectPressed()));
            deleteButton.SetOnClickListener(
                new ThrottlingOnClickListener(() => ShowDeleteDialog()));

            // Disables the pull gesture on the inner contentView layout. The emailEntry field is
            // also made non-editable and non-focusable because it only displays a value.
            contentView.Enabled = false;
            emailEntry.Enabled = false;
            emailEntry.Focusable = false;
            VerticalScrollBarEnabled = false;
        }

        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }

        public object ContextObject => Context;

        /// <summary>
        /// The org argument is not used. The refresh is handed to the view model with the finish
        /// callback and null as the second argument.
        /// </summary>
        public void StartRefresh(Organization org, Action onRefreshFinished)
        {
            viewModel.StartRefresh(onRefreshFinished, null);
        }

        /// <summary>
        /// Nothing is loaded while a security dialog is showing or when org is null. Otherwise the
        /// method loads the organization, remembers which screen asked for the refresh and redraws
        /// the view.
        /// </summary>
        public void RefreshView(Organization org, string ScreenName)
        {
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            if(org == null)
            {
                Logger.Verbose($"@@@ OrganizationDetailView : Organization is null @@@");
                return;
            }
            Logger.Verbose($"@@@ OrganizationDetailView : RefreshView @@@" + org.Code);
            viewModel.LoadDataForOrganization(org);
            ScreenInfoFrm = ScreenName;
            // Example: on the first call isFirstTimeScreenLoading is false, so the row visibility
            // is computed. A later call from "DetailsActivity" skips this block and keeps the
            // earlier value, while a call from "infoActivityScreen" always recomputes it.
            if(!isFirstTimeScreenLoading || (ScreenInfoFrm!=null && ScreenInfoFrm.Equals("infoActivityScreen")))
            {
                isFirstTimeScreenLoading = true;
                // Example: a connected, non-primary organization gives a visible toggle. A primary
                // organization, or one that is not connected, hides it.
                primaryOrgToggleVisibility = viewModel.IsThisOrgConnected ? !viewModel.IsPrimaryOrganization : false;
                
            }
            UpdateViews();

        }
        /// <summary>
        /// This method is async void, so callers cannot wait for it. Everything after the await on
        /// ShouldShowToggleForLocationTracking is applied only once that check finishes, after the
        /// call has already returned.
        /// </summary>
        public async void UpdateViews()
        {
            Logger.Verbose($"@@@ OrganizationDetailView : UpdateViews @@@");
            SetupConnectionButtons();
            PopulateFeatures();
            systemNameText.Text = viewModel.ConnectedText;
            organizationTitleText.Text = viewModel.OrgName;
            SetupLogo();
            dateText.Text = viewModel.OrgConnectedTime;
            emailEntry.Text = viewModel.OrgVerifiedEmail;

            var isLocationTrackingDiabled = await LocationTrackingViewModel.Instance.ShouldShowToggleForLocationTracking(viewModel.organization);

            // The non-short-circuit `|` evaluates both sides. The header shows when location is
            // sent with responses and the user has a choice, or when the silent-ping row is shown.
            switchHeaderText.Visibility = (viewModel.OrgShouldSendLocationWithResponse && viewModel.organization.UserChoice) | isLocationTrackingDiabled
                ? ViewStates.Visible : ViewStates.Gone;

            switchContainer.Visibility = (viewModel.OrgShouldSendLocationWithResponse && viewModel.organization.UserChoice) | isLocationTrackingDiabled
                ? ViewStates.Visible : ViewStates.Gone;

            // Example: if OrgShouldSendLocationWithResponse is true, UserChoice is false and
            // isLocationTrackingDiabled is true, then the header and container are shown, this row
            // is hidden, the divider is hidden and the silent-ping row is shown.
            locationSwitchContainer.Visibility = viewModel.OrgShouldSendLocationWithResponse && viewModel.organization.UserChoice
                ? ViewStates.Visible : ViewStates.Gone;

            // The divider appears only when both the location row and the silent-ping row are
            // visible, so it always sits between two rows.
            locationToggleLayoutDivider.Visibility = viewModel.OrgShouldSendLocationWithResponse && 
                viewModel.organization.UserChoice && isLocationTrackingDiabled ?
                ViewStates.Visible : ViewStates.Gone;

            silentPingSwitchContainer.Visibility = isLocationTrackingDiabled ? ViewStates.Visible : ViewStates.Gone;
            primaryOrgToggleLL.Visibility = primaryOrgToggleVisibility ? ViewStates.Visible : ViewStates.Gone;
          
            // When opened from the info screen, all four switches show their state but cannot be
            // changed.
            if (ScreenInfoFrm!=null && ScreenInfoFrm.Equals("infoActivityScreen"))
            {
                onOffGeoInfoSwitchButton.Clickable = false;
                onOffGeoInfoSwitchButton.Enabled = false;
                locSilentPingSwitchButton.Clickable = false;
                locSilentPingSwitchButton.Enabled = false;
                biometricAuthenticationSwitch.Clickable = false;
                biometricAuthenticationSwitch.Enabled = false;
                primaryOrgToggle.Clickable = false;
                primaryOrgToggle.Enabled = false;
            }
            else
            {
                biometricAuthenticationSwitch.Clickable = true;
                biometricAuthenticationSwitch.Enabled = true;
                onOffGeoInfoSwitchButton.Clickable = true;
                onOffGeoInfoSwitchButton.Enabled = true;
                // The handler is removed before it is added, so only one is attached however many
                // times UpdateViews runs.
                onOffGeoInfoSwitchButton.CheckedChange -= OnGeoInfoCheckedChange;
                onOffGeoInfoSwitchButton.CheckedChange += OnGeoInfoCheckedChange;
                // When an administrator enforces location tracking, the silent-ping switch is
                // locked at whatever value SetupConnectionButtons gave it.
                if (LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced)
                {
                    locSilentPingSwitchButton.Clickable = false;
                    locSilentPingSwitchButton.Enabled = false;
                }
                else
                {
                    locSilentPingSwitchButton.Clickable = true;
                    locSilentPingSwitchButton.Enabled = true;
                }
                // A primary organization's switch stays checked and locked. OnCheckedChanged only
                // acts when the switch is checked, so unchecking would have no effect anyway.
                primaryOrgToggle.Clickable = !viewModel.IsPrimaryOrganization;
                primaryOrgToggle.Enabled = !viewModel.IsPrimaryOrganization;
            }

            Logger.Verbose($"@@@ OrganizationDetailView : View loaded @@@");
            // Section visibility comes from an async view-model check, so the biometric section
            // may appear after the rest of the view.
            SetUpBiometricViews();
        }

        /// <summary>
        /// Saves the user's location-sharing preference each time the geo-info switch changes
        /// state. The view model does the storing.
        /// </summary>
        private async void OnGeoInfoCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            await viewModel.MarkUserPreferenceFlagAsync(e.IsChecked);
        }

        /// <summary>
        /// Passed to UpdatePrimaryOrgAsync. It puts the switch back to unchecked and tappable,
        /// undoing the lock that OnCheckedChanged applied before the update.
        /// </summary>
        void EnablePrimaryOrgSwitch()
        {
            primaryOrgToggle.Checked = false;
            primaryOrgToggle.Clickable = true;
            primaryOrgToggle.Enabled = true;
        }

        /// <summary>
        /// The status argument is not used. The switch is re-synced from the stored biometric
        /// setting with the listener detached, so this reset does not re-enter OnCheckedChanged.
        /// </summary>
        void HandleFirstTimeAuth(bool status)
        {
             biometricAuthenticationSwitch.SetOnCheckedChangeListener(null);
             biometricAuthenticationSwitch.Checked = viewModel.UserSettingsForBiometricAuthProperty;
             biometricAuthenticationSwitch.SetOnCheckedChangeListener(this);
        }

        private async void SetUpBiometricViews()
        {
            var show = await viewModel.IsBiometricAuthenticationSectionVisible();
            biometricAuthenticationHeader.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            biometricContainer.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }
        /// <summary>
        /// Falls back to the default drawable when the organization has no logo or when the bitmap
        /// cannot be loaded from its file.
        /// </summary>
        private void SetupLogo()
        {
            Logger.Verbose($"@@@ OrganizationDetailView : SetupLogo @@@");
            if (viewModel.OrgLogo != null)
            {
                var fileSystemHelper = DiContainer.Default.Resolve<IFileSystemAndroidHelper>();
                Bitmap logo = fileSystemHelper.GetBitmap(viewModel.OrgLogo.FullFileName);
                if (logo != null)
                {
                    organizationLogo.SetImageBitmap(logo);
                    return;
                }
            }
            organizationLogo.SetImageResource(Resource.Drawable.ic_default_org);
        }

        private void SetupConnectionButtons()
        {
            Logger.Verbose($"@@@ OrganizationDetailView : SetupConnectionButtons @@@");
            // A connected organization shows Disconnect and hides Delete as Invisible, which keeps
            // the button's space in the layout. A disconnected one shows Connect and Delete.
            if (viewModel.IsThisOrgConnected)
            {
                disconnectButton.Visibility = ViewStates.Visible;
                connectButton.Visibility = ViewStates.Gone;
                deleteButton.Visibility = ViewStates.Invisible;
            }
            else
            {
                disconnectButton.Visibility = ViewStates.Gone;
                connectButton.Visibility = ViewStates.Visible;
                deleteButton.Visibility = ViewStates.Visible;
            }

            onOffGeoInfoSwitchButton.Checked = viewModel.organization.UserLocationPreference;

            // Skipped while a permission request is pending. The listener is detached so that
            // setting the value here does not trigger a new permission or preference request.
            if (!SwitchChanged)
            {
                locSilentPingSwitchButton.SetOnCheckedChangeListener(null);
                // Only the primary organization reflects whether location tracking is running.
                // Every other organization shows the switch unchecked.
                if (viewModel.organization.Id == Settings.Instance.PrimaryOrganizationId)
                    locSilentPingSwitchButton.Checked = OrganizationConnection.Instance.PrimaryOrganization.LocationTrackingRunning;
                else
                    locSilentPingSwitchButton.Checked = false;
                locSilentPingSwitchButton.SetOnCheckedChangeListener(this);
            }

            biometricAuthenticationSwitch.SetOnCheckedChangeListener(null);
            biometricAuthenticationSwitch.Checked = viewModel.UserSettingsForBiometricAuthProperty;
            biometricAuthenticationSwitch.SetOnCheckedChangeListener(this);

            //First set the event to null then set the check otherwise it will call the in built event on refreshview
            primaryOrgToggle.SetOnCheckedChangeListener(null);
            // Setting Checked here is guarded by detaching the listener. Without that, a refresh
            // of a primary organization would look like a user tap and call UpdatePrimaryOrgAsync
            // again.
            primaryOrgToggle.Checked = viewModel.IsPrimaryOrganization;
            primaryOrgToggle.SetOnCheckedChangeListener(this);
        }
        /// <summary>
        /// Connecting is blocked with an OK dialog until collaboration setup has completed. When it
        /// is allowed, OpenHomeScreen is passed so the view model can open the home screen after
        /// connecting.
        /// </summary>
        private async void ConnectPressed()
        {
            if (viewModel.IsCollabInitCompleted)
            {
                await viewModel.Connect(OpenHomeScreen);
            }
            else
            {
                viewModel.ShowDialog("", Res.strings.collaboration_init_completed, Res.strings.OK);
            }
        }
        /// <summary>
        /// Disconnecting uses the same collaboration check, then asks for confirmation. The
        /// dialog's right button runs confirmedDisconnect.
        /// </summary>
        private void ShowDisconnectDialog()
        {
            if (viewModel.IsCollabInitCompleted)
            {
                var dialog = AHInfoDialogFragment.newInstance(true);
                var model = new DisconnectFromOrganizationDialogViewModel(viewModel.OrgName);
                model.RightButtonAction = confirmedDisconnect;
                dialog.ShowTwoButtonDialog((Context as BaseActivity), model);
            }
            else
            {
                viewModel.ShowDialog("", Res.strings.collaboration_init_completed, Res.strings.OK);
            }
        }
        private void ShowDeleteDialog()
        {
            var dialog = AHInfoDialogFragment.newInstance(true);
            var model = new DeleteOrganizationDialogViewModel();
            model.RightButtonAction = confirmedDelete;

            dialog.ShowTwoButtonDialog((Context as BaseActivity), model);
        }
        /// <summary>
        /// The hosting activity is closed only after the delete has finished, so it is not closed
        /// while the delete is still running. This assumes Context is a BaseActivity.
        /// </summary>
        private async void confirmedDelete()
        {
            var activity = Context as BaseActivity;
            await viewModel.DeleteConfirmed();
            activity.Finish();
        }
        private async void confirmedDisconnect()
        {
            if (await viewModel.DisconnectPressed())
            {
                NavigateToNextActivity?.Invoke();
            }
        }
        /// <summary>
        /// Clearing the container first keeps repeated refreshes from stacking duplicate rows.
        /// </summary>
        private void PopulateFeatures()
        {
            Logger.Verbose($"@@@ OrganizationDetailView : PopulateFeatures @@@");
            FetauresContainer.RemoveAllViews();

            var features = viewModel.OrgFeatures.OrderedList;

            for (int i = 0; i < features.Length; ++i)
            {
                var row = features[i];
                // Every row after the first gets a divider. Example: three features give row 0 no
                // divider and rows 1 and 2 a divider.
                PopulateFeatureRow(row.Item1, row.Item2, i > 0 && !(i == features.Length));
            }
        }
        /// <summary>
        /// The authentication-type row shows AuthenticationTypeText instead of Enabled/Disabled,
        /// but its color still follows the enabled flag. The row is inflated with attachToRoot
        /// false and then added, so it uses the container's layout params, and its
        /// ContentDescription joins the label and the value for screen readers.
        /// </summary>
        private void PopulateFeatureRow(string str, bool enabled, bool shouldShowDivider)
        {
            var enabledColor = new Color(ContextCompat.GetColor(Context, Resource.Color.enabled_text));
            var disabledColor = new Color(ContextCompat.GetColor(Context, Resource.Color.disabled_text));
            var rowView = LayoutInflater.From(Context).Inflate(Resource.Layout.view_feature_row, FetauresContainer, false);

            var featureText = rowView.FindViewById<TextView>(Resource.Id.featureText);
            featureText.Text = str;

            var divider = rowView.FindViewById(Resource.Id.divider);

            var enabledText = rowView.FindViewById<TextView>(Resource.Id.enabledText);
            if (!str.Equals(Res.strings.authentication_type))
                enabledText.Text = enabled ? Res.strings.enabled : Res.strings.disabled;
            else
                enabledText.Text = viewModel.AuthenticationTypeText;
            enabledText.SetTextColor(enabled ? enabledColor : disabledColor);
            rowView.ContentDescription = str + " " + enabledText.Text;
            divider.Visibility = shouldShowDivider ? ViewStates.Visible : ViewStates.Gone;

            FetauresContainer.AddView(rowView);
        }
        private void OpenHomeScreen()
        {
            var mainIntent = new Intent(Context, typeof(HomeActivity));
            // ClearTop brings an existing HomeActivity to the front and closes the activities
            // above it instead of stacking a new copy.
            mainIntent.AddFlags(ActivityFlags.ClearTop);
            Context.StartActivity(mainIntent);
        }
        /// <summary>
        /// Serves as the view model's CancelAction and opens the organization picker only when
        /// asked to with true.
        /// </summary>
        public void OpenSelectOrganizationActivity(bool shouldOpen)
        {
            if (shouldOpen)
            {
                var mainIntent = new Intent(Context, typeof(SwitchOrganizationActivity));
                mainIntent.AddFlags(ActivityFlags.ClearTop);
                Context.StartActivity(mainIntent);
            }
        }

        /// <summary>
        /// Callback shared by the silent-ping paths. It writes the final switch state and ends the
        /// pending-permission period marked by SwitchChanged.
        /// </summary>
        private void SilentSwitchHandling(bool switchstate)
        {
            locSilentPingSwitchButton.Checked = switchstate;
            SwitchChanged = false;
        }

        /// <summary>
        /// Asks for background location permission before silent ping can be turned on. While the
        /// request is pending, SwitchChanged stops refreshes from resetting the switch.
        /// </summary>
        private async void ShowPermissionDisableDialogAsync()
        {
            SwitchChanged = true;
            var baseActivity = Context as BaseActivity;
            var experianceResult = await baseActivity.GetLocationPermissionAsync(BBCustomActionType.Location, Permission.LocationBackground);
            // Records that the request has been made, whatever the user answered.
            if (!Settings.Instance.BGLocationPermissionProvided)
                Settings.Instance.BGLocationPermissionProvided = true;
            if (experianceResult != PermissionStatus.Granted)
            {
                SwitchChanged = false;
                // If the custom dialog is shown, its settings button resets the switch and opens
                // the app's settings, and its cancel path calls SilentSwitchHandling. Otherwise
                // the switch is simply turned off.
                if (baseActivity.ShouldShowCustomDialog(Permission.Location))
                {
                    baseActivity.CustomPermissionDialog(Res.errors.location_access_denied_title, OnSettingsButtonClick,
                        ResourceManager.location_access_denied_message, Res.strings.cancel, SilentSwitchHandling);
                }
                else
                {
                    SilentSwitchHandling(false);
                }
            }
            else
            {
                // Once permission is granted, the selection is saved as on, and the view model
                // reports the resulting state through SilentSwitchHandling.
                await viewModel.SetSilentPingUserSelection(true, SilentSwitchHandling);
            }
        }

        private void OnSettingsButtonClick()
        {
            SilentSwitchHandling(false);
            (Context as BaseActivity).GoToAppDetailsSettings();
        }

        /// <summary>
        /// A single handler serves three switches, dispatching on the view id. It is async void, so
        /// each branch finishes after the click event has returned.
        /// </summary>
        public async void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
        {
            var view = (Switch)buttonView;
            var id = view.Id;
            if (id == Resource.Id.biometric_auth_toggle_button)
            {
                await viewModel.UpdateBiometricSettingInDBAsync(isChecked, HandleFirstTimeAuth);
                
            }
            if (id == Resource.Id.geo_targeted_enable_switch)
            {
                if (isChecked)
                {
                    // Turning silent ping on goes through the location check, which may call
                    // ShowPermissionDisableDialogAsync. Turning it off is saved directly.
                    await viewModel.CheckLocationAndMarkPreference(isChecked, SilentSwitchHandling, ShowPermissionDisableDialogAsync);
                }
                else
                {
                    await viewModel.SetSilentPingUserSelection(isChecked, SilentSwitchHandling);
                }
            }
            if (id == Resource.Id.primaryOrgToggle)
            {
                // Only making the organization primary is handled. The switch is locked before the
                // async update so a second tap cannot start another update. The view model then
                // calls either EnablePrimaryOrgSwitch or RefreshViews.
                if (isChecked)
                {
                    primaryOrgToggle.Clickable = false;
                    primaryOrgToggle.Enabled = false;
                    primaryOrgToggle.Checked = true;
                    await viewModel.UpdatePrimaryOrgAsync(EnablePrimaryOrgSwitch,RefreshViews);
                }
            }
        }

        /// <summary>
        /// The refresh is moved onto the UI thread and passes "DetailsActivity", so the switches
        /// stay editable afterwards.
        /// </summary>
        private void RefreshViews()
        {
            RunOnUiThread(() =>
            {
                RefreshView(viewModel.organization, "DetailsActivity");
            });
        }
    }
}
