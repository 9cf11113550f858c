/*
 * Shows a published alert's details. The header holds the originator, the time, the title and a
 * body that is cut to five lines with a tappable more/less toggle. Below it come optional type and
 * severity rows, an additional-info link, delivery counts with one row per response, and an End
 * Alert button. UpdateView drives it all: the first call builds PublishAlertDetailViewModel with
 * this view's callbacks and fills the fixed parts, and later calls swap the event and refresh or
 * redraw. Refresh results reach onRefreshSuccess, and detaching or pausing cancels the view
 * model's work.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Reporting;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using Newtonsoft.Json;
using Shared.Model;
using Shared.ViewModel.DialogViewModels;
using EventUtils = GarvaRel.Shared.Utils.EventUtils;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class PublishAlertDetailView : BaseEventDetailView, View.IOnAttachStateChangeListener
    {
        public override EventType EventType => EventType.Publish;
        public override int EventId
        {
            get
            {
                // -1 stands for "no event yet" until the first UpdateView assigns publishEvent.
                return publishEvent == null ? -1 : publishEvent.Id;
            }
        }

        private View headerContainer;
        private View titleDivider;
        private View bottomDivider;
        /// <summary>
        /// Number of body lines shown while collapsed. The toggle click also uses it to restore the
        /// collapsed state.
        /// </summary>
        private readonly int MAX_LINES = 5;
        /// <summary>
        /// Appended before the toggle text when the body is cut. Its length is subtracted from the
        /// cut point in TrimText.
        /// </summary>
        private readonly string ELLIPSIS = "...";
        private LinearLayout severityLayout;
        private LinearLayout typeLayout;
        private ViewGroup additionalDetailsContainer;
        private ViewGroup respondedContainer;
        AHButton endAlertButton;
        AHTextView body;
        TextView typeLbl;
        ImageView typeIcon;
        TextView typeText;
        TextView severityLbl;
        ImageView severityIcon;
        TextView severityText;
        AHTextView targetedCount;
        AHTextView sentCount;
        AHTextView respondedCount;
        AHTextView notRespondedCount;
        AHTextView systemNameText;
        AHTextView alertTitleText;
        AHTextView alertDateText;
        PublishAlertDetailViewModel viewModel;
        PublishEvent publishEvent;
        Context context;
        Action HandleNavigationItems;
        Action NavigateToHome;
        /// <summary>
        /// When true, the next UpdateView redraws from the event's local data instead of calling
        /// the API. UpdateView resets it to false after each call.
        /// </summary>
        public bool blnPublishEventViewChange = false;
        /// <summary>
        /// The event argument is not stored here. publishEvent and the view model are set only when
        /// UpdateView runs.
        /// </summary>
        public PublishAlertDetailView(Context context, PublishEvent ev) : base(context)
        {
            Init(context);
        }

        public PublishAlertDetailView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public PublishAlertDetailView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context);
        }

        /// <summary>
        /// On the first call the view model is built and the fixed parts are drawn.
        /// SetNavigationItems and SetNavigateToHomeAction must be called before this, because the
        /// delegate values held at that moment are the ones handed to the view model. Later calls
        /// reuse the view model with the new event.
        /// </summary>
        public override async void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            publishEvent = ev as PublishEvent;
            if (viewModel == null)
            {
                var dialogsProvider = this.Context;
                // onRefreshSuccess and OnError are the channels through which the view model
                // reports refresh results and failures back to this view.
                viewModel = new PublishAlertDetailViewModel(publishEvent, onRefreshSuccess, OnError, HandleNavigationItems, NavigateToHome);
                this.Register(viewModel);

                SetData();
            }
            else
            {
                // The view model must receive the new event before refreshing or redrawing, or it
                // would work from the previous one.
                viewModel.SetPublishEvent(publishEvent);
                if (!blnPublishEventViewChange)
                    await viewModel.RefreshAsync();
                else
                    SetData();
            }
            // Runs after the awaited refresh or the redraw, so the next call defaults to an API
            // refresh again.
            blnPublishEventViewChange = false;
        }

        private async void OnError(Error error)
        {
            // Authorization and biometric failures show the biometric failure dialog, except a
            // user cancel, which shows nothing. An API cancellation is silent, and every other
            // error goes to the view model's error handler. After any of these branches the
            // hosting activity is closed.
            switch (error)
            {
                case Error.BiometricAuthFailed:
                case Error.IWSAPIErrorUnauthorized:
                case Error.BiometricAuthCancelledByUser:
                case Error.IWSAPIInvalidAccessToken:
                    if (error != Error.BiometricAuthCancelledByUser)
                    {
                        await viewModel.DisplayBiometricFailedDialog(publishEvent.OrganizationId);
                    }
                    break;
                case Error.IWSAPICancelled:
                    break;
                default:
                    await viewModel.ErrorHandler.HandleAsync(error);
                    break;
            }

            (Context as BaseActivity).Finish();

        }

        /// <summary>
        /// Shared by all constructors. Inflates the layout into this view, sets the static labels,
        /// caches every child view the later methods use, and wires the button and link clicks.
        /// </summary>
        private void Init(Context context)
        {
            this.context = context;
            var inflater = LayoutInflater.From(context);
            inflater.Inflate(Resource.Layout.view_publish_alert_details, this);

            FindViewById<AHTextView>(Resource.Id.deliverySummary).Text = Res.strings.delivery_summary;
            FindViewById<AHTextView>(Resource.Id.targeted).Text = Res.strings.targeted;
            FindViewById<AHTextView>(Resource.Id.sentText).Text = Res.strings.sent;
            FindViewById<AHTextView>(Resource.Id.responded).Text = Res.strings.responded;
            FindViewById<AHTextView>(Resource.Id.notResponded).Text = Res.strings.not_responded;

            endAlertButton = FindViewById<AHButton>(Resource.Id.endAlertButton);
            endAlertButton.Text = Res.strings.end_alert;
            // The button click opens a confirmation dialog first. Ending the alert happens only
            // from the dialog's right button.
            endAlertButton.Click += delegate { OnEndAlertClick(); };
            body = FindViewById<AHTextView>(Resource.Id.bodyText);
            typeLbl = FindViewById<AHTextView>(Resource.Id.typeLable);
            typeIcon = FindViewById<ImageView>(Resource.Id.rightImageView);
            typeText = FindViewById<TextView>(Resource.Id.typeText);
            typeText.Gravity = GravityFlags.CenterVertical;
            severityLbl = FindViewById<AHTextView>(Resource.Id.severityLabel);
            severityIcon = FindViewById<ImageView>(Resource.Id.leftImageView);
            severityText = FindViewById<TextView>(Resource.Id.severityText);
            severityText.Gravity = GravityFlags.CenterVertical;
            targetedCount = FindViewById<AHTextView>(Resource.Id.targetedCount);
            sentCount = FindViewById<AHTextView>(Resource.Id.sentCount);
            respondedCount = FindViewById<AHTextView>(Resource.Id.respondedCount);
            notRespondedCount = FindViewById<AHTextView>(Resource.Id.notRespondedCount);
            respondedContainer = FindViewById<ViewGroup>(Resource.Id.respondedContainer);
            headerContainer = FindViewById<View>(Resource.Id.eventDetailHeader);
            systemNameText = FindViewById<AHTextView>(Resource.Id.systemNameText);
            alertTitleText = FindViewById<AHTextView>(Resource.Id.alertTitleText);
            alertDateText = FindViewById<AHTextView>(Resource.Id.alertDateText);
            titleDivider = FindViewById<View>(Resource.Id.titleDivider);
            severityLayout = FindViewById<LinearLayout>(Resource.Id.severityLayout);
            typeLayout = FindViewById<LinearLayout>(Resource.Id.typeLayout);
            bottomDivider = FindViewById<View>(Resource.Id.bottomDivider);
            // Registers this view for attach and detach events, so detaching from the window
            // cancels the view model's pending work.
            AddOnAttachStateChangeListener(this);
            additionalDetailsContainer = FindViewById<ViewGroup>(Resource.Id.additionalDetailsContainer);
            // Hidden until SetupAdditionalInfo learns from the view model whether there is a link
            // to show.
            additionalDetailsContainer.Visibility = ViewStates.Gone;
            FindViewById<AHTextView>(Resource.Id.additionalInfoText).Text = Res.strings.additional_info;

            // The URL is read from the view model when the user clicks, not when the handler is
            // attached, so it reflects the current event.
            additionalDetailsContainer.Click += (sender, e) => AdditionalInfoClicked(viewModel.Url);

            // The End Alert button is shown only when the platform supports that API. Otherwise it
            // takes no space in the layout.
            if (PlatformFeaturesExtensions.IsAPISupportedForEndAlert())
            {
                endAlertButton.Visibility = ViewStates.Visible;
            }
            else
            {
                endAlertButton.Visibility = ViewStates.Gone;
            }
        }
        private void OnEndAlertClick()
        {
            var f = AHInfoDialogFragment.newInstance(true);
            // This local is the dialog's model and hides the field of the same name. EndAlert
            // still calls the page's view model field.
            TwoButtonDialogViewModel viewModel = new EndAlertConfirmationDialogViewModel();
            viewModel.RightButtonAction = EndAlert;
            f.ShowTwoButtonDialog(this.Context, viewModel);
        }

        async void EndAlert()
        {
            await viewModel.EndAlertAsync();
        }

        public void SetNavigationItems(Action handleNavigationItems)
        {
            HandleNavigationItems = handleNavigationItems;
        }
        public void SetNavigateToHomeAction(Action handleNavigateToHome)
        {
            NavigateToHome = handleNavigateToHome;
        }
        /// <summary>
        /// Draws the parts built from the event's local data, then awaits the view model's initial
        /// load. Delivery counts arrive later through onRefreshSuccess.
        /// </summary>
        private async void SetData()
        {
            SetupHeader();
            SetupAdditionalInfo();
            IsIWSSupportSeverityType();
            await viewModel.GetInitAsync();
        }
        private void SetupAdditionalInfo()
        {
            // The link row and its divider share one condition, so the divider never shows without
            // the link.
            additionalDetailsContainer.Visibility = viewModel.HasAdditionalInfo ? ViewStates.Visible : ViewStates.Gone;
            bottomDivider.Visibility = viewModel.HasAdditionalInfo ? ViewStates.Visible : ViewStates.Gone;
        }
        private void SetupHeader()
        {
            // With no body text, both the body and the divider under the title are removed from
            // the layout.
            if (string.IsNullOrEmpty(viewModel.Body))
            {
                body.Visibility = ViewStates.Gone;
                titleDivider.Visibility = ViewStates.Gone;
            }
            else
            {
                body.Visibility = ViewStates.Visible;
                FillBody();
                titleDivider.Visibility = ViewStates.Visible;
            }

            systemNameText.Text = viewModel.Originator;
            alertDateText.Text = viewModel.Time;

            // The title is built from two spans: the label plus a trailing space in bold, then the
            // value in normal style. The text is cleared first so repeated updates do not add to
            // the old title.
            alertTitleText.Text = string.Empty;
            SpannableString titleLabel = new SpannableString(viewModel.TitleLabel + " ");
            titleLabel.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, titleLabel.Length(), 0);
            alertTitleText.Append(titleLabel);

            SpannableString titleValue = new SpannableString(viewModel.TitleValue);
            titleValue.SetSpan(new StyleSpan(TypefaceStyle.Normal), 0, titleValue.Length(), 0);
            alertTitleText.Append(titleValue);

            // A failed or already ended alert cannot be ended again, so the button stays disabled.
            if (publishEvent.Status == UserEventStatus.Failed || publishEvent.HasEnded)
            {
                EnableEndButton(false);
                return;
            }

            EnableEndButton(true);
        }

        /// <summary>
        /// Enabled and Clickable are always set together, so a disabled button also ignores taps.
        /// </summary>
        private void EnableEndButton(bool enable)
        {
            if (!enable)
            {
                endAlertButton.Enabled = false;
                endAlertButton.Clickable = false;
                return;
            }
            endAlertButton.Enabled = true;
            endAlertButton.Clickable = true;

        }

        /// <summary>
        /// The button is disabled while the network banner is shown. Any other state re-enables
        /// it, unless the alert has ended or is unauthorized for this user.
        /// </summary>
        public void OnConnectivityChanged(ViewStates networkBannerVisibility)
        {
            switch (networkBannerVisibility)
            {
                case ViewStates.Visible:
                    EnableEndButton(false);
                    break;
                case ViewStates.Invisible:
                case ViewStates.Gone:
                    // With no event set yet, the button is enabled. Otherwise the same
                    // failed-or-ended rule as in SetupHeader applies.
                    EnableEndButton(publishEvent == null || (publishEvent.Status != UserEventStatus.Failed && !publishEvent.HasEnded));
                    break;
                default:
                    EnableEndButton(publishEvent == null || (publishEvent.Status != UserEventStatus.Failed && !publishEvent.HasEnded));
                    break;
            }

        }
        /// <summary>
        /// Type and severity rows are shown only when the alert's organization supports alert
        /// severity types. Otherwise both rows are removed from the layout.
        /// </summary>
        private void IsIWSSupportSeverityType()
        {
            bool result = EventUtils.IsAlertSeverityTypeSupported(publishEvent.OrganizationId);

            if (result)
            {
                typeLayout.Visibility = ViewStates.Visible;
                severityLayout.Visibility = ViewStates.Visible;
                SetupTypeSeverity();
            }
            else
            {
                typeLayout.Visibility = ViewStates.Gone;
                severityLayout.Visibility = ViewStates.Gone;
            }
        }
        /// <summary>
        /// A non-empty body is shown in the heading colour and then cut to MAX_LINES with a "more"
        /// toggle. The empty branch shows italic "tap to add description" text with an edit icon.
        /// </summary>
        private void FillBody()
        {
            BaseActivity activity = Context as BaseActivity;
            if (!string.IsNullOrEmpty(viewModel.Body))
            {
                body.Text = viewModel.Body;
                body.SetTextColor(new Color(ContextCompat.GetColor(activity, Resource.Color.textHeadingColor)));
                body.SetTypeface(null, global::Android.Graphics.TypefaceStyle.Normal);
                MakeTextViewResizable(body, MAX_LINES, Res.strings.more, true);
            }
            else
            {
                body.SetTextColor(new Color(ContextCompat.GetColor(activity, Resource.Color.textColorPrimary)));
                body.SetTypeface(body.Typeface, global::Android.Graphics.TypefaceStyle.Italic);
                String addDescription = Res.strings.tap + " " + Res.strings.to_add_description;
                SpannableStringBuilder builder = new SpannableStringBuilder(addDescription);
                Drawable editIcon = ContextCompat.GetDrawable(activity, Resource.Drawable.titlebar_icon_edit);
                // The icon is sized to one text line, so it sits inline without changing the line
                // height.
                editIcon.SetBounds(0, 0, body.LineHeight, body.LineHeight);
                // The span covers the single character after the tap text, which is the joining
                // space, so the icon replaces that space. For example, with a three-character tap
                // text the span covers index 3 to 4.
                builder.SetSpan(new ImageSpan(editIcon, SpanAlign.Bottom), Res.strings.tap.Length, 
                    Res.strings.tap.Length + 1, SpanTypes.InclusiveInclusive);
                body.SetText(builder, TextView.BufferType.Spannable);
            }
        }
        /// <summary>
        /// Truncation needs the laid-out line count, so the work is deferred to a one-shot global
        /// layout listener. maxLines of zero or less means fully expanded: the toggle text is
        /// appended to the whole text. A positive value cuts the text to that many lines. Text that
        /// already fits gets no toggle.
        /// </summary>
        private void MakeTextViewResizable(AHTextView tv, int maxLines, string expandText, bool viewMore)
        {

            // Tag keeps the full, untruncated text. The toggle click restores it from here before
            // truncating again.
            tv.Tag = tv.Text;
            var vto = tv.ViewTreeObserver;
            GlobalLayoutListener l = null;
            l = new GlobalLayoutListener(() =>
            {
                // The listener removes itself first. Its own SetText calls cause another layout
                // pass, which would otherwise run this block again.
                tv.ViewTreeObserver.RemoveOnGlobalLayoutListener(l);
                String text;
                // In expanded mode the "less" toggle is added only when the full text runs past
                // five lines.
                if (maxLines <= 0 && tv.LineCount > 5)
                {
                    text = tv.Text + " " + expandText;
                    tv.Text = text;
                    tv.MovementMethod = new LinkMovementMethod();
                    tv.SetText(AddExpandCollapseView(tv.Text, tv, expandText, viewMore), global::Android.Widget.TextView.BufferType.Spannable);
                }
                else if (maxLines > 0 && tv.LineCount > maxLines)
                {
                    text = TrimText(tv, maxLines, expandText);
                    tv.Text = text;
                    tv.MovementMethod = new LinkMovementMethod();
                    tv.SetText(AddExpandCollapseView(tv.Text, tv, expandText, viewMore), global::Android.Widget.TextView.BufferType.Spannable);
                }
                else
                {
                    tv.LinksClickable = true;
                }
            });
            tv.ViewTreeObserver.AddOnGlobalLayoutListener(l);
        }


        /// <summary>
        /// Finds where line maxLines ends, then keeps the text up to that point minus room for the
        /// ellipsis and toggle. For example, with a line end of 200 and a four-character toggle,
        /// 193 characters are kept. StaticLayout re-measures the result at the view's width. If it
        /// falls short of maxLines, more text is kept (up to lineEndIndex - 1). If it reaches
        /// exactly maxLines, more is kept only when the last line has room. If it overflows, extra
        /// characters are cut, based on the view's left offset.
        /// </summary>
        private string TrimText(AHTextView tv, int maxLines, string expandText)
        {
            BaseActivity activity = Context as BaseActivity;
            int lineEndIndex = tv.Layout.GetLineEnd(maxLines - 1);
            string text = tv.TextFormatted.SubSequence(0, lineEndIndex - ELLIPSIS.Length - expandText.Length) + ELLIPSIS + expandText;

            StaticLayout sl = new StaticLayout(text, tv.Paint, tv.Width, global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);

            int lineCountAfterReFormatted = sl.LineCount;

            if (lineCountAfterReFormatted < maxLines)
            {
                text = tv.TextFormatted.SubSequence(0, lineEndIndex - 1) + ELLIPSIS + expandText;
            }
            else if (lineCountAfterReFormatted == maxLines)
            {
                // Width left on a line once both side margins (twice the view's left offset) and
                // the measured ellipsis-plus-toggle text are taken from the device width.
                int maxWordLength = UtilsHelper.GetDeviceWidth(activity) - 2 * tv.Left - (int)tv.Paint.MeasureText(ELLIPSIS + expandText);
                if (tv.Layout.GetLineWidth(maxLines - 1) < maxWordLength)
                {
                    text = tv.TextFormatted.SubSequence(0, lineEndIndex - 1) + ELLIPSIS + expandText;
                }
            }
            else if (lineCountAfterReFormatted > maxLines)
            {
                text = tv.TextFormatted.SubSequence(0, lineEndIndex - (ELLIPSIS.Length + expandText.Length + tv.Left / 2)) + ELLIPSIS + expandText;
            }

            return text;
        }

        /// <summary>
        /// Makes the last occurrence of the toggle text clickable. Clicking it restores the full
        /// text from Tag and runs the truncation again with the opposite state, swapping between
        /// "more" and "less".
        /// </summary>
        private SpannableStringBuilder AddExpandCollapseView(String text, AHTextView textView, String textTobeAppend, bool isExpanded)
        {
            // Captured by the click closure and overwritten on each click. Its initial value is
            // not what the click passes on.
            int maxLine = 5;
            SpannableStringBuilder builder = new SpannableStringBuilder(text);
            // The clickable span is added only when the toggle text is present. Otherwise the text
            // is returned without a span.
            if (text.Contains(textTobeAppend))
            {
                MoreLessClickableSpan onClick = new MoreLessClickableSpan(() =>
                    {
                        // isExpanded true means the toggle currently reads "more": a click expands
                        // fully (maxLine -1) and switches to "less". Otherwise a click collapses
                        // back to MAX_LINES with "more". The flag passed on is flipped for the
                        // next click.
                        if (isExpanded)
                        {
                            maxLine = -1;
                            textTobeAppend = Res.strings.less;
                        }
                        else
                        {
                            maxLine = MAX_LINES;
                            textTobeAppend = Res.strings.more;
                        }
                        // Reassigning the layout parameters requests a new layout pass, so the
                        // listener registered by MakeTextViewResizable fires with fresh line
                        // counts.
                        textView.LayoutParameters = textView.LayoutParameters;
                        textView.SetText(textView.Tag.ToString(), TextView.BufferType.Spannable);
                        textView.Invalidate();
                        MakeTextViewResizable(textView, maxLine, textTobeAppend, !isExpanded);
                    });

                // LastIndexOf targets the appended toggle at the end, so the same word appearing
                // earlier in the body is not made clickable.
                builder.SetSpan(onClick, text.LastIndexOf(textTobeAppend),
                        text.LastIndexOf(textTobeAppend) + textTobeAppend.Length, 0);
            }
            return builder;
        }

        /// <summary>
        /// Forwards link clicks to an action and draws the toggle text without the default link
        /// underline.
        /// </summary>
        private class MoreLessClickableSpan : ClickableSpan
        {
            private Action onClick;
            public MoreLessClickableSpan(Action onClick)
            {
                this.onClick = onClick;
            }
            public override void OnClick(View widget)
            {
                onClick();
            }

            public override void UpdateDrawState(TextPaint ds)
            {
                base.UpdateDrawState(ds);
                ds.UnderlineText = false;
            }
        }

        /// <summary>
        /// Paddings are given in dp and converted to pixels for the current screen. Type and
        /// severity icons are looked up by drawable name at runtime. A missing type falls back to
        /// "other" and a missing severity to "unknown".
        /// </summary>
        private void SetupTypeSeverity()
        {
            int paddingInDP = 16;
            int paddingVInDP = 10;
            severityLayout.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, paddingInDP), 
                (int)UtilsHelper.ConvertDpToPixel(Context, paddingVInDP), 
                0, 
                (int)UtilsHelper.ConvertDpToPixel(Context, paddingVInDP));
            typeLayout.SetPadding(0,(int)UtilsHelper.ConvertDpToPixel(Context, paddingVInDP),0, 0);
            typeLbl.Text = viewModel.TypeLabel;
            if (!string.IsNullOrEmpty(viewModel.Type))
            {
                AlertCategory categoryType = EventUtils.GetAlertCategoryType(viewModel.Type);
                // The icon helper returns a file name. Dropping ".png" leaves the drawable
                // resource name that GetIdentifier looks up in this package.
                String drabaleName = EventUtils.GetCategoryIconResource(categoryType).Replace(".png", "");
                int identifier = Resources.GetIdentifier(drabaleName, "drawable", Context.PackageName);
                typeIcon.SetImageResource(identifier);
                typeText.Text = EventUtils.GetCategoryTextFromResource(categoryType);
            }
            else
            {
                typeText.Text = Res.strings.other;
                typeIcon.SetImageResource(Resource.Drawable.ic_type_other);
            }

            severityLbl.Text = viewModel.SeverityLabel;
            if (!string.IsNullOrEmpty(viewModel.Severity))
            {
                // Enum.Parse requires Severity to match an AlertPriority member name.
                AlertPriority alertPriority = (AlertPriority)(Enum.Parse(typeof(AlertPriority), viewModel.Severity));
                // Severity uses the small version of each icon, named by adding "_small" to the
                // base icon name.
                String drawable = EventUtils.GetSeverityIconResource(alertPriority) + "_small";
                int identifier = Resources.GetIdentifier( drawable.Replace(".png", ""), "drawable", Context.PackageName);
                severityIcon.SetImageResource(identifier);
                severityText.Text = EventUtils.GetSeverityTextFromResource(alertPriority);
            }
            else
            {
                severityText.Text = Res.strings.unknown;
                severityIcon.SetImageResource(Resource.Drawable.ic_severity_unknown_small);
            }
        }
        private void AdditionalInfoClicked(string url)
        {
            GarvaRel.Shared.Utils.DiContainer.Default.Resolve<IExternalAppServices>().OpenUrl(context, url);
        }
        /// <summary>
        /// Called by the view model after a refresh. View changes are posted to the UI thread
        /// because the callback may arrive on another thread.
        /// </summary>
        private void onRefreshSuccess()
        {
            (Context as BaseActivity).RunOnUiThread(() =>
            {
                targetedCount.Text = viewModel.TargetedCount;
                sentCount.Text = viewModel.SentCount;
                respondedCount.Text = viewModel.RespondedCount;
                notRespondedCount.Text = viewModel.NotRespondedCount;

                if (viewModel.HasResponses)
                {
                    PopulateResponses();
                }
                else if (respondedContainer != null && respondedContainer.ChildCount > 0)
                {
                    respondedContainer.RemoveAllViews();
                }
            });
        }
        /// <summary>
        /// Rebuilds the response rows from scratch on every refresh, so repeated refreshes do not
        /// stack duplicates. Null entries in the list are skipped.
        /// </summary>
        private void PopulateResponses()
        {
            respondedContainer.Visibility = ViewStates.Visible;
            respondedContainer.RemoveAllViews();
            foreach (var response in viewModel.ResponsesList)
            {

                if (response != null)
                {
                    var childView = LayoutInflater.From(Context).Inflate(Resource.Layout.view_publish_detail_response_row, respondedContainer, false);
                    childView.Tag = response.Text;
                    respondedContainer.AddView(childView);

                    childView.FindViewById<TextView>(Resource.Id.responseText).Text = response.Text;
                    childView.FindViewById<TextView>(Resource.Id.responseCount).Text = response.Count.ToString();
                    // Invisible rather than Gone, so rows keep their alignment whether or not the
                    // icon shows. The arrow is hidden for responses with zero count or when the
                    // disclosure feature is unsupported.
                    childView.FindViewById<ImageView>(Resource.Id.disclosureIcon).Visibility = response.Count == 0 || !viewModel.IsDisclosureIconFeatureSupported ? ViewStates.Invisible : ViewStates.Visible;
                    childView.FindViewById<ImageView>(Resource.Id.dotIcon).Visibility = !viewModel.IsDisclosureIconFeatureSupported ? ViewStates.Invisible : ViewStates.Visible;
                
                    // Only rows with at least one responder, on a platform with the disclosure
                    // feature, open the list of responding users.
                    if (response.Count > 0 && viewModel.IsDisclosureIconFeatureSupported)
                    {
                        childView.Click += (a, b) =>
                            {
                                Intent i = new Intent(Context, typeof(AlertSummaryUsersListActivity));
                                // The users list screen receives the alert's auid, the response id
                                // and the organization id as intent extras.
                                i.PutExtra("auid", publishEvent.Auid);
                                i.PutExtra("responseId", response.Id);
                                i.PutExtra("alertOrgId", publishEvent.OrganizationId);
                                Context.StartActivity(i);
                            };
                    }
                }
            }
        }

        /// <summary>
        /// Extends Java.Lang.Object so the managed callback can be registered with Android's
        /// ViewTreeObserver.
        /// </summary>
        private class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
        {
            Action onGlobalLayout;

            public GlobalLayoutListener(Action onGlobalLayout)
            {
                this.onGlobalLayout = onGlobalLayout;
            }

            public void OnGlobalLayout()
            {
                onGlobalLayout();
            }
        }

        public void OnViewAttachedToWindow(View attachedView)
        {
            
        }

        public void OnViewDetachedFromWindow(View detachedView)
        {
            Cancel();
        }
        /// <summary>
        /// Cancels the view model's pending work, if it exists yet. Used on detach from the window
        /// and on pause.
        /// </summary>
        public void Cancel()
        {
            if (viewModel != null)
            {
                viewModel.Cancel();
            }
        }

        public override void OnPause()
        {
            Cancel();
        }
    }
}
