/*
 * Shows the details of an accountability-officer alert inside an event-details screen and drives
 * its reply flow. UpdateView builds a PersonnelAccountabilityDetailsViewModel from the event, then
 * fills the header, category, body, reply, button and map sections from the view model's row
 * descriptors, and sets up the reply bar. Tapping reply may first run a location-permission check.
 * It then either opens the response options or sends the officer to a user-status screen. If no
 * product API is available, it opens a manage-users link instead. The view model calls back into
 * this view to show the response dialog and to refresh the reply bar.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.AO;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using MarshmallowPermission;
using Plugin.Connectivity;
using Shared.Utils;
using ResourceManager = Shared.Utils.ResourceManager;


namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class AoAlertDetailDataView : BaseEventDetailView
    {
        #region Private Members        
          /// <summary>
          /// Set true in OnResume and false in OnPause, so OnError can drop errors that arrive
          /// while the screen is not in the foreground.
          /// </summary>
          bool IsRunning { get; set; }
        #endregion
        #region Internal Members

        /// <summary>
        /// Copied from UpdateView. It decides whether the button section and reply options use the
        /// in-app user screen or fall back to the manage-users link.
        /// </summary>
        bool isAPIAvailable;

        protected OrganizationConnection connection = OrganizationConnection.Instance;

        AHButton replyButton;

        LinearLayout alertBusyContainer;
        AHTextView alertBusyText;

        AHTextView alertStateText;
        RelativeLayout replyBar;

        protected PersonnelAccountabilityDetailsViewModel viewModel;

        /// <summary>
        /// Created once with the field and reused every time the location-permission dialog is
        /// shown.
        /// </summary>
        AHInfoDialogFragment TwoButtonDialog = AHInfoDialogFragment.newInstance(true);
        #endregion

        #region Properties       
        public override EventType EventType => EventType.AccountabilityOfficerEvent;

        /// <summary>
        /// Returns -1 when the view model has no current alert. Reading this needs UpdateView to
        /// have run first, because viewModel is only assigned there.
        /// </summary>
        public override int EventId => viewModel.CurrentAlert == null ? -1 : viewModel.CurrentAlert.Id;
        #endregion

        #region Constructors        
        /// <summary>
        /// Only inflates and wires the layout. The event data is applied later through UpdateView.
        /// </summary>
        public AoAlertDetailDataView(BaseActivity context, IEvent ev) : base(context)
        {
            activity = context;
            Initialize();
        }
        #endregion

        #region Private Members        
        BaseActivity activity;

        ImageView userIcon;
        ImageView paIcon;
        AHTextView systemNameText;
        AHTextView alertTitleText;
        AHTextView alertDateText;
        ImageView leftImageView;
        AHTextView categoryText;

        ViewGroup eventDetailBody;
        AHTextView bodyText;

        ViewGroup eventDetailReply;
        AHTextView replyTitleText;
        AHTextView replyText;

        ViewGroup eventDetailButton;
        AHButton buttonView;

        ViewGroup eventDetailDisclosure;
        ImageView disclosureInfoIcon;
        AHTextView disclosureInfoText;

        PermissionStatus statusLocation;
        #endregion

        #region Public Override
        /// <summary>
        /// Dismisses the view model after the base teardown, so the view model that UpdateView
        /// created is released with the view.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            viewModel.Dismiss();
        }

        public override void OnResume()
        {
            base.OnResume();
            IsRunning = true;
        }

        public override void OnPause()
        {
            // Cleared before the base pause runs, so any error callback raised during or after
            // pausing is already ignored.
            IsRunning = false;
            base.OnPause();
        }

        /// <summary>
        /// Creates a fresh view model on every call and hands it this view's callbacks for showing
        /// and closing the response dialog and for refreshing the reply and progress state. The API
        /// flag is set on it before UpdateEvent and OnCreate so they can use it. Only after that
        /// are the reply bar and the detail sections redrawn. An event that is not a
        /// PersonnelAccountabilityEvent reaches the view model as null through the 'as' cast.
        /// </summary>
        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            this.isAPIAvailable = isAPIAvailable;
            viewModel = new PersonnelAccountabilityDetailsViewModel(ev as PersonnelAccountabilityEvent, PopResponsesPopup, CloseResponsesPopup, UpdateReplied, UpdateInProgress);
            this.Register(viewModel);
            viewModel.IsProductAPIAvailable = isAPIAvailable;
            viewModel.UpdateEvent(ev);
            viewModel.OnCreate();
            replyButton.Text = viewModel.ReplyButtonText;
            UpdateReplied();
            UpdateAOEventViews();
        }
        #endregion

        #region Private Void

        /// <summary>
        /// Does nothing until the view model has a data source. The four optional sections are
        /// hidden first, so any section with no matching row stays hidden. Header and category
        /// views are not reset here.
        /// </summary>
        private void UpdateAOEventViews()
        {
            if (viewModel.DataSource == null)
                return;
            // Hide all sections
            eventDetailBody.Visibility =
                    eventDetailReply.Visibility =
                    eventDetailButton.Visibility =
                    eventDetailDisclosure.Visibility = ViewStates.Gone;

            var detailsRowDescriptorList = viewModel.DataSource.Rows;

            // Update all sections
            foreach (DetailsRowDescriptor detailsRowDescriptor in detailsRowDescriptorList)
            {
                // The index comes from IndexOf, so the descriptor used is the first entry in the
                // list that equals the current one.
                int index = detailsRowDescriptorList.IndexOf(detailsRowDescriptor);
                var eventDetailsSectionInfo = GetDescriptor(detailsRowDescriptorList, index);

                // A null descriptor ends the whole update, not just this iteration, so the rows
                // after it are left untouched.
                if (eventDetailsSectionInfo == null)
                    return;

                switch (eventDetailsSectionInfo.RowType)
                {
                    case DetailsRowDescriptor.GeneralRowType.HeaderCell:
                        UpdateHeaderView(eventDetailsSectionInfo);
                        break;

                    case DetailsRowDescriptor.GeneralRowType.CategoryCell:
                        UpdateCategoryView(eventDetailsSectionInfo);
                        break;

                    case DetailsRowDescriptor.GeneralRowType.OneLinerCell:
                        UpdateBodyView(eventDetailsSectionInfo);
                        break;

                    case DetailsRowDescriptor.GeneralRowType.EventReplyCell:
                        UpdateReplyView(eventDetailsSectionInfo);
                        break;

                    case DetailsRowDescriptor.GeneralRowType.EventButtonCell:
                        UpdateButtonView(eventDetailsSectionInfo);
                        break;

                    case DetailsRowDescriptor.GeneralRowType.DisclosureCell:
                        UpdateDisclosureView(eventDetailsSectionInfo);
                        break;

                    // Other row types have no view on this screen and are ignored on purpose.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Bounds-checked lookup that returns null instead of throwing. For example, with three
        /// rows, position 3 or -1 gives null and positions 0 to 2 give the row.
        /// </summary>
        private DetailsRowDescriptor GetDescriptor(List<DetailsRowDescriptor> detailsRowDescriptorList, int position)
        {
            DetailsRowDescriptor detailsRowDescriptor = null;
            if (position >= 0 && position < detailsRowDescriptorList.Count)
            {
                detailsRowDescriptor = detailsRowDescriptorList[position];
            }
            return detailsRowDescriptor;
        }

        private void UpdateHeaderView(DetailsRowDescriptor model)
        {
            // Hard cast: a row typed HeaderCell must be a HeaderCellViewModel, or an
            // InvalidCastException is thrown. The drawable is looked up by its resource name in
            // this app's package.
            var headerCellViewModel = (HeaderCellViewModel)model;
            this.Register(headerCellViewModel);
            Drawable drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(Context, Resources.GetIdentifier(headerCellViewModel.ImageName, "drawable", Context.PackageName));
            userIcon.SetImageDrawable(drawable);

            if (headerCellViewModel.IsPaIconVisible)
            {
                paIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                paIcon.Visibility = ViewStates.Gone;
            }
            systemNameText.Text = headerCellViewModel.From;
            alertTitleText.Text = headerCellViewModel.Title;
            alertDateText.Text = headerCellViewModel.TimeStamp;
        }

        private void UpdateCategoryView(DetailsRowDescriptor model)
        {
            Alert alert = model.DescriptorEvent as Alert;
            // The category icon and text are hidden when the row's event is not an Alert or the
            // alert has no category value.
            if (alert == null || (alert != null && alert.Category.HasValue == false))
            {
                leftImageView.Visibility = ViewStates.Gone;
                categoryText.Visibility = ViewStates.Gone;
                return;
            }
            // The icon name from EventUtils carries a ".png" suffix, which is stripped because
            // drawable identifiers are looked up without an extension, so "x.png" becomes "x".
            Drawable drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(Context, Resources.GetIdentifier(EventUtils.GetCategoryIconResource(alert.Category).Replace(".png", ""), "drawable", Context.PackageName));
            leftImageView.SetImageDrawable(drawable);
            categoryText.Text = EventUtils.GetCategoryTextFromResource(alert.Category);
        }

        private void UpdateBodyView(DetailsRowDescriptor model)
        {
            OneLinerCellViewModel bodyCellViewModel = model as OneLinerCellViewModel;
            // An empty or null title hides the whole body section and skips the styling below.
            if (string.IsNullOrEmpty(bodyCellViewModel.Title))
            {
                eventDetailBody.Visibility = ViewStates.Gone;
                return;
            }
            eventDetailBody.Visibility = ViewStates.Visible;
            bodyText.Text = bodyCellViewModel.Title;
            // Background, colour and typeface are set explicitly each time, so the body always
            // gets these values however it was styled before.
            bodyText.SetBackgroundColor(Color.Transparent);
            bodyText.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.textHeadingColor)));
            bodyText.SetTypeface(null, TypefaceStyle.Normal);
            // Passes the body text view, the number 5, the localized "more" string and true to the
            // activity's MakeTextViewResizable helper.
            this.activity.MakeTextViewResizable(bodyText, 5, Res.strings.more, true);
        }

        private void UpdateReplyView(DetailsRowDescriptor model)
        {
            Alert alert = model.DescriptorEvent as Alert;
            // The reply section appears only for an alert the user has already replied to.
            if (alert.HasReplied == false)
            {
                eventDetailReply.Visibility = ViewStates.Gone;
                return;
            }

            eventDetailReply.Visibility = ViewStates.Visible;
            var eventReplyCellViewModel = (EventReplyCellViewModel)model;

            // Cleared first because Append adds to the existing text. Without this, each refresh
            // would repeat the label and value.
            replyTitleText.Text = string.Empty;

            // The label is bold and followed by a space. The value appended next is normal weight,
            // so both share one text view.
            SpannableString text = new SpannableString(eventReplyCellViewModel.TitleLabel + " ");
            text.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, text.Length(), 0);
            replyTitleText.Append(text);

            text = new SpannableString(eventReplyCellViewModel.TitleValue);
            text.SetSpan(new StyleSpan(TypefaceStyle.Normal), 0, text.Length(), 0);
            replyTitleText.Append(text);

            replyText.Text = alert.Replied.ToLocalizedString();
            // These parts of the shared reply layout (extra subtitles, call button, conference
            // fields) have no use for this event type and are always hidden.
            FindViewById<AHTextView>(Resource.Id.subtitleText2).Visibility = ViewStates.Gone;
            FindViewById<AHTextView>(Resource.Id.subtitleText3).Visibility = ViewStates.Gone;
            FindViewById<ImageButton>(Resource.Id.callButton).Visibility = ViewStates.Gone;
            FindViewById<AHTextView>(Resource.Id.confId).Visibility = ViewStates.Gone;
            FindViewById<AHTextView>(Resource.Id.confIdPasscode).Visibility = ViewStates.Gone;
        }

        private void UpdateButtonView(DetailsRowDescriptor model)
        {
            // The button section shows only when the product API is available. A replied alert, or
            // an officer event that has ended, gets the black solid style. Otherwise the button
            // uses the red outlined style.
            if (isAPIAvailable)
            {
                eventDetailButton.Visibility = ViewStates.Visible;
                var eventButtonCellViewModel = (EventButtonCellViewModel)model;
                buttonView.Text = eventButtonCellViewModel.ButtonLabel;
                if (eventButtonCellViewModel.HasReplied || eventButtonCellViewModel.IsPaOfficerEventEnded)
                {
                    buttonView.SetBackgroundResource(Resource.Drawable.btn_black_small);
                    TextViewCompat.SetTextAppearance(buttonView, Resource.Style.AHSolidButtonStyle);
                }
                else
                {
                    buttonView.SetBackgroundResource(Resource.Drawable.btn_red_small);
                    TextViewCompat.SetTextAppearance(buttonView, Resource.Style.AHOutlinedButtonStyle);
                }
            }
            else
                eventDetailButton.Visibility = ViewStates.Gone;
        }

        private void UpdateDisclosureView(DetailsRowDescriptor model)
        {
            Alert alert = model.DescriptorEvent as Alert;
            // The map disclosure row shows only when the alert has a map. Tapping it opens the map
            // info for EventId, as wired in InitializeAOEventViews.
            if (alert.HasMap == false)
            {
                eventDetailDisclosure.Visibility = ViewStates.Gone;
                return;
            }
            var disclosureCellViewModel = (DisclosureCellViewModel)model;
            eventDetailDisclosure.Visibility = ViewStates.Visible;
            disclosureInfoText.Text = disclosureCellViewModel.CenterText;
            int resource = Resources.GetIdentifier(disclosureCellViewModel.LeftImage.Replace(".png", ""), "drawable", Context.PackageName);

            // GetIdentifier returns 0 for an unknown name. In that case the icon keeps whatever
            // drawable it already had.
            if (resource != 0)
            {
                Drawable drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(Context, resource);
                disclosureInfoIcon.SetImageDrawable(drawable);
            }
        }

        /// <summary>
        /// The order matters. The layout must be inflated before any FindViewById can find its
        /// children. InitializeStrings writes to alertBusyText, which InitializeViews assigns, and
        /// the reply listener needs replyButton from that same step.
        /// </summary>
        private void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_details_ao, this);
            InitializeAOEventViews();
            InitializeViews();
            InitializeStrings();
            replyButton.SetOnClickListener(new ThrottlingOnClickListener(OnReplyClick));
        }

        private void InitializeAOEventViews()
        {
            userIcon = FindViewById<ImageView>(Resource.Id.iconView);
            paIcon = FindViewById<ImageView>(Resource.Id.pa_icon);
            systemNameText = FindViewById<AHTextView>(Resource.Id.fromText);
            alertTitleText = FindViewById<AHTextView>(Resource.Id.titleText);
            alertDateText = FindViewById<AHTextView>(Resource.Id.dateText);
            leftImageView = FindViewById<ImageView>(Resource.Id.leftImageView);
            categoryText = FindViewById<AHTextView>(Resource.Id.centerText);

            eventDetailBody = FindViewById<ViewGroup>(Resource.Id.eventDetailBody);
            bodyText = FindViewById<AHTextView>(Resource.Id.bodyText);

            eventDetailReply = FindViewById<ViewGroup>(Resource.Id.eventDetailReply);
            replyTitleText = FindViewById<AHTextView>(Resource.Id.replyText);
            replyText = FindViewById<AHTextView>(Resource.Id.subtitleText);

            eventDetailButton = FindViewById<ViewGroup>(Resource.Id.eventDetailButton);
            buttonView = FindViewById<AHButton>(Resource.Id.buttonView);
            // The section button leads to the same user-screen or manage-users navigation as an
            // officer's reply.
            buttonView.Click += (sender, e) => NavigateToNextScreen(); 

            eventDetailDisclosure = FindViewById<ViewGroup>(Resource.Id.eventDetailDisclosure);
            // EventId is read when the row is tapped, so it reflects the view model current at
            // that moment.
            eventDetailDisclosure.Click += (s, e) => ActionController.OpenMapInfo(activity, EventId);

            disclosureInfoIcon = FindViewById<ImageView>(Resource.Id.disclosureInfoIcon);
            disclosureInfoText = FindViewById<AHTextView>(Resource.Id.disclosureInfoText);

        }

        private void InitializeViews()
        {
            replyButton = FindViewById<AHButton>(Resource.Id.replyButton);
            alertStateText = FindViewById<AHTextView>(Resource.Id.alertStateText);
            alertBusyContainer = FindViewById<LinearLayout>(Resource.Id.alertBusyContainer);
            alertBusyText = FindViewById<AHTextView>(Resource.Id.alertBusyText);
            replyBar = FindViewById<RelativeLayout>(Resource.Id.replyBar);
        }

        private void InitializeStrings()
        {
            FindViewById<TextView>(Resource.Id.updatedInformationNotAvailable).Text = Res.strings.updated_information_not_available;
            alertBusyText.Text = Res.strings.sending_response;
        }

        /// <summary>
        /// When the alert's organization wants the user's location, the permission flow runs first
        /// and finishes in CheckOnReplyClick. Otherwise an officer whose alert has no response
        /// options, or who has already replied, is sent to the next screen. Everyone else gets the
        /// reply options, with the device pop-up flag cleared.
        /// </summary>
        private void OnReplyClick()
        {
            if (viewModel.AlertOrganization.UserLocationPreference)
            {
                checkLocationPermissions();
                return;
            }
            if (viewModel.IsPersonnelAccountabilityOfficer && (!viewModel.IsPersonnelAccountabilityOfficer || !viewModel.CurrentAlert.HasResponseOptions || viewModel.CurrentAlert.HasReplied))
            {
                NavigateToNextScreen();
            }
            else
            {
                viewModel.ReplyClicked();
                Settings.Instance.canShowDevicePopUp = false;
            }
        }

        /// <summary>
        /// Makes the same officer-or-reply decision as OnReplyClick but leaves canShowDevicePopUp
        /// alone, because the permission-flow callers have already set it.
        /// </summary>
        private void CheckOnReplyClick()
        {
            if (viewModel.IsPersonnelAccountabilityOfficer && (!viewModel.IsPersonnelAccountabilityOfficer || !viewModel.CurrentAlert.HasResponseOptions || viewModel.CurrentAlert.HasReplied))
            {
                NavigateToNextScreen();
            }
            else
            {
                viewModel.ReplyClicked();
            }
        }

        /// <summary>
        /// With an organization code, the user list is loaded first. Success opens
        /// UserStatusActivity and failure goes to OnError. Without a code, the manage-users link is
        /// opened.
        /// </summary>
        private void OpenUserScreen()
        {
            if (!string.IsNullOrEmpty(viewModel.PAEventOrgCode))
            {
                viewModel.LaunchUserList(OpenUserStatusActivity, OnError);
                return;
            }

            OpenManageUsersLink();
        }

        /// <summary>
        /// ServiceUnavailable errors, and any error that arrives while the screen is paused, are
        /// not passed to the view model's error handler.
        /// </summary>
        private void OnError(GarvaRel.Shared.ErrorManagement.Error error)
        {
            if (error != GarvaRel.Shared.ErrorManagement.Error.ServiceUnavailable && IsRunning)
            {
                viewModel.ErrorHandler.HandleAsync(error);
            }
        }

        /// <summary>
        /// Passes the organization code, event id, title, ended flag and organization ids to
        /// UserStatusActivity as string, boolean and int extras.
        /// </summary>
        private void OpenUserStatusActivity()
        {
            Intent intent = new Intent(activity, typeof(UserStatusActivity));
            Bundle bundle = new Bundle();
            bundle.PutString("PaEventOrgCode", viewModel.PAEventOrgCode);
            bundle.PutString("PaEventId", viewModel.GetPAEventID);
            bundle.PutString("PaEventTitle", viewModel.Title);
            bundle.PutBoolean("PaEventEnded", viewModel.IsPaOfficerEventEnded);
            bundle.PutString("PaEventOrgIwsId", viewModel.AlertOrganization.IwsID);
            bundle.PutInt("PaEventOrgId", viewModel.AlertOrganization.Id);
            intent.PutExtras(bundle);
            activity.StartActivity(intent);
        }

        /// <summary>
        /// Has three outcomes. If permission is granted, the device pop-up flag is set and the
        /// reply continues. If the activity asks for its custom dialog, that dialog is shown the
        /// first time only and then marked as shown, so later taps go straight on with the flag
        /// cleared. Any other result, such as a plain denial, clears the flag and continues the
        /// reply.
        /// </summary>
        private async void checkLocationPermissions()
        {
            statusLocation = await ((BaseActivity)Context).GetLocationPermissionAsync(BBCustomActionType.Location, Permission.Location);
            if (statusLocation.Equals(PermissionStatus.Granted))
            {
                Logger.Verbose("PA Response Options : App permissions enabled : ShowReplyOptions");
                Settings.Instance.canShowDevicePopUp = true;
                CheckOnReplyClick();
            }
            else if (((BaseActivity)Context).ShouldShowCustomDialog(Permission.Location))
            {
                if (Settings.Instance.isShownOsNeverAskAgainPopUp == false)
                {
                    // The reply is not continued here. It resumes only if the user picks dismiss
                    // in the dialog, through DirectlyOpenReplyOptions.
                    OpenBlackBerryCustomScreen();
                    Settings.Instance.isShownOsNeverAskAgainPopUp = true;
                    Logger.Verbose("PA Response Options : As User Selected NeverAskAain Show BBCustomScreen_NeverAskAgain once ");
                }
                else
                {
                    Settings.Instance.canShowDevicePopUp = false;
                    CheckOnReplyClick();
                }
            }
            else
            {
                Settings.Instance.canShowDevicePopUp = false;
                CheckOnReplyClick();
                Logger.Verbose("PA Response Options : Native Os Dialog : User Pressed Deny : ShowReplyOptions");
            }
        }

        public void OpenBlackBerryCustomScreen()
        {
            Logger.Verbose("PA Response Options : Open BlackBerryCustomScreen");
            // The settings button opens the app's details settings. The dismiss button continues
            // straight to the reply options.
            TwoButtonDialog.ShowTwoButtonDialog(activity, Res.errors.location_services_disabled_title, ResourceManager.enable_app_location_permission, Res.strings.dismiss, Res.strings.settings, ((BaseActivity)Context).GoToAppDetailsSettings, DirectlyOpenReplyOptions);
        }

        /// <summary>
        /// Marks the custom dialog as shown so it is not offered again, then continues the reply
        /// without the device pop-up.
        /// </summary>
        public void DirectlyOpenReplyOptions()
        {
            Logger.Verbose("PA Response Options : User selected dismiss in NeverAskAgain Pop Up Dialog: ShowReplyOptions ");
            Settings.Instance.canShowDevicePopUp = false;
            Settings.Instance.isShownOsNeverAskAgainPopUp = true;
            CheckOnReplyClick();
        }

        /// <summary>
        /// Handed to the view model as its progress callback. It changes nothing on screen.
        /// </summary>
        private void UpdateInProgress()
        {
        }

        /// <summary>
        /// Starts from a baseline: reply button and state text invisible, busy container matching
        /// the state text, and the button enabled. Exactly one branch then makes the needed parts
        /// visible. With the API, an alert that is replied, ended or sending shows "ended" or
        /// "active". An officer whose accountability event ended while the alert did not also sees
        /// "active". Anything else shows the reply button.
        /// </summary>
        private void UpdateReplied()
        {
            replyButton.Visibility = ViewStates.Invisible;
            alertStateText.Visibility = ViewStates.Invisible;
            alertBusyContainer.Visibility = alertStateText.Visibility;
            replyButton.Enabled = true;
            alertBusyText.Text = Res.strings.sending_response;

            if (isAPIAvailable)
            {
                if (viewModel.CurrentAlert.HasReplied || viewModel.CurrentAlert.HasEnded || viewModel.CurrentAlert.IsSendingResponse)
                {
                    replyBar.SetBackgroundColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.backgroundColorPrimary)));
                    if (viewModel.CurrentAlert.HasEnded)
                    {
                        alertStateText.Text = Res.strings.ended;
                        alertStateText.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        alertStateText.Text = Res.strings.active;
                        alertStateText.Visibility = ViewStates.Visible;
                    }
                }
                else if (viewModel.IsPersonnelAccountabilityOfficer && viewModel.IsPaOfficerEventEnded && !viewModel.CurrentAlert.HasEnded)
                {
                    replyBar.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.backgroundColorPrimary)));
                    alertStateText.Text = Res.strings.active;
                    alertStateText.Visibility = ViewStates.Visible;
                }
                else
                {
                    replyBar.SetBackgroundColor(Color.Transparent);
                    replyBar.Visibility = ViewStates.Visible;
                    replyButton.Visibility = ViewStates.Visible;
                    replyButton.Text = viewModel.ReplyButtonText;
                    // While the alert status is Busy, the reply button stays visible but disabled,
                    // and the busy container shows the sending-response text.
                    if (AlertStatus.Busy.Equals(viewModel.CurrentAlert.Status))
                    {
                        replyButton.Enabled = false;
                        alertBusyContainer.Visibility = ViewStates.Visible;
                    }
                }
            }
            else
            {
                // Without the API, HasReplied is not checked. A replied alert that has not ended
                // and is not sending still shows the reply button.
                if (viewModel.CurrentAlert.HasEnded || viewModel.CurrentAlert.IsSendingResponse)
                {
                    replyBar.SetBackgroundColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.backgroundColorPrimary)));
                    if (viewModel.CurrentAlert.HasEnded)
                    {
                        alertStateText.Text = Res.strings.ended;
                        alertStateText.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        alertStateText.Text = Res.strings.active;
                        alertStateText.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    replyBar.SetBackgroundColor(Color.Transparent);
                    replyBar.Visibility = ViewStates.Visible;
                    replyButton.Visibility = ViewStates.Visible;
                    replyButton.Text = viewModel.ReplyButtonText;
                    if (AlertStatus.Busy.Equals(viewModel.CurrentAlert.Status))
                    {
                        replyButton.Enabled = false;
                        alertBusyContainer.Visibility = ViewStates.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the view model's manage-users link through ActionController.OpenLocalFile.
        /// </summary>
        private void OpenManageUsersLink()
        {
            ActionController.OpenLocalFile(this.Context, viewModel.ManageUsersLink);
        }

        /// <summary>
        /// Given to the view model as the close-dialog callback. It does nothing.
        /// </summary>
        public void CloseResponsesPopup() { }

        /// <summary>
        /// Shows the alert's response options in a dialog fragment. A selection is awaited through
        /// viewModel.ResponseSelected, and each tap is also passed to ResponseTapped.
        /// </summary>
        public void PopResponsesPopup(Alert alert)
        {
            var fragmentTransaction = activity.SupportFragmentManager.BeginTransaction();
            AHResponseDialogFragment.newInstance(activity, alert.Responses, async obj => await viewModel.ResponseSelected(obj), ResponseTapped).Show(fragmentTransaction, "fragment_response_options");       
        }
        public void ResponseTapped(ResponseOption responseOption)
        {

            // Only an officer who is online and taps an option whose RemoteId is 0 gets the
            // manage-user-status dialog. That dialog can lead on to NavigateToNextScreen.
            if (CrossConnectivity.Current.IsConnected && viewModel.IsPersonnelAccountabilityOfficer && responseOption.RemoteId == 0)
            {
                AHInfoDialogFragment.newInstance(false).ShowManageUserStatus(activity, isAPIAvailable, NavigateToNextScreen);
            }
        }

        /// <summary>
        /// Uses the in-app user list when the product API is available and the manage-users link
        /// when it is not.
        /// </summary>
        private void NavigateToNextScreen()
        {
            if (isAPIAvailable)
            {
                OpenUserScreen();
            }            
            else
            {
                OpenManageUsersLink();
            }
        }

    }
    #endregion
}
