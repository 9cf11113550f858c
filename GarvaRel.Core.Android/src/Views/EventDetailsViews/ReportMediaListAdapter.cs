/*
 * Adapts the media items of an event's report to list cells. Count and the indexer read
 * eventReport.Report.Media on each call, so they follow that list as it changes. CreateMedia
 * inflates a cell and wires its buttons once, keeping a ViewHolder in the view's Tag. On every
 * call it rebinds the holder's view model to the media at the position and refreshes the image,
 * text, button visibility, divider and background. Retry and cancel act through the view model,
 * which stays bound to whatever media the cell shows.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using CellsViewModel = GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class ReportMediaListAdapter : BaseAdapter<ReportMediaInfo>
    {
        readonly Context context;
        readonly EventWithReport eventReport;
        public ReportMediaListAdapter(Context ctx, EventWithReport eventReport)
        {
            context = ctx;
            this.eventReport = eventReport;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return convertView;
        }

        public override int Count
        {
            get { return eventReport.Report.Media.Count; }
        }

        public override ReportMediaInfo this[int index]
        {
            get { return eventReport.Report.Media[index]; }
        }

        public override int GetItemViewType(int position)
        {
            return position;
        }

        /// <summary>
        /// Inflation and click wiring run only when convertView is null. A recycled view keeps the
        /// holder, view model and handlers, while the view model's media, the image,
        /// text, buttons and background below are set on every call.
        /// </summary>
        private View CreateMedia(View convertView, int position)
        {
            // A recycled view brings back its holder through Tag; a new one gets its holder below.
            var holder = convertView?.Tag as ViewHolder;

            if (convertView == null)
            {
                var viewModel = new CellsViewModel.MediaCellViewModel();
                var mediaInfo = eventReport.Report.Media[position];
                viewModel.InfoMedia = mediaInfo;
                holder = new ViewHolder(viewModel);
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.listcell_event_media, null);

                holder.Image = convertView.FindViewById<ImageView>(Resource.Id.mediaThumbnail);
                holder.ExplanationText = convertView.FindViewById<AHTextView>(Resource.Id.failMsg);
                holder.RetryBtn = convertView.FindViewById<AHButton>(Resource.Id.btnRetry);
                holder.CancelBtn = convertView.FindViewById<AHButton>(Resource.Id.btnCancel);
                holder.Divider = convertView.FindViewById(Resource.Id.divider);

                // Handlers read holder.ViewModel at click time, so after recycling they act on the
                // media currently bound, not the one present at creation.
                holder.CancelBtn.Click += (sender, e) =>
                {
                    holder.ViewModel.CancelAction();
                };

                holder.RetryBtn.Click += (sender, e) =>
                {
                    var currentMedia = holder.ViewModel.InfoMedia;
                    Logger.Verbose("Creating new media task: " + currentMedia.FileName);
                    try
                    {
                        // A fresh processing task is created and observed only for media not yet
                        // processed. Any failure is logged and not thrown out of the click
                        // handler.
                        if (!currentMedia.IsProcessed)
                        {
                            currentMedia.InitMediaTask();
                            currentMedia.ProcessingTask.Subscribe(new MediaProcessingProgressObserver("retry observer"));
                        }
                        holder.ViewModel.RetryAction();
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Error(new LoggerParams().WithMessage("Failed to retry media").WithExcpetion(ex));
                    }
                };

                convertView.Tag = holder;
            }
            holder = (ViewHolder)convertView.Tag;
            holder.ViewModel.InfoMedia = eventReport.Report.Media[position];
            var url = holder.ViewModel.MediaURL;
            holder.Image.SetImageURI(global::Android.Net.Uri.Parse(url));
            holder.ExplanationText.Text = holder.ViewModel.Explanation;

            holder.RetryBtn.Text = Res.strings.retry;
            holder.CancelBtn.Text = Res.strings.cancel;
            holder.CancelBtn.Visibility = holder.ViewModel.IsCancelVisible ? ViewStates.Visible : ViewStates.Gone;
            holder.RetryBtn.Visibility = holder.ViewModel.IsRetryVisible ? ViewStates.Visible : ViewStates.Gone;
            // Invisible keeps the divider's space in the first row, while Gone on the buttons
            // removes theirs.
            holder.Divider.Visibility = position == 0 ? ViewStates.Invisible : ViewStates.Visible;
            // With Count 3, position 2 gets the bottom background and positions 0 and 1 the center
            // one.
            if (position == Count - 1)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_alert_bottom);
            }
            else
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_alert_center);
            }

            return convertView;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in a view's Tag.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {

            public ViewHolder(CellsViewModel.MediaCellViewModel viewModel)
            {
                ViewModel = viewModel;
            }

            public View Divider;

            public ImageView Image;
            public AHButton CancelBtn;
            public AHButton RetryBtn;

            public AHTextView ExplanationText;
            public CellsViewModel.MediaCellViewModel ViewModel { get; private set; }
        }
    }
}
