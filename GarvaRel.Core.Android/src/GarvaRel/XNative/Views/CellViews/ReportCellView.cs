/*
 * Shows a user report in a list cell through a ReportCellViewModel, which is created on the first
 * Populate and then reused through UpdateEvent when the view is recycled for another report. Each
 * Populate runs the base chain first, resets visibilities with ToggleViews, and then sets the
 * title, time, markers, buttons and status icons from the view model's status flags. The cancel
 * and retry buttons call the view model, so they act on whichever report the cell holds at the
 * moment of the click.
 */
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens;

namespace GarvaRel.XNative.Views.CellViews
{
    /// <summary>
    /// Custom view for a report cell
    /// </summary>
    /// <seealso cref="UserGeneratedCellView" />
    public class ReportCellView : UserGeneratedCellView
    {
        /// <summary>
        /// Null until the first Populate, and the button handlers dereference it, so clicks depend
        /// on Populate having run.
        /// </summary>
        ReportCellViewModel viewModel;
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportCellView"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public ReportCellView (Context context)
			: base (context)
		{
            // Replacing the parameters with wrap-content drops the shared fixed width that the
            // base constructor computed, so each button sizes to its own label.
            cancelButton.LayoutParameters = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            retryButton.LayoutParameters = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);                        
            // The lambdas read the field when clicked, so after recycling they act on the current
            // report and not on the first one.
            cancelButton.Click += (sender, e) => viewModel.CancelReport();
            retryButton.Click += (sender, e) =>  viewModel.RetrySendReport();
		}


        /// <summary>
        /// Populates the specified ev.
        /// </summary>
        /// <param name="ev">The ev.</param>
        /// <param name="position">The position.</param>
        /// <param name="listCount">The list count.</param>
        public override void Populate(IEvent ev, int position, int listCount)
        {
            // The base chain sets the shared text, icon and background first, and ToggleViews then
            // resets visibilities, so everything below overrides both.
            base.Populate(ev, position, listCount);
            ToggleViews();
            // Register runs only when the view model is created, so each cell registers a single
            // view model however many times it is repopulated.
            if (viewModel==null)
            {
                viewModel = new ReportCellViewModel(ev as ReportEvent);
                this.Register(viewModel);
            }
            else
                viewModel.UpdateEvent(ev as ReportEvent);

             

            titleText.Text = viewModel.Title;
            titleText.Visibility = ViewStates.Visible;
            // Elapsed time is shown only while the report is in progress.
            timeText.Visibility = viewModel.Status == UserEventStatus.InProgress ? ViewStates.Visible : ViewStates.Gone;
            systemNameText.Text = viewModel.FromName;
            
            // The markers and the action buttons share one place: if cancel or retry is shown, the
            // markers are hidden, and they show only when neither button is visible.
            markersContainer.Visibility = viewModel.IsCancelVisible || viewModel.IsRetryVisible
                ? ViewStates.Gone
                : ViewStates.Visible;

            cancelButton.Visibility = viewModel.IsCancelVisible
                  ? ViewStates.Visible
                  : ViewStates.Gone;

            retryButton.Visibility = viewModel.IsRetryVisible
                  ? ViewStates.Visible
                  : ViewStates.Gone;

            failedImageView.Visibility = viewModel.IsFailedMedia
                ? ViewStates.Visible
                : ViewStates.Gone;

            // Location and media icons appear only while the report is in progress, even if the
            // report has them.
            SetLocateForEvent(viewModel.HasLocation && viewModel.Status == UserEventStatus.InProgress);
            SetMediaForEvent(viewModel.HasMedia && viewModel.Status == UserEventStatus.InProgress);

            // A rotation animation is loaded and started on every Populate while media is sending.
            // The other branch clears it, so a recycled cell does not keep spinning for a report
            // that has finished.
            if(viewModel.IsMediaInProgress)
            {
                sendingImageView.Visibility = ViewStates.Visible;
                Animation circleAnimation = AnimationUtils.LoadAnimation(Context, Resource.Animation.infinite_rotate);
                sendingImageView.StartAnimation(circleAnimation);
            }
            else
            {
                if (sendingImageView.Animation != null)
                    sendingImageView.ClearAnimation();
                sendingImageView.Visibility = ViewStates.Gone;
            }

            // Requests a redraw after the visibility changes.
            this.Invalidate();
        }


        /// <summary>
        /// Gets the status identifier icon resource.
        /// </summary>
        /// <returns>The status identifier icon resource.</returns>
        private int GetStatusIdentifierIconResource()
        {
            // Sending takes precedence over failed; 0 means no status icon.
            if(viewModel.IsMediaInProgress)
                return Resource.Drawable.message_status_sending;

            if(viewModel.IsFailedMedia)
                return Resource.Drawable.ic_message_failed;

            return 0;
        }
    }
}
