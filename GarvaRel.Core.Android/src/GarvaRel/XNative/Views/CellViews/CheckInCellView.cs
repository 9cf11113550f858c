/*
 * Fills a home-list row for a user's check-in from a CheckinCellViewModel, showing the title,
 * time, cancel button, location and failure marker according to the event's status. The
 * constructor sizes the cancel button and wires it to CancelEvent. Populate creates the view-model
 * once, updates it on later calls and calls base.Populate last.
 */
using Android.Content;
using Android.Runtime;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using Android.Widget;
using Android.Views;
using GarvaRel.Core.Android;

namespace GarvaRel.XNative.Views.CellViews
{
    public class CheckinCellView : UserGeneratedCellView
    {
        /// <summary>
        /// Null until the first Populate. The cancel handler reads this field when clicked, so it
        /// acts on the most recently populated event.
        /// </summary>
        private CheckinCellViewModel viewModel;

        public CheckinCellView(Context context) : base(context)
        {
            cancelButton.LayoutParameters = new FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            cancelButton.Click += (sender, e) => 
            {
                viewModel.CancelEvent();
   			};
        }

        public override void Populate(IEvent ev, int position, int listCount)
        {
            ToggleViews();
            if (viewModel == null)
            {
                viewModel = new CheckinCellViewModel(ev as CheckinEvent);
            }
            else
            {
                viewModel.UpdateEvent(ev as CheckinEvent);
            }

            this.titleText.Text = viewModel.EventTitle;
            this.timeText.Visibility = viewModel.EventStatus == UserEventStatus.InProgress ? ViewStates.Gone : ViewStates.Visible;
            this.cancelButton.Visibility = viewModel.IsCancelButtonEnabled ? ViewStates.Visible : ViewStates.Gone;
            // The cancel button and the markers container are shown exclusively of each other.
            this.markersContainer.Visibility = viewModel.IsCancelButtonEnabled ? ViewStates.Gone : ViewStates.Visible;
            SetLocateForEvent(viewModel.HasLocation && viewModel.EventStatus == UserEventStatus.Completed);
            // While the check-in is in progress, sendingImageView is left as it was. Otherwise it
            // shows the failed icon for Failed and is Gone for any other status.
            if (viewModel.EventStatus != UserEventStatus.InProgress)
            {
                this.sendingImageView.SetImageResource(Resource.Drawable.ic_message_failed);
                this.sendingImageView.Visibility = viewModel.EventStatus == UserEventStatus.Failed ? ViewStates.Visible : ViewStates.Gone;
            }
            base.Populate(ev, position, listCount);
        }
    }
}
