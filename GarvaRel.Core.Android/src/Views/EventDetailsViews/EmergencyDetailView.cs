/*
 * Shows an emergency event's detail timeline in a list and, while the event can still be updated,
 * lets the user add text messages and photo or video attachments to it. The view model holds the
 * event and the row data source, and the adapter renders those rows. Text goes to the view model
 * through AddDescriptionClicked; media comes back from the picker activities through
 * OnMediaResult(requestCode, data, activity), then AddMedia, then AddMediaClicked. Both paths set
 * needToScroll, so the next UpdateView call scrolls the list to its end once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Provider;
using AndroidX.Core.Graphics;

using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class EmergencyDetailView : BaseMapEventDetailView, IMediaPresenter
    {
        /// <summary>
        /// Set only after the user adds text or media, and cleared by GoToLastItem, so a given
        /// addition causes at most one scroll.
        /// </summary>
        bool needToScroll = false;
        ListView mListView;
        CallContainerView emergencyCallContainer;
        EventDetailsAdapter adapter;
        EmergencyViewModel viewModel;

        View emergencyButtonBar;
        AHEditText messageEdit;
        ImageButton sendButton;
        ImageButton mediaButton;
        MediaLauncher launcher;

        MediaType type;

        public override EventType EventType
        {
            get { return EventType.Emergency; }
        }

        public override int EventId
        {
            get
            {
                // -1 when there is no event, for example when the constructor received an event
                // that is not an EmergencyEvent, so the cast gave null.
                return viewModel.EmergencyEvent == null ? -1 : viewModel.EmergencyEvent.Id;
            }
        }

        /// <summary>
        /// Pushes the event into the view model and rebinds the adapter; the DataSource setter
        /// calls NotifyDataSetChanged. If the event still accepts updates, the input bar and call
        /// container are shown and a pending scroll runs; otherwise both are hidden.
        /// </summary>
        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            viewModel.UpdateEvent(ev);
            adapter.DataSource = viewModel.DataSource;
            if (viewModel.CanUpdate)
            {
                SetUpdatingView();
                GoToLastItem();
            }
            else
            {
                SetAfterUpdateTimeoutView();
            }
        }

        public void GoToLastItem()
        {
            if (needToScroll)
            {
                needToScroll = false;
                // Asks for position Count + 1, one past the last index; with 5 rows that is
                // position 6, while the last row is 4.
                mListView.SmoothScrollToPosition(adapter.Count + 1);
                Invalidate();
            }
        }

        /// <summary>
        /// Order matters: the view model must exist before Initialize, because InitializeViews and
        /// UpdateView read it. The adapter exists only after Initialize, so the map is assigned
        /// last.
        /// </summary>
        public EmergencyDetailView(BaseActivity context, IEvent ev) : base(context)
        {
            viewModel = new EmergencyViewModel(OrganizationConnection.Instance, ev as EmergencyEvent);
            this.Register(viewModel, null);
            Initialize();
            adapter.Map = GetMap();
        }

        void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_details_emergency_view, this);
            InitializeViews();
            InitializeStrings();

            // Casts Context to Activity, so this view must be built with an activity context.
            launcher = new MediaLauncher((Activity)Context);

            // Resource 0 is passed because the adapter builds every row view itself.
            mListView.Adapter = adapter = new EventDetailsAdapter(Context, 0);
            adapter.DataSource = viewModel.DataSource;
            adapter.MediaPresenter = this;

            // The first update sets the visibility of the bar and call container from CanUpdate;
            // needToScroll is still false, so nothing scrolls.
            UpdateView(viewModel.EmergencyEvent, false);
        }

        void InitializeViews()
        {
            emergencyButtonBar = FindViewById(Resource.Id.emergencyButtonBar);
            mListView = FindViewById<ListView>(Resource.Id.events_list);
            emergencyCallContainer = FindViewById<CallContainerView>(Resource.Id.emergencyCallContainer);
            
            sendButton = FindViewById<ImageButton>(Resource.Id.sendButton);
            messageEdit = FindViewById<AHEditText>(Resource.Id.messageEdit);
            // The call container's callback hides the bar and the container, just as UpdateView
            // does once the event can no longer be updated.
            emergencyCallContainer.InitializeEvent(viewModel.EmergencyEvent, () =>
            {
                SetAfterUpdateTimeoutView();

            });

            emergencyButtonBar = FindViewById(Resource.Id.emergencyButtonBar);

            mediaButton = FindViewById<ImageButton>(Resource.Id.mediaButton);
            mediaButton.SetOnClickListener(new ThrottlingOnClickListener(() => { OnMediaResult(); }));
            // The send button's enabled state is re-evaluated after every edit, using the event's
            // CanUpdate.
            messageEdit.AfterTextChanged += (object o, AfterTextChangedEventArgs e) => 
            { 
                SetSendButtonView(viewModel.EmergencyEvent.CanUpdate); 
            };

            // The watcher is given the view model's maximum message length, its error handler and
            // the long-text error code.
            messageEdit.AddTextChangedListener(new AHTextWatcher(viewModel.MaxMessageLength, viewModel.ErrorHandler, Error.InfraLongTextMaximumLength));
            sendButton.SetOnClickListener(new ThrottlingOnClickListener(() => { OnSendTextButtonClick(); }));

            // Starts disabled because the message field is empty.
            SetSendButtonView(false);
            EnableEditTextSendIcon();
        }       

        /// <summary>
        /// Called from the media button. If the "Photo" policy is enabled, a two-button dialog
        /// offers the launcher's photo and video pickers; otherwise a short toast says the policy
        /// is disabled.
        /// </summary>
        public void OnMediaResult()
        {

            if(DiContainer.Default.Resolve<IPolicyManager>().isPolicyEnabled(this, "Photo"))
            {
                AHInfoDialogFragment.newInstance(true).ShowTwoButtonDialog((BaseActivity)Context, Res.strings.add_photo_video, "",

                        Res.strings.video,
                        Res.strings.photo, launcher.OpenAddPhoto, true, launcher.OpenAddVideo, null);
            }
            else{
                Toast.MakeText(Context, Res.strings.policy_disabled, ToastLength.Short).Show();
            }
        }

       


        /// <summary>
        /// Handles picker results. A video with a duration of zero or less reports
        /// MediaAttachmentError. A video whose duration is not viable is sent to VideoCropActivity
        /// under request code 1004. Any other video is attached whole, and non-video results go
        /// straight to AddMedia. The method is async void, so every exception is caught here and
        /// routed to the error handler.
        /// </summary>
        public async void OnMediaResult(int requestCode, Intent data, Activity activity)
        {
            try
            {
                if (requestCode == (int)MediaLauncher.MediaId.PickVideoId)
                {
                    var duration = MediaUtils.VideoDurationInMs(activity, data.Data);
                    if (duration > 0)
                    {
                        if (!MediaUtils.IsDurationViable(activity, data.Data))
                        {
                            var vIntent = new Intent(activity, typeof(GarvaRel.Core.Android.Source.Screens.Media.VideoCropActivity));
                            vIntent.SetDataAndType(data.Data, data.Type);
                            activity.StartActivityForResult(vIntent, 1004);
                        }
                        else
                        {
                            // The whole clip is used: a 12000 ms video gets StartTimeMs 0 and
                            // EndTimeMs 12000.
                            data.PutExtra("StartTimeMs", 0);
                            data.PutExtra("EndTimeMs", duration);
                            await AddMedia(requestCode, Result.Ok, data);
                        }
                        return;
                    }
                    await viewModel.ErrorHandler.HandleAsync(Error.MediaAttachmentError);

                    return;
                }

                await AddMedia(requestCode, Result.Ok, data);

            }
            catch (Exception ex)
            {
                await viewModel.ErrorHandler.HandleAsync(ex);
            }

        }

        /// <summary>
        /// The launcher turns the intent into report info, a local thumbnail path is stored on it,
        /// and the view model adds it. GarvaRelException is passed to the handler unchanged; any
        /// other exception becomes the generic MediaAttachmentError.
        /// </summary>
        private async Task AddMedia(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                var reportInfo = await launcher.OnActivityResult(requestCode, data, viewModel.Organization);
                type = reportInfo.Type;
                reportInfo.ThumbnailPath = await MediaUtils.SaveThumbnailUrlLocally(reportInfo.Path, reportInfo.Type);
                viewModel.AddMediaClicked(reportInfo);
                // Reached only after the view model accepted the media, so a failed attachment
                // never triggers a scroll.
                needToScroll = true;
            }
            catch (GarvaRelException ex)
            {
                Logger.Error(ex.Message);
                await viewModel.ErrorHandler.HandleAsync(ex);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                await viewModel.ErrorHandler.HandleAsync(Error.MediaAttachmentError);
            }
        }

        void SetSendButtonView(bool canUpdate)
        {
            // Enabled only when the text contains a non-whitespace character and the event can be
            // updated.
            sendButton.Enabled = !string.IsNullOrWhiteSpace(messageEdit.Text) & canUpdate;
        }

        void OnSendTextButtonClick()
        {
            var text = messageEdit.Text;
            // Only null or empty text is rejected here; whitespace-only text is blocked through
            // the button's enabled state.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            viewModel.AddDescriptionClicked(text);
            // Clearing the field fires the AfterTextChanged handlers, which disable the button and
            // switch to the disabled icon.
            messageEdit.Text = string.Empty;
            UtilsHelper.HideKeyboard(Context, messageEdit);
            needToScroll = true;            
        }

        void SetAfterUpdateTimeoutView()
        {
            // The chained assignment hides both the input bar and the call container.
            emergencyButtonBar.Visibility = emergencyCallContainer.Visibility = ViewStates.Gone;
        }

        void SetUpdatingView()
        {
            emergencyButtonBar.Visibility = emergencyCallContainer.Visibility = ViewStates.Visible;
        }

        void InitializeStrings()
        {
            messageEdit.Hint = Res.strings.add_message;
        }

        void EnableEditTextSendIcon()
        {
            // Swaps the send icon and tint with the text state: the app tint colour when the field
            // has text, and a transparent filter with the disabled icon when it is empty.
            messageEdit.AfterTextChanged += (sender, e) => {
                if (!String.IsNullOrEmpty(messageEdit.Text))
                {
                    sendButton.SetImageResource(Resource.Drawable.titlebar_icon_send);

                    Color aHColor = new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.tintColor));
                    sendButton.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(aHColor, BlendModeCompat.SrcAtop));
                }
                else
                {
                    sendButton.SetImageResource(Resource.Drawable.titlebar_icon_send_disabled);

                    Color aHColor = new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, global::Android.Resource.Color.Transparent));
                    sendButton.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(aHColor, BlendModeCompat.SrcAtop));
                }
            };
        }

        /// <summary>
        /// The adapter hands this presenter to its media rows. Opening an item launches the media
        /// viewer for the given event, index and this view's EventType.
        /// </summary>
        void IMediaPresenter.PresentMedia(int eventId, int itemIndex)
        {
            MediaLauncher.ActivityMediaLauncher(Context, itemIndex, null, eventId, EventType);
        }

        public void PresentMedia(List<string> mediaId, int itemIndex)
        {
        }

        public void PresentMedia(List<string> mediaIdList, List<string> mediaThumbnailId, List<string> mediaTypeList, List<string> mediaName, int itemIndex)
        {
        }

        public void PresentAlertAttachment(List<string> mediaId, List<string> mediaThumbnailId, List<string> mediaType, List<string> mediaName, int itemIndex, string remoteId, int orgId)
        {
        }
    }
}
