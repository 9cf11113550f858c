/*
 * Fills a home-list row for an emergency from an EmergencyCellViewModel. Populate sets the title,
 * sender and time, then drives sendingImageView by status. It shows a spinning sending icon while
 * in progress and the failed icon when failed, and hides it once completed, when location and
 * media are shown instead. After base.Populate it may replace the user image with the emergency
 * button icon.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using GarvaRel.Shared.Utils;

namespace GarvaRel.XNative.Views.CellViews
{
    public class EmergencyCellView : UserGeneratedCellView
    {       
       

        private EmergencyCellViewModel viewModel;

        public EmergencyCellView(Context context) : base(context)
        {
            this.titleText.UseAutoResizeFont = true;
        }

        public override void Populate(IEvent ev, int position, int listCount)
        {
            ToggleViews();
            if (viewModel == null)
            {
                viewModel = new EmergencyCellViewModel(ev as EmergencyEvent);
            }
            else
            {
                viewModel.UpdateEvent(ev as EmergencyEvent);
            }            

            this.cancelButton.Visibility = ViewStates.Gone;
            this.sendingImageView.Visibility = ViewStates.Visible;
           
            this.titleText.Text = viewModel.EventTitle;
            this.systemNameText.Text = this.viewModel.FromName;
            this.timeText.Text = viewModel.TimeStamp;
           
            this.failedImageView.Visibility = viewModel.IsFailedMedia ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            // GetStatusIdentifier returns 0 for Completed, but the Completed branch below hides
            // the view anyway.
            this.sendingImageView.SetImageResource(this.GetStatusIdentifier());
            //we need to distinguish between emergencies that weren't sent and between those that were but in the process of delivary, only the latter needs to show the current location and images
            if (viewModel.Status == UserEventStatus.Completed)
            {
                SetLocateForEvent(viewModel.HasLocation);
                SetMediaForEvent(viewModel.HasMedia);
                if (sendingImageView.Animation != null)
                {
                    this.sendingImageView.ClearAnimation();
                }
                this.sendingImageView.Visibility = ViewStates.Gone;
            }
            else if(viewModel.Status == UserEventStatus.InProgress)
            {
                // The rotation is reloaded and restarted on each Populate while the status stays
                // in progress.
                Android.Views.Animations.Animation rotation = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Core.Android.Resource.Animation.infinite_rotate);
                this.sendingImageView.StartAnimation(rotation);
            }
            else if (sendingImageView.Animation != null)
            {
                // Stops a rotation left from an earlier in-progress state, for example once the
                // emergency fails.
                this.sendingImageView.ClearAnimation();
            }
            base.Populate(ev, position, listCount);

            // Runs after base.Populate, so this is the last image set on userImage here. The
            // drawable is looked up by name, taking the home-screen image file name minus ".png".
            // GetIdentifier returns 0 when nothing matches, and the image is then left unchanged.
            var emergencyIcon = 0;
            if (viewModel.ShowBLEButtonEmergencyIcon)
            {
                emergencyIcon = Resources.GetIdentifier(EventUtils.GetHomeScreenImageForEvent(ev.Type, false, true).Replace(".png", ""), "drawable", Context.PackageName);
                //user image
                if (emergencyIcon > 0)
                    userImage.SetImageResource(emergencyIcon);
            }
        }

        /// <summary>
        /// Maps the status to a drawable: the sending icon for InProgress, the failed icon for
        /// Failed, and 0 for every other status.
        /// </summary>
        private int GetStatusIdentifier()
        {
            switch (viewModel.Status)
            {
                case UserEventStatus.InProgress:
                    return Core.Android.Resource.Drawable.message_status_sending;
                case UserEventStatus.Failed:
                    return Core.Android.Resource.Drawable.ic_message_failed;
                default:
                    return 0;
            }
        }
    }
}
