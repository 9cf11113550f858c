using System;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Screens;

namespace GarvaRel.XNative.Views.CellViews
{
    /// <summary>
    /// Base class for a user generated cell view, which is one of [PUBLISH, REPORT, TRACKING]
    /// </summary>
    /// <seealso cref="HomeListCellView" />
    public abstract class UserGeneratedCellView : HomeListCellView
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UserGeneratedCellView"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        protected UserGeneratedCellView(Context context) : base(context)
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Populates the specified event.
        /// </summary>
        /// <param name="ev">The event.</param>
        /// <param name="position">The position.</param>
        /// <param name="listCount">The list count.</param>
        public override void Populate(IEvent ev, int position, int listCount)
        {
            base.Populate(ev, position, listCount);
            // User cells always use the read background, whatever the event's read state.
            SetBackground(position, listCount, isRead: true);

            // The map icon and sender text carry the row position as their content description.
            // This replaces the map label set in SetAccessibility.
            mapImage.ContentDescription = position.ToString();
            titleText.ContentDescription = $"{ev.Type.ToString()}_{UtilsHelper.convertAutomation24HrFormat(ev.Start)}";
            systemNameText.ContentDescription = position.ToString();
        }



        /// <summary>
        /// Toggles the views.
        /// </summary>
        protected override void ToggleViews()
        {
            base.ToggleViews();
            // Invisible rather than Gone keeps the organization logo's space, so the user image
            // stays aligned with other cells.
            organizationImage.Visibility = ViewStates.Invisible;
            userImage.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Sets whether to locate for event.
        /// </summary>
        /// <param name="showLocation">if set to <c>true</c> [show location].</param>
        protected void SetLocateForEvent(bool showLocation)
        {
            mapImage.Visibility = showLocation
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        /// <summary>
        /// Sets whether to display attachment for event.
        /// </summary>
        /// <param name="showMedia">if set to <c>true</c> [show attachment].</param>
        protected void SetMediaForEvent(bool showMedia)
        {
            cameraView.Visibility = showMedia
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        #endregion
    }
}
