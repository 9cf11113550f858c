using Android.Content;
using Android.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.XNative.Views.CellViews
{
    /// <summary>
    /// Custom view for a tracking cell, used in the tracking list
    /// </summary>
    /// <seealso cref="UserGeneratedCellView" />
    public class TrackingCellView: UserGeneratedCellView
    {
        TrackingCellViewModel viewModel;
        /// <summary>
        /// Initializes a new instance of the <see cref="TrackingCellView"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public TrackingCellView(Context context)
            : base(context)
        {
            // Tracking titles shrink their font to fit instead of being cut off.
            titleText.UseAutoResizeFont = true;
        }

        /// <summary>
        /// Populates the view based on the specified event
        /// </summary>
        /// <param name="ev">The ev.</param>
        /// <param name="position">The position.</param>
        /// <param name="listCount">The list count.</param>
        public override void Populate(IEvent ev, int position, int listCount)
        {
            // Unlike the other cells, the base Populate runs last here. It still overwrites the
            // time text, the originator, the icon and the background after this cell's own
            // settings.
            ToggleViews();

            if (viewModel == null)
                viewModel = new TrackingCellViewModel(ev as TrackingEvent);
            else
                viewModel.UpdateEvent(ev as TrackingEvent);


            titleText.Text = viewModel.Title;

            // Forced visible after ToggleViews, but SetLocateForEvent below can hide the map again
            // when there is no location.
            timeText.Visibility = ViewStates.Visible;
            mapImage.Visibility = ViewStates.Visible;
            cancelButton.Visibility = ViewStates.Gone;

            SetLocateForEvent(viewModel.HasLocation);

            base.Populate(ev, position, listCount);
        }

    }
}
