/*
 * Displays a personnel accountability event as an Android view: a list of detail rows, a reply bar
 * that shows either a reply button or a state label, and a tappable related-messages row.
 * UpdateView builds a new view model from the event and passes it callbacks for opening the
 * response popup and refreshing the reply bar, then binds the list adapter to the view model's
 * data. Tapping reply goes straight to the view model, unless the alert's organization prefers
 * user location. In that case location permission is requested first, and the result decides
 * whether a one-time dialog pointing to app settings appears before the reply options. Media and
 * attachment requests from the adapter are handed to MediaLauncher as alert media.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Res;
using AndroidX.AppCompat.App;
using GarvaRel.Core.Android.Source.Screens.Map;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens.Media;
using AndroidX.Core.Content;
using Android.Graphics;
using AndroidX.Fragment.App;
using MarshmallowPermission;
using GarvaRel.Core.Android.Source.Screens;
using Android.OS;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class PaAlertDetailDataView : BaseEventDetailView, IMediaPresenter
    {
        ListView mListView;
        AHButton replyButton;
        AHTextView relatedMessages;
        EventDetailsAdapter adapter;
        LinearLayout alertBusyContainer;
        AHTextView alertBusyText;
        AHTextView alertStateText;
        RelativeLayout relatedMessagesContainer;
        RelativeLayout replyBar;

        PersonnelAccountabilityDetailsViewModel viewModel;
        BaseActivity activity;

        PermissionStatus statusLocation;

        /// <summary>
        /// Created once per view and reused each time the location-settings dialog is shown.
        /// </summary>
        AHInfoDialogFragment TwoButtonDialog = AHInfoDialogFragment.newInstance(true);

        public override EventType EventType => EventType.PersonnelAccountabilityEvent;

        /// <summary>
        /// Reads viewModel, which is only assigned in UpdateView, so UpdateView must have run
        /// first; yields -1 while the view model has no current alert.
        /// </summary>
        public override int EventId => viewModel.CurrentAlert == null ? -1 : viewModel.CurrentAlert.Id;

        public PaAlertDetailDataView(BaseActivity context, IEvent ev) : base(context)
        {
            activity = context;
            Initialize();
        }

        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            // A fresh view model is built on every UpdateView call, so these callbacks are bound
            // to the latest event; the view model uses them to open the response popup and to
            // refresh the reply bar.
            viewModel = new PersonnelAccountabilityDetailsViewModel(ev as PersonnelAccountabilityEvent, PopResponsesPopup, CloseResponsesPopup, UpdateReplied, UpdateInProgress);
            this.Register(viewModel, null);

            viewModel.UpdateEvent(ev);
            viewModel.OnCreate();
            replyButton.Text = viewModel.ReplyButtonText;

            // Runs after UpdateEvent and OnCreate because UpdateReplied reads
            // viewModel.CurrentAlert and RelatedMessages.
            UpdateReplied();
            mListView.SetBackgroundResource(0);
            // The adapter was created once in Initialize; only its data source changes per event.
            adapter.DataSource = viewModel.DataSource;
            adapter.HasMap = false;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Depends on UpdateView having assigned viewModel.
            viewModel.Dismiss();
        }

        void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_details_list_pa, this);

            InitializeViews();
            InitializeStrings();

            // Reply clicks go through ThrottlingOnClickListener before reaching OnReplyClick.
            replyButton.SetOnClickListener(new ThrottlingOnClickListener(OnReplyClick));

            mListView.Adapter = adapter = new EventDetailsAdapter(Context);
            adapter.MediaPresenter = this;
        }

        void InitializeViews()
        {
            mListView = FindViewById<ListView>(Resource.Id.events_list);
            mListView.SetFooterDividersEnabled(false);

            replyButton = FindViewById<AHButton>(Resource.Id.replyButton);

            relatedMessages = FindViewById<AHTextView>(Resource.Id.relatedMessagesText);
            alertStateText = FindViewById<AHTextView>(Resource.Id.alertStateText);
            alertBusyContainer = FindViewById<LinearLayout>(Resource.Id.alertBusyContainer);
            alertBusyText = FindViewById<AHTextView>(Resource.Id.alertBusyText);
            relatedMessagesContainer = FindViewById<RelativeLayout>(Resource.Id.relatedMessagesContainer);
            replyBar = FindViewById<RelativeLayout>(Resource.Id.replyBar);
            relatedMessagesContainer.Click += (a, b) =>
            {
                OpenRelatedMessages();
            };
        }

        void OpenRelatedMessages()
        {
            var intent = new Intent(Context, typeof(Screens.PaAlert.PaRelatedMessagesActivity));
            Bundle bundle = new Bundle();
            // The related-messages screen receives the current alert's id under this key, so it
            // reads viewModel.CurrentAlert and needs an alert to be loaded.
            bundle.PutInt("PaEventIdKey", viewModel.CurrentAlert.Id);
            intent.PutExtras(bundle);
            Context.StartActivity(intent);
        }


        void InitializeStrings()
        {
            FindViewById<TextView>(Resource.Id.updatedInformationNotAvailable).Text = Res.strings.updated_information_not_available;
            alertBusyText.Text = Res.strings.sending_response;
        }

        void OnReplyClick()
        {
            // Only organizations that prefer user location trigger the permission flow; otherwise
            // reply options open at once and the device popup flag is cleared.
            if (viewModel.AlertOrganization.UserLocationPreference)
            {
                checkLocationPermissions();
            }
            else
            {
                viewModel.ReplyClicked();
                Settings.Instance.canShowDevicePopUp = false;
            }
        }

        private void CheckOnReplyClick()
        {
            viewModel.ReplyClicked();
        }

        private async void checkLocationPermissions()
        {
            // Awaited inside an async void method, so the reply options open later, after the
            // permission result arrives.
            statusLocation = await (Context as BaseActivity).GetLocationPermissionAsync(BBCustomActionType.Location, Permission.Location);

            if (statusLocation.Equals(PermissionStatus.Granted))
            {
                Logger.Verbose($"PA Response Options : App permissions enabled : ShowReplyOptions");
                // With permission granted, the device popup flag is set to true before the reply
                // options open.
                Settings.Instance.canShowDevicePopUp = true;
                CheckOnReplyClick();
            }
            else if ((Context as BaseActivity).ShouldShowCustomDialog(Permission.Location))
            {
                // The settings dialog is shown at most once, tracked by
                // isShownOsNeverAskAgainPopUp; after that, this branch opens the reply options
                // directly with the popup flag cleared. Example: the first call shows the dialog
                // and sets the flag, and a second call goes to the else branch.
                if (!Settings.Instance.isShownOsNeverAskAgainPopUp)
                {
                    // In this path the reply options do not open here; they open only if the user
                    // chooses the dialog's reply-options callback.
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
                // User declined but still we can ask
                Settings.Instance.canShowDevicePopUp = false;
                CheckOnReplyClick();
                Logger.Verbose("PA Response Options : Native Os Dialog : User Pressed Deny : ShowReplyOptions");
            }
        }

        public void OpenBlackBerryCustomScreen()
        {
            Logger.Verbose("PA Response Options : Open BlackBerryCustomScreen");
            // The two button labels are dismiss and settings; one callback opens the app's
            // settings screen, and the other, DirectlyOpenReplyOptions, continues to the reply
            // options.
            TwoButtonDialog.ShowTwoButtonDialog(activity, Res.errors.location_services_disabled_title, global::Shared.Utils.ResourceManager.enable_app_location_permission,
                Res.strings.dismiss, Res.strings.settings, (Context as BaseActivity).GoToAppDetailsSettings, DirectlyOpenReplyOptions, null);
        }

        public void DirectlyOpenReplyOptions()
        {
            Logger.Verbose("PA Response Options : User selected dismiss in NeverAskAgain Pop Up Dialog: ShowReplyOptions ");
            Settings.Instance.canShowDevicePopUp = false;
            // Also sets the shown flag so later denials skip the dialog.
            Settings.Instance.isShownOsNeverAskAgainPopUp = true;
            CheckOnReplyClick();
        }

        void UpdateInProgress()
        {
        }

        /// <summary>
        /// Every call first hides the button, state label and busy row and re-enables the button,
        /// so each refresh starts from the same state before the alert's state is applied.
        /// </summary>
        void UpdateReplied()
        {
            replyButton.Visibility = ViewStates.Invisible;
            alertStateText.Visibility = ViewStates.Invisible;
            alertBusyContainer.Visibility = ViewStates.Invisible;
            replyButton.Enabled = true;

            relatedMessagesContainer.Visibility = ViewStates.Visible;
            relatedMessages.Text = viewModel.RelatedMessages;
            alertBusyText.Text = Res.strings.sending_response;

            // An ended alert, or one already sending a response, gets a solid bar and a label
            // instead of a button. Example: HasEnded true shows "ended"; HasEnded false with
            // IsSendingResponse true shows "active".
            if (viewModel.CurrentAlert.HasEnded || viewModel.CurrentAlert.IsSendingResponse)
            {
                replyBar.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.backgroundColorPrimary)));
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
                // A busy alert keeps the reply button visible but disabled, and shows the busy row
                // with the sending-response text.
                if (AlertStatus.Busy.Equals(viewModel.CurrentAlert.Status))
                {
                    replyButton.Enabled = false;
                    alertBusyContainer.Visibility = ViewStates.Visible;
                    return;
                }
            }
        }



        void OpenManageUsersLink()
        {
            // Does nothing when the link is null or empty.
            if (!string.IsNullOrEmpty(viewModel.ManageUsersLink))
                ActionController.OpenLocalFile(Context, viewModel.ManageUsersLink);
        }

        public void CloseResponsesPopup()
        {

        }

        /// <summary>
        /// Presents the alert's responses in a dialog fragment; the chosen response is passed to
        /// viewModel.ResponseSelected, which is awaited inside the async lambda.
        /// </summary>
        public void PopResponsesPopup(Alert alert)
        {
            FragmentTransaction transaction = activity.SupportFragmentManager.BeginTransaction();
            AHResponseDialogFragment.newInstance(activity, alert.Responses, async obj =>
            {
                await viewModel.ResponseSelected(obj);
            }, null).Show(transaction, "fragment_response_options");
        }

        #region IMediaPresenter

        void IMediaPresenter.PresentMedia(int eventId, int itemIndex)
        {
            // Launches by event id with no id list.
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, null, eventId, EventType.Alert);
        }

        void IMediaPresenter.PresentMedia(List<string> mediaIdList, int itemIndex)
        {
            // List-based launches pass -1 in place of an event id; the media is always typed as
            // alert media.
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, mediaIdList, -1, EventType.Alert);
        }

        void IMediaPresenter.PresentMedia(List<string> mediaIdList, List<string> mediaThumbnailId, List<string> mediaTypeList, List<string> mediaName, int itemIndex)
        {
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, mediaIdList, mediaThumbnailId, mediaTypeList, mediaName, -1, EventType.Alert);
        }

        public void PresentAlertAttachment(List<string> mediaId, List<string> mediaThumbnailId, List<string> mediaType, List<string> mediaName, int itemIndex, string remoteId, int orgId)
        {
            // Attachments also carry the remote id and organization id, with -1 as the event id.
            MediaLauncher.ActivityAttachmentLauncher(Context, itemIndex, mediaId, mediaThumbnailId, mediaType, mediaName, remoteId, orgId, -1, EventType.Alert);
        }

        #endregion
    }
}
