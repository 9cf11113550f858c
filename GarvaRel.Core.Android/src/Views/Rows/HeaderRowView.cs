/*
 * Renders the header of an event detail: sender, title, timestamps, a severity or user icon,
 * attachment and send-status markers, and retry and cancel buttons. The constructor takes the row
 * model only to pick text padding by event type. UpdateView then binds a HeaderCellViewModel,
 * toggles each marker from its flags, and refreshes the accessibility text last because that
 * depends on the bound model. Retry and cancel taps are forwarded to the bound model, and the view
 * implements IView so it can be registered with that model.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using Android.Util;
using Android.Views.Accessibility;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class HeaderRowView : LinearLayout, IView
    {
        /// <summary>
        /// Bound by UpdateView and read by the button handlers and the accessibility lookup; null
        /// until then.
        /// </summary>
        HeaderCellViewModel headerModel = default;

        TextView fromText = default;
        TextView titleText = default;
        TextView dateText = default;
        ImageView failureImage = default;
        ImageView sendingImage = default;
        ImageView userIcon = default;
        ImageView paIcon = default;
        Button cancelButton = default;
        Button retryButton = default;
        ImageView attachmentIcon = default;
        TextView updatedDateText = default;
        /// <summary>
        /// Padding in dp, set once in Initialize and converted to pixels there; topPadding is
        /// applied only to the from text.
        /// </summary>
        int leftPadding;
        int topPadding;

        /// <summary>
        /// Every constructor needs the row model, which decides the padding before any model is
        /// bound.
        /// </summary>
        public HeaderRowView(Context context, DetailsRowDescriptor model) : base(context)
        {
            Initialize(model);
        }

        public HeaderRowView(Context context, IAttributeSet attrs, DetailsRowDescriptor model) : base(context, attrs)
        {
            Initialize(model);
        }

        public HeaderRowView(Context context, IAttributeSet attrs, int defStyle, DetailsRowDescriptor model) : base(context, attrs, defStyle)
        {
            Initialize(model);
        }

        void Initialize(DetailsRowDescriptor model)
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_header_row, this, true);

            // Emergency events get 8dp left and 5dp top padding, report events get 8dp left with
            // top left at 0, and any other event gets no padding.
            if (model.DescriptorEvent is GarvaRel.Shared.Model.EmergencyEvent)
            {
                leftPadding = 8;
                topPadding = 5;
            }
            else if (model.DescriptorEvent is GarvaRel.Shared.Model.ReportEvent)
            {
                leftPadding = 8;
            }
            else
            {
                leftPadding = 0;
                topPadding = 0;
            }

            FindViewById(Resource.Id.titleText).SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), 0, 0, 0);
            FindViewById(Resource.Id.dateText).SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), 0, 0, 0);
            FindViewById(Resource.Id.fromText).SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), (int)UtilsHelper.ConvertDpToPixel(Context, topPadding), 0, 0);
            FindViewById(Resource.Id.updatedDateText).SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), 0, 0, 0);

            titleText = FindViewById<TextView>(Resource.Id.titleText);
            fromText = FindViewById<TextView>(Resource.Id.fromText);
            dateText = FindViewById<TextView>(Resource.Id.dateText);
            updatedDateText = FindViewById<TextView>(Resource.Id.updatedDateText);
            userIcon = FindViewById<ImageView>(Resource.Id.iconView);
            paIcon = FindViewById<ImageView>(Resource.Id.pa_icon);
            failureImage = FindViewById<ImageView>(Resource.Id.messageStatusFailed);
            sendingImage = FindViewById<ImageView>(Resource.Id.messageStatusSending);
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
            cancelButton.Click += CancelButtonClicked;
            retryButton = FindViewById<Button>(Resource.Id.retryButton);
            retryButton.Click += RetryButtonClicked;
            // An empty handler makes the header clickable without any action of its own.
            this.Click += (r, e) => { };
            retryButton.Text = Res.strings.retry;
            cancelButton.Text = Res.strings.cancel;
            AdjustButtonsWidth();
            attachmentIcon = FindViewById<ImageView>(Resource.Id.attachmentIcon);
        }

        private void SetAccessibility()
        {
            retryButton.ContentDescription = Res.accessibility.events_views_header_retry_button;
            cancelButton.ContentDescription = Res.accessibility.events_views_header_cancel_button;
            sendingImage.ContentDescription = Res.accessibility.events_views_header_sending_image;
            failureImage.ContentDescription = Res.accessibility.events_views_header_failed_image;
            userIcon.ContentDescription = getSeverityAutomationIconResource();
        }

        /// <summary>
        /// Resolves the bound model's ImageName to a drawable id and maps it to a word placed in
        /// the severity description; for example, ic_severity_medium gives "Moderate". An unknown
        /// name or any other drawable falls back to the generic user icon description. It needs
        /// headerModel to be set, so it runs only from UpdateView.
        /// </summary>
        private string getSeverityAutomationIconResource()
        {
            var imageResourceExists = Resources.GetIdentifier(headerModel.ImageName, "drawable", Context.PackageName);
            if (imageResourceExists == Resource.Drawable.ic_severity_high)
            {
                return string.Format(Res.accessibility.home_alert_severity, "High");
            }
            else if (imageResourceExists == Resource.Drawable.ic_severity_informational)
            {
                return string.Format(Res.accessibility.home_alert_severity, "Informational");
            }
            else if (imageResourceExists == Resource.Drawable.ic_severity_low)
            {
                return string.Format(Res.accessibility.home_alert_severity, "Low");
            }
            else if (imageResourceExists == Resource.Drawable.ic_severity_medium)
            {
                return string.Format(Res.accessibility.home_alert_severity, "Moderate");
            }
            else if (imageResourceExists == Resource.Drawable.ic_severity_unknown)
            {
                return string.Format(Res.accessibility.home_alert_severity, "Unknown");
            }
            else if (imageResourceExists == Resource.Drawable.ic_update_user_status)
            {
                return string.Format(Res.accessibility.home_alert_severity, "AOIcon");
            }
            else
            {
                return Res.accessibility.events_views_header_user_icon;
            }
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            headerModel = (HeaderCellViewModel)model;
            // Registers this view with each new model before any of its values are read.
            this.Register(headerModel, null);

            fromText.Text = headerModel.From;
            titleText.Text = headerModel.Title;
            dateText.Text = headerModel.TimeStamp;

            // The updated-timestamp line shows only when UpdatedTimeStamp has text.
            updatedDateText.Visibility = !(string.IsNullOrEmpty(headerModel.UpdatedTimeStamp)) ? ViewStates.Visible : ViewStates.Gone;
            updatedDateText.Text = headerModel.UpdatedTimeStamp;

            // ImageName is resolved by name to a drawable id. The default user drawable is loaded
            // but then hidden, so only severity or other icons show.
            Drawable drawable = ContextCompat.GetDrawable(Context, Resources.GetIdentifier(headerModel.ImageName, "drawable", Context.PackageName));
            userIcon.SetImageDrawable(drawable);
            if (Resources.GetIdentifier(headerModel.ImageName, "drawable", Context.PackageName) == Resource.Drawable.ic_default_user)
            {
                userIcon.Visibility = ViewStates.Gone;
            }
            else
            {
                userIcon.Visibility = ViewStates.Visible;
            }

            fromText.Visibility = ViewStates.Visible;
            // Each marker and button follows one model flag, and every flag is applied on each
            // update, so nothing from an earlier model stays visible.
            paIcon.Visibility = headerModel.IsPaIconVisible ? ViewStates.Visible : ViewStates.Gone;
            retryButton.Visibility = headerModel.IsRetryVisible ? ViewStates.Visible : ViewStates.Gone;
            cancelButton.Visibility = headerModel.IsCancelVisible ? ViewStates.Visible : ViewStates.Gone;
            sendingImage.Visibility = headerModel.IsMediaInProgress ? ViewStates.Visible : ViewStates.Gone;
            failureImage.Visibility = headerModel.IsFailedMedia ? ViewStates.Visible : ViewStates.Gone;

            attachmentIcon.Visibility = headerModel.HasAttachment ? ViewStates.Visible : ViewStates.Gone;

            // Clearing before starting restarts the rotate_cw animation from the beginning on
            // every update; when the sending marker is hidden, any running rotation is simply
            // stopped.
            if (sendingImage.Visibility != ViewStates.Visible)
            {
                sendingImage.ClearAnimation();
            }
            else
            {
                sendingImage.ClearAnimation();
                sendingImage.StartAnimation(global::Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Resource.Animation.rotate_cw));
            }

            // Set last because the icon description reads the model bound above.
            SetAccessibility();
        }

        /// <summary>
        /// Part of IView: work is handed to UiScheduler rather than run directly, and ContextObject
        /// exposes the Android context.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }

        public object ContextObject
        {
            get
            {
                return this.Context;
            }
        }

        /// <summary>
        /// Gives both buttons the same width: the wider of the two labels measured in upper case,
        /// plus twice the cancel button's left padding. For example, labels measuring 60 and 48
        /// pixels with 12 pixels of padding give both buttons a width of 84.
        /// </summary>
        void AdjustButtonsWidth()
        {
            var padding = 2 * cancelButton.PaddingLeft;
            var width = Math.Max(cancelButton.Paint.MeasureText(Res.strings.cancel.ToUpper()),
                retryButton.Paint.MeasureText(Res.strings.retry.ToUpper())) + padding;
            var layoutParams = cancelButton.LayoutParameters;
            layoutParams.Width = (int)width;
            cancelButton.LayoutParameters = layoutParams;
            layoutParams = retryButton.LayoutParameters;
            layoutParams.Width = (int)width;
            retryButton.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// Uses the null-conditional operator, so a tap before any model is bound does nothing.
        /// </summary>
        void CancelButtonClicked(object sender, EventArgs e)
        {
            headerModel?.OnCancel();
        }

        void RetryButtonClicked(object sender, EventArgs e)
        {
            headerModel?.OnRetry();
        }
    }
}
