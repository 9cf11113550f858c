/*
 * Shows the state of one media item of a send. Photo and video items show a MediaItemThumbnailView
 * that is created on the first bind and reused after that; other types show the description text
 * next to retry and cancel buttons whose visibility comes from the view model. The viewModel field
 * is replaced on each UpdateView and read by the button handlers and DidTapThumbnail when they
 * run, so they always act on the most recently bound model. A thumbnail tap asks MediaDelegate to
 * present the item, first requesting storage permission when the media URL is outside the app's
 * own package path.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using CellsViewModel = GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class SingleMediaRowView : RelativeLayout
    {
        public IMediaPresenter MediaDelegate { get; set; }

        /// <summary>
        /// Shared by UpdateView, the button handlers and DidTapThumbnail.
        /// </summary>
        CellsViewModel.MediaCellViewModel viewModel;

        // Sendings...
        MediaItemThumbnailView mediaView;
        Button retryButton;
        Button cancelButton;
        TextView sendText;
        TextView explanationText;

        LinearLayout mediaContainer;
        LinearLayout textContainer;

        int pad;
        int padSmall;

        public SingleMediaRowView(Context context) : base(context)
        {
            Initialize();
        }

        public SingleMediaRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SingleMediaRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_media_send_row, this, true);

            sendText = FindViewById<TextView>(Resource.Id.sendText);
            explanationText = FindViewById<TextView>(Resource.Id.explanationText);

            mediaContainer = FindViewById<LinearLayout>(Resource.Id.mediaContainer);
            textContainer = FindViewById<LinearLayout>(Resource.Id.textContainer);

            retryButton = FindViewById<Button>(Resource.Id.retryButton);
            retryButton.Text = Res.strings.retry;
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
            cancelButton.Text = Res.strings.cancel;

            cancelButton.Click += OnCancelButtonClicked;
            // If the media info is not processed yet, its task is awaited before the retry action
            // runs, so the retry works with prepared media.
            retryButton.Click += async (sender, e) =>
            {
                if (viewModel != null)
                {
                    ReportMediaInfo infomedia = viewModel.InfoMedia;
                    if (!infomedia.IsProcessed)
                        await infomedia.InitMediaTask();
                    RetryAction retryAction = viewModel.RetryAction;
                    if (retryAction != null)
                        retryAction();
                }
            };

            // The field holds an empty model until UpdateView binds a real one.
            viewModel = new CellsViewModel.MediaCellViewModel();
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            viewModel = model as CellsViewModel.MediaCellViewModel;

            // Everything is reset first because the same row can be rebound to a model of another
            // type or state.
            retryButton.Visibility = ViewStates.Gone;
            cancelButton.Visibility = ViewStates.Gone;
            sendText.Visibility = ViewStates.Visible;
            mediaContainer.Visibility = ViewStates.Gone;

            // A null explanation hides the line entirely instead of leaving an empty gap.
            explanationText.Visibility = viewModel.Explanation == null ? ViewStates.Gone : ViewStates.Visible;
            explanationText.Text = viewModel.Explanation;

            cancelButton.Visibility = viewModel.IsCancelVisible ? ViewStates.Visible : ViewStates.Gone;
            retryButton.Visibility = viewModel.IsRetryVisible ? ViewStates.Visible : ViewStates.Gone;
            switch (viewModel.Type)
            {
                case MediaType.Photo:
                case MediaType.Video:
                    // The thumbnail view is added to the container only once; later binds reuse
                    // it, and its id check skips reloading the same thumbnail.
                    if (mediaView == null)
                    {
                        mediaView = new MediaItemThumbnailView(Context);
                        mediaView.SetGravity(GravityFlags.Left);
                        pad = (int)UtilsHelper.ConvertDpToPixel(Context, 8);
                        mediaView.SetPadding(pad, 0, 0, 0);
                        mediaContainer.AddView(mediaView);
                    }
                    // No onClose is passed, so the thumbnail's remove overlay stays hidden here.
                    mediaView.Populate(viewModel.ThumbnailId, viewModel.Type, viewModel.GetThumbnailFileName, DidTapThumbnail);
                    sendText.Visibility = ViewStates.Gone;
                    mediaContainer.Visibility = ViewStates.Visible;
                    return;
                default:
                    sendText.Text = viewModel.Description;
                    padSmall = (int)UtilsHelper.ConvertDpToPixel(Context, 2);
                    pad = (int)UtilsHelper.ConvertDpToPixel(Context, 8);
                    int spaceBetweeenTextAndButton = (int)UtilsHelper.ConvertDpToPixel(Context, 12);
                    // Reserves room at the right of the text for the buttons. Example: a cancel
                    // button with 16 px left padding gives 32, and if the wider uppercased label
                    // measures 100 px the sum is 132; half of it, 66, goes through
                    // ConvertDpToPixel to give the right padding.
                    int retryButtonSpace = 2 * cancelButton.PaddingLeft;
                    float retryButtonTextSize = Math.Max(cancelButton.Paint.MeasureText(Res.strings.cancel.ToUpper()), retryButton.Paint.MeasureText(Res.strings.retry.ToUpper())) + retryButtonSpace;//std buttons have maxWidth = 150dp (precalculated to fit text )
                    int buttonSpace = (int)UtilsHelper.ConvertDpToPixel(Context, retryButtonTextSize / 2);
                    // The buttons' visibility was already set from the view model above, so this
                    // checks the current state.
                    if (cancelButton.Visibility == ViewStates.Visible || retryButton.Visibility == ViewStates.Visible)
                    {
                        sendText.SetPadding(spaceBetweeenTextAndButton, 0, buttonSpace, 0);
                    }
                    else
                        sendText.SetPadding(spaceBetweeenTextAndButton, 0, spaceBetweeenTextAndButton, 0);
                    sendText.Visibility = ViewStates.Visible;
                    mediaContainer.Visibility = ViewStates.Gone;
                    textContainer.Visibility = ViewStates.Visible;
                    return;
            }
        }

        public void DidTapThumbnail(MediaItemThumbnailView view)
        {
            // Without an event or a delegate a tap does nothing.
            if (viewModel.DescriptorEvent != null && MediaDelegate != null)
            {
                // A URL containing the app's package name is opened directly, without asking for
                // storage permission.
                if (viewModel.MediaURL != null && viewModel.MediaURL.Contains(Context.PackageName))
                {
                    MediaDelegate.PresentMedia(viewModel.DescriptorEvent.Id, viewModel.MediaIndex);
                }
                else
                {
                    // The permission request runs in a background task; the media is shown only if
                    // the permission is granted, and a denial leaves the tap with no effect.
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        var result = await ((BaseActivity)Context).GetAppPermissionAsync(MarshmallowPermission.Permission.Storage, MarshmallowPermission.BBCustomActionType.MediaPhotoVideo);
                        if (result.Equals(MarshmallowPermission.PermissionStatus.Granted))
                        {
                            MediaDelegate.PresentMedia(viewModel.DescriptorEvent.Id, viewModel.MediaIndex);
                        }
                    });
                }
            }
        }

        void OnCancelButtonClicked(object sender, EventArgs e)
        {
            // A tap before a model is bound does nothing.
            viewModel?.CancelAction();
        }
    }
}
