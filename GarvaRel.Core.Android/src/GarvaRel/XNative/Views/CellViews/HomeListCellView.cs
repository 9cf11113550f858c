/*
 * Inflates one shared list-cell layout into a FrameLayout, caches its child views in protected
 * fields, and fills the parts every home-list cell has in common from an IEvent. Subclasses
 * override Populate and ToggleViews: Populate sets the divider, the relative time, the originator
 * text, an automation description and an event-type icon, and ToggleViews resets visibilities to a
 * default that subclasses then adjust. SetBackground picks a top, centre, bottom or single
 * drawable from the row position. The context passed in is kept so RunOnUiThread and ContextObject
 * can reach it later.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Screens;

namespace GarvaRel.XNative.Views.CellViews
{
    /// <summary>
    /// Base class for custom views of all of the different cells used in all of the list views in the app
    /// </summary>
    /// <seealso cref="Android.Widget.FrameLayout" />
    /// <seealso cref="Android.Views.View.IOnClickListener" />
    public abstract class HomeListCellView : FrameLayout, View.IOnClickListener, IView
    {
        #region Fields
        protected ImageView organizationImage;
        protected ImageView personellAccountentSubIcon;
        protected ImageView userImage;
        protected AutoResizeTextView titleText;
        protected AHTextView systemNameText;
        protected AHTextView timeText;
        protected AHTextView endedText;
        protected AHTextView LiveLabelView;
        protected TextView LiveSymbolView;
        protected View mapImage;
        protected ImageView cameraView;
        protected AHButton cancelButton;
        protected AHButton retryButton;
        protected View divider;
        protected View buttonSpacer;
        protected AHTextView replyText;
        protected ViewGroup relatedMessagesContainer;
        protected AHTextView numberOfRelatedMessagesText;
        protected AHTextView relatedMessagesText;
        protected AHTextView updateStatus;
        protected ImageView sendingImageView;
        protected ImageView failedImageView;
        protected long eventTimeStamp;
        protected bool isUserEvent;
        protected View unreadAlertIndicator;
        protected ViewGroup markersContainer;
        protected ViewGroup replyEndedontainer;
        private readonly Context context;

        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="HomeListCellView"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        protected HomeListCellView(Context context) : base(context)
        {
            // Kept for RunOnUiThread and ContextObject; base.Context is used elsewhere.
            this.context = context;
            // Passing this as the root attaches the inflated layout as children of this
            // FrameLayout, which is why the FindViewById calls below find the ids on this.
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.listcell_message, this);

            organizationImage = FindViewById<ImageView>(Resource.Id.organizationImage);
            personellAccountentSubIcon = FindViewById<ImageView>(Resource.Id.personnel_accountability_sub_icon);         
            userImage = FindViewById<ImageView>(Resource.Id.userImage);
            sendingImageView = FindViewById<ImageView>(Resource.Id.sendingImage);
            failedImageView = FindViewById<ImageView>(Resource.Id.failedImage);
            titleText = FindViewById<AutoResizeTextView>(Resource.Id.titleText);
            systemNameText = FindViewById<AHTextView>(Resource.Id.systemNameText);
            markersContainer = FindViewById<ViewGroup>(Resource.Id.markers_container);
            timeText = FindViewById<AHTextView>(Resource.Id.timeText);
            replyText = FindViewById<AHTextView>(Resource.Id.replyText);
            endedText = FindViewById<AHTextView>(Resource.Id.endedText);
            LiveLabelView = FindViewById<AHTextView>(Resource.Id.liveText);
            LiveSymbolView = FindViewById<TextView>(Resource.Id.liveSymbolText);
            replyEndedontainer = FindViewById<ViewGroup>(Resource.Id.replay_ended_container);
            mapImage = FindViewById(Resource.Id.mapImage);
            cameraView = FindViewById<ImageView>(Resource.Id.cameraImage);

            cancelButton = FindViewById<AHButton>(Resource.Id.cancelButtonMessage);
            retryButton = FindViewById<AHButton>(Resource.Id.retryButtonMessage);
            divider = FindViewById(Resource.Id.divider);

            numberOfRelatedMessagesText = FindViewById<AHTextView>(Resource.Id.numberOfRelatedMessagesText);
            relatedMessagesText = FindViewById<AHTextView>(Resource.Id.relatedMessagesText);
            relatedMessagesContainer = FindViewById<ViewGroup>(Resource.Id.relatedMessagesContainer);
            updateStatus = FindViewById<AHTextView>(Resource.Id.updateStatus);
            unreadAlertIndicator = FindViewById(Resource.Id.unreadAlertIndicator);


            // These helpers dereference the cached fields, so they must run after every lookup
            // above; an id missing from the layout would leave its field null.
            InitializeStrings();
            AdjustButtonsWidth();
            // Both buttons use this view as their listener, but OnClick is empty here;
            // ReportCellView attaches its own Click handlers that call its view model.
            cancelButton.SetOnClickListener(this);
            retryButton.SetOnClickListener(this);
            SetAccessibility();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Deliberately empty; cell-specific button behaviour is wired by subclasses.
        /// </summary>
        public void OnClick(View v)
        {
        }

        /// <summary>
        /// Populates the specified event.
        /// </summary>
        /// <param name="ev">The event.</param>
        /// <param name="position">The position.</param>
        /// <param name="listCount">The list count.</param>
        public virtual void Populate(IEvent ev, int position, int listCount)
        {
            // The first row has no divider above it; Invisible rather than Gone keeps the
            // divider's space, so every row is the same height.
            divider.Visibility = position == 0 ? ViewStates.Invisible : ViewStates.Visible;

            // Shows time since LastUpdateTime, not since Start.
            timeText.Text = ev.LastUpdateTime.ToTimeSinceString();

            systemNameText.Text = ev.OriginatorText;
            // Same type-and-start string that UserGeneratedCellView sets again after calling this
            // method.
            titleText.ContentDescription = $"{ev.Type.ToString()}_{UtilsHelper.convertAutomation24HrFormat(ev.Start)}";

            // GetIdentifier expects the drawable's entry name without an extension, so ".png" is
            // stripped, e.g. "icon.png" becomes "icon"; the icon is always the read variant here.
            var imageidentifier = this.Resources
                .GetIdentifier(ev.Type.GetHomeScreenImageForEvent(isRead: true,
                isLongform: false).Replace(".png", ""), "drawable",
                                      base.Context.PackageName);
            // GetIdentifier returns 0 when no drawable has that name, and in that case the
            // previous image is left in place.
            if (imageidentifier > 0)
            {
                userImage.SetImageResource(imageidentifier);
            }
        }

        /// <summary>
        /// Resets to the default cell state before each subclass shows its own parts; subclasses
        /// call this first and then override. The sub-icon and reply text are Invisible rather than
        /// Gone, so they keep their space in the layout.
        /// </summary>
        protected virtual void ToggleViews()
        {
            organizationImage.Visibility = ViewStates.Gone;
            personellAccountentSubIcon.Visibility = ViewStates.Invisible;
            replyText.Visibility = ViewStates.Invisible;
            retryButton.Visibility = ViewStates.Gone;
            cancelButton.Visibility = ViewStates.Gone;
            relatedMessagesContainer.Visibility = ViewStates.Gone;
            markersContainer.Visibility = ViewStates.Visible;
            timeText.Visibility = ViewStates.Visible;            
        }

        /// <summary>
        /// Sets the background.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="listCount">The list count.</param>
        /// <param name="isRead">if set to <c>true</c> [is read].</param>
        protected void SetBackground(int position, int listCount, bool isRead)
        {
            // Example with listCount 3: position 0 gives top, position 1 gives centre because 1 <
            // 2, and position 2 gives bottom. With listCount 1, position 0 gives single.
            if (position == 0 && listCount == 1)
            {
                SetBackgroundResource(Resource.Drawable.listcell_user_single);
            }
            else if (position == 0)
            {
                SetBackgroundResource(Resource.Drawable.listcell_user_top);
            }
            else if (position < listCount - 1)
            {
                SetBackgroundResource(Resource.Drawable.listcell_user_center);
            }
            else
            {
                SetBackgroundResource(Resource.Drawable.listcell_user_bottom);
            }
        }

        /// <summary>
        /// Sets the accessibility.
        /// </summary>
        private void SetAccessibility()
        {
            // Gives screen readers a label for each image and button that has no visible text.
            organizationImage.ContentDescription = Res.accessibility.general_organization_logo;
            mapImage.ContentDescription = Res.accessibility.home_alert_map_icon;
            cameraView.ContentDescription = Res.accessibility.home_alert_camera_icon;
            retryButton.ContentDescription = Res.accessibility.events_views_header_retry_button;
            cancelButton.ContentDescription = Res.accessibility.checkin_cell_cancel_button;
            userImage.ContentDescription = Res.accessibility.checkin_cell_user_image;
        }

        /// <summary>
        /// Initializes the strings.
        /// </summary>
        private void InitializeStrings()
        {
            // Labels come from Res.strings at construction time, so they are set once per view and
            // not again on Populate.
            endedText.Text = Res.strings.ended;
            retryButton.Text = Res.strings.retry;
            cancelButton.Text = Res.strings.cancel;
        }

        /// <summary>
        /// Adjusts the buttons width.
        /// </summary>
        private void AdjustButtonsWidth()
        {
            // Both buttons get one shared width: the wider of the two upper-cased labels, plus the
            // left padding counted twice for both sides. Example: cancel measures 60 px, retry 48
            // px and padding is 12 px, so both buttons become 60 + 24 = 84 px wide.
            int padding = cancelButton.PaddingLeft * 2;
            var width = Math.Max(cancelButton.Paint.MeasureText(Res.strings.cancel.ToUpper()), retryButton.Paint.MeasureText(Res.strings.retry.ToUpper())) + padding;

            // The LayoutParameters object is edited and then assigned back so that the new width
            // is applied; it is non-null because the buttons come from inflation.
            var layoutparams = cancelButton.LayoutParameters;
            layoutparams.Width = (int)width;
            cancelButton.LayoutParameters = layoutparams;

            // The same width is reused for retry, so both buttons line up when they are shown.
            layoutparams = retryButton.LayoutParameters;
            layoutparams.Width = (int)width;
            retryButton.LayoutParameters = layoutparams;
        }

        #endregion
        /// <summary>
        /// Requires the stored context to be an Activity; with any other context the cast yields
        /// null and the call throws.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            (context as Activity).RunOnUiThread(action);
        }

        /// <summary>
        /// Exposes the same context as an untyped object.
        /// </summary>
        public object ContextObject { get => context; }
    }
}
