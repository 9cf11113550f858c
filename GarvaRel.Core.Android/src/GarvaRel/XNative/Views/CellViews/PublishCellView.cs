using Android.Content;
using Android.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Screens;

namespace GarvaRel.XNative.Views.CellViews
{
    /// <summary>
    /// Custom view for a publish cell
    /// </summary>
    /// <seealso cref="UserGeneratedCellView" />
    public class PublishCellView : UserGeneratedCellView
    {
        GarvaRel.Shared.ViewModel.CellsViewModel.PublishCellViewModel viewModel;
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishCellView"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public PublishCellView (Context context) 
			: base (context)
		{            
		}

        /// <summary>
        /// Populates the specified event.
        /// </summary>
        /// <param name="ev">The event.</param>
        /// <param name="position">The position.</param>
        /// <param name="listCount">The list count.</param>
        public override void Populate(IEvent ev, int position, int listCount)
        {
            base.Populate(ev, position, listCount);
            ToggleViews();

            // One view model is kept for the life of the cell and re-pointed at each event when
            // the cell is recycled. An event that is not a PublishEvent reaches it as null.
            if(viewModel == null)
                viewModel = new GarvaRel.Shared.ViewModel.CellsViewModel.PublishCellViewModel(ev as PublishEvent);
            else
                viewModel.UpdateEvent(ev as PublishEvent);
            
            titleText.Text = viewModel.EventTitle;
            // The status image is shown only for failed events and hidden otherwise, so a recycled
            // cell does not keep an earlier failure marker.
            sendingImageView.Visibility = viewModel.Status == UserEventStatus.Failed
                ? ViewStates.Visible
                : ViewStates.Gone;
            
            var imageidentifier = 0;
            // Failed events use the "unread" icon variant, which replaces the read icon that
            // base.Populate set.
            if (viewModel.Status == UserEventStatus.Failed)
            {
                sendingImageView.SetImageResource(Resource.Drawable.ic_message_failed);
                imageidentifier = this.Resources.GetIdentifier(ev.Type.GetHomeScreenImageForEvent(isRead: false, isLongform: false).Replace(".png", ""), "drawable", base.Context.PackageName);
            }
            else
            {
                imageidentifier = this.Resources.GetIdentifier(ev.Type.GetHomeScreenImageForEvent(isRead: true, isLongform: false).Replace(".png", ""), "drawable", base.Context.PackageName);
            }
            //Populate image view and get the resource id
            
            if (imageidentifier > 0)
            {
                userImage.SetImageResource(imageidentifier);
            }
        }

    }
}
