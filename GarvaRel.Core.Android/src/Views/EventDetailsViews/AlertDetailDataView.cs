/*
 * Shows one alert's details: its items and attachments in an EventDetailsAdapter list, with a
 * reply bar below. UpdateView builds an AlertDetailsViewModel for the event and gives it callbacks
 * that open the response picker and redraw the reply bar, so the view model drives the bar through
 * them. A reply tap may first ask for location permission and then passes to the view model, and a
 * chosen response goes back to it as well. Media taps in the list come here because this class is
 * the adapter's media presenter, and they open the media or attachment screen.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using MarshmallowPermission;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    /// <summary>
    /// Details view for an alert: its items and attachments, and a reply bar that shows whether
    /// the alert has ended, is sending a response, or can be replied to.
    /// </summary>
    public class AlertDetailDataView : BaseEventDetailView, IMediaPresenter
    {
        ListView mListView;
        AHButton replyButton;
        EventDetailsAdapter adapter;
        LinearLayout alertBusyContainer;
        AHTextView alertBusyText;
        AHTextView alertStateText;
        RelativeLayout replyBar;

        /// <summary>
        /// Null until UpdateView runs, so EventId reports -1 until then and OnDestroy checks for
        /// null; each UpdateView replaces it.
        /// </summary>
        AlertDetailsViewModel viewModel;
        readonly BaseActivity activity;

        public override EventType EventType => EventType.Alert;

        public override int EventId => viewModel?.CurrentAlert == null ? -1 : viewModel.CurrentAlert.Id;

        public AlertDetailDataView(BaseActivity context, IEvent ev) : base(context)
        {
            activity = context;
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_details_list_pa, this);

            mListView = FindViewById<ListView>(Resource.Id.events_list);
            mListView.SetFooterDividersEnabled(false);
            replyButton = FindViewById<AHButton>(Resource.Id.replyButton);
            alertStateText = FindViewById<AHTextView>(Resource.Id.alertStateText);
            alertBusyContainer = FindViewById<LinearLayout>(Resource.Id.alertBusyContainer);
            alertBusyText = FindViewById<AHTextView>(Resource.Id.alertBusyText);
            replyBar = FindViewById<RelativeLayout>(Resource.Id.replyBar);
            // An alert has no related messages; that row of the shared layout stays hidden.
            FindViewById(Resource.Id.relatedMessagesContainer).Visibility = ViewStates.Gone;
            alertBusyText.Text = Res.strings.sending_response;

            replyButton.SetOnClickListener(new ThrottlingOnClickListener(OnReplyClick));
            // The adapter starts with no data; its DataSource is set only in UpdateView.
            mListView.Adapter = adapter = new EventDetailsAdapter(Context);
            adapter.MediaPresenter = this;
        }

        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            // Each call builds and registers a new view model, so the callbacks below are tied to
            // the alert just passed in.
            viewModel = new AlertDetailsViewModel(ev as Alert, PopResponsesPopup, CloseResponsesPopup, UpdateReplied, UpdateInProgress);
            this.Register(viewModel, null);
            viewModel.IsProductAPIAvailable = isAPIAvailable;

            // The API flag is set before UpdateEvent and OnCreate run. UpdateReplied then draws
            // the reply bar once from the loaded state, before the list gets the view model's
            // data.
            viewModel.UpdateEvent(ev);
            viewModel.OnCreate();
            UpdateReplied();
            mListView.SetBackgroundResource(0);
            adapter.DataSource = viewModel.DataSource;
            // An alert list shows no map.
            adapter.HasMap = false;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            viewModel?.Dismiss();
        }

        async void OnReplyClick()
        {
            // When the organization wants location with replies, the permission is asked first;
            // a refused permission still lets the user reply.
            if (viewModel.AlertOrganization.UserLocationPreference)
            {
                var status = await activity.GetLocationPermissionAsync(BBCustomActionType.Location, Permission.Location);
                // canShowDevicePopUp is true only for Granted; a denied or other status sets it
                // false, and so does the else branch.
                Settings.Instance.canShowDevicePopUp = status.Equals(PermissionStatus.Granted);
            }
            else
            {
                Settings.Instance.canShowDevicePopUp = false;
            }
            viewModel.ReplyClicked();
        }

        void UpdateInProgress()
        {
            UpdateReplied();
        }

        void UpdateReplied()
        {
            // Every part of the bar is hidden and the button re-enabled first, so each call starts
            // from the same state and only the branch below decides what shows. Invisible rather
            // than Gone keeps the bar's layout space.
            replyButton.Visibility = ViewStates.Invisible;
            alertStateText.Visibility = ViewStates.Invisible;
            alertBusyContainer.Visibility = ViewStates.Invisible;
            replyButton.Enabled = true;

            if (!viewModel.ShouldShowReplyButton)
            {
                replyBar.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.backgroundColorPrimary)));
                // When no reply is possible the bar shows only text: the sending text while a
                // response is being sent, otherwise the alert's state text.
                alertStateText.Text = viewModel.CurrentAlert.IsSendingResponse ? viewModel.AlertReplySendingInProcessText : viewModel.AlertStateText;
                alertStateText.Visibility = ViewStates.Visible;
            }
            else
            {
                replyBar.SetBackgroundColor(Color.Transparent);
                replyBar.Visibility = ViewStates.Visible;
                replyButton.Visibility = ViewStates.Visible;
                replyButton.Text = viewModel.ReplyButtonText;
                // A busy alert keeps the button visible but disabled, with the sending-response
                // indicator shown beside it.
                if (AlertStatus.Busy.Equals(viewModel.CurrentAlert.Status))
                {
                    replyButton.Enabled = false;
                    alertBusyContainer.Visibility = ViewStates.Visible;
                }
            }
        }

        public void CloseResponsesPopup()
        {
        }

        public void PopResponsesPopup(Alert alert)
        {
            FragmentTransaction transaction = activity.SupportFragmentManager.BeginTransaction();
            // The dialog offers alert.Responses and awaits the view model's ResponseSelected for
            // the one picked.
            AHResponseDialogFragment.newInstance(activity, alert.Responses, async obj =>
            {
                await viewModel.ResponseSelected(obj);
            }, null).Show(transaction, "fragment_response_options");
        }

        #region IMediaPresenter

        void IMediaPresenter.PresentMedia(int eventId, int itemIndex)
        {
            // This overload passes the event id with no id list; the overloads below pass the
            // lists with -1 as the event id, always with EventType.Alert.
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, null, eventId, EventType.Alert);
        }

        void IMediaPresenter.PresentMedia(List<string> mediaIdList, int itemIndex)
        {
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, mediaIdList, -1, EventType.Alert);
        }

        void IMediaPresenter.PresentMedia(List<string> mediaIdList, List<string> mediaThumbnailId, List<string> mediaTypeList, List<string> mediaName, int itemIndex)
        {
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, mediaIdList, mediaThumbnailId, mediaTypeList, mediaName, -1, EventType.Alert);
        }

        public void PresentAlertAttachment(List<string> mediaId, List<string> mediaThumbnailId, List<string> mediaType, List<string> mediaName, int itemIndex, string remoteId, int orgId)
        {
            // Attachments also carry the alert's remote id and organization id for the attachment
            // launcher, with -1 as the event id.
            MediaLauncher.ActivityAttachmentLauncher(Context, itemIndex, mediaId, mediaThumbnailId, mediaType, mediaName, remoteId, orgId, -1, EventType.Alert);
        }

        #endregion
    }
}
