/*
 * Shows one line of text for a details row, choosing a separate layout for Alert events and
 * setting padding by event type or title. For Alert and PersonnelAccountabilityEvent rows the text
 * becomes collapsible: MakeTextViewResizable waits for a layout pass to learn the line count, then
 * either trims the text to MAX_LINES ending in an ellipsis and a "more" link, or appends a "less"
 * link to the full text. The untrimmed text is kept in the view's Tag, and AddExpandCollapseView
 * puts a clickable span on the link that restores that text and calls MakeTextViewResizable again
 * in the opposite mode.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Lang;

using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using CellsViewModel = GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class OneLinerRowView : FrameLayout
    {
        public AHTextView textView;
        /// <summary>
        /// The number of lines shown while collapsed; in the expanded mode it is also the line
        /// count above which a "less" link is added.
        /// </summary>
        readonly int MAX_LINES = 5;
        readonly string ELLIPSIS = "...";
        private Context context;
        private int leftPadding;
        private int topPadding = 5;
        CellsViewModel.OneLinerCellViewModel ViewModel { get; set; }

        public OneLinerRowView(Context context, DetailsRowDescriptor model) : base(context)
        {
            this.context = context;
            Initialize(model);
        }

        public OneLinerRowView(Context context, IAttributeSet attrs, DetailsRowDescriptor model) : base(context, attrs)
        {
            Initialize(model);
        }

        public OneLinerRowView(Context context, IAttributeSet attrs, int defStyle, DetailsRowDescriptor model) : base(context, attrs, defStyle)
        {
            Initialize(model);
        }

        void Initialize(DetailsRowDescriptor model)
        {
            // Alert events get their own layout; both layouts must contain oneLineLabelText for
            // the lookup below.
            if (model.DescriptorEvent is Alert)
                LayoutInflater.From(Context).Inflate(Resource.Layout.ssa_view_one_liner_row_events, this, true);
            else
                LayoutInflater.From(Context).Inflate(Resource.Layout.ssa_view_one_liner_row, this, true);

            textView = FindViewById<AHTextView>(Resource.Id.oneLineLabelText);

            // Subscribing to Click installs a click listener, which marks the row clickable even
            // though the handler does nothing.
            Click += (r, e) =>{};
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            ViewModel = model as CellsViewModel.OneLinerCellViewModel;
            // Left and right padding in dp: 12 for report events or the two emergency titles, 5
            // otherwise; top and bottom use topPadding (5).
            if (model.DescriptorEvent is ReportEvent)
                leftPadding = 12;
            else
                if (ViewModel.Title.Equals(Res.strings.you_sent_an_emergency) || ViewModel.Title.Equals(Res.strings.i_have_an_emergency))
                    leftPadding = 12;
                else
                    leftPadding = 5;
            // The dp values are converted to pixels, e.g. 12 dp horizontally and 5 dp vertically
            // on each side.
            FindViewById(Resource.Id.oneLineLabelText).SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), (int)UtilsHelper.ConvertDpToPixel(Context, topPadding),
                                (int)UtilsHelper.ConvertDpToPixel(Context, leftPadding), (int)UtilsHelper.ConvertDpToPixel(Context, topPadding));
            textView.Text = ViewModel.Title;
            textView.SetBackgroundColor(Color.Transparent);
            textView.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.textHeadingColor)));
            textView.SetTypeface(null, TypefaceStyle.Normal);
            // Accessibility services read the same text that is displayed.
            textView.ContentDescription = textView.Text;
            if (model.DescriptorEvent != null)
            {
                if (model.DescriptorEvent.Type == EventType.Alert || model.DescriptorEvent.Type == EventType.PersonnelAccountabilityEvent)
                {
                    // Such rows start collapsed, with "more" as the link that expands them.
                    MakeTextViewResizable(textView, MAX_LINES, Res.strings.more, true);
                }
            }
        }

        //expand/collapse text logic    
        private void MakeTextViewResizable(AHTextView tv, int maxLines, string expandText, bool viewMore)
        {
            // TrimText replaces Text with a shortened copy, so the full text is kept in Tag for
            // the more/less toggle to restore.
            tv.Tag = tv.Text;
            var vto = tv.ViewTreeObserver;

            GlobalLayoutListener gll = null;
            // LineCount and Layout are only valid after layout, so the work waits for the next
            // global layout pass.
            gll = new GlobalLayoutListener(() =>
            {

                // The listener removes itself first so it runs once per call; the SetText calls
                // below cause further layout passes.
                tv.ViewTreeObserver.RemoveOnGlobalLayoutListener(gll);
                string text;

                // A maxLines of zero or less means the expanded mode: the full text gets " " plus
                // the link word only if it spans more than MAX_LINES lines, otherwise no link is
                // added.
                if (maxLines <= 0 && tv.LineCount > MAX_LINES) // set regular text have more than maxLines 
                {
                    text = tv.Text + " " + expandText;
                    tv.Text = text;

                    // LinkMovementMethod is what routes taps to the ClickableSpan added by
                    // AddExpandCollapseView.
                    tv.MovementMethod = new LinkMovementMethod();
                    tv.SetText(AddExpandCollapseView(tv.Text, tv, expandText, viewMore), TextView.BufferType.Spannable);
                }
                else if (maxLines > 0 && tv.LineCount > maxLines)// set regular text have more than maxLines 
                {
                    // Collapsed mode: the text is cut to fit maxLines with the ellipsis and the
                    // link word at the end.
                    text = TrimText(tv, maxLines, expandText);
                    tv.Text = text;
                    tv.MovementMethod = new LinkMovementMethod();
                    tv.SetText(AddExpandCollapseView(tv.Text, tv, expandText, viewMore), TextView.BufferType.Spannable);
                }
                else
                    tv.LinksClickable = true;


            });
            tv.ViewTreeObserver.AddOnGlobalLayoutListener(gll);
        }

        /// <summary>
        /// Starts from the character offset at the end of the last allowed line and cuts enough
        /// characters to make room for "..." and the link word, then measures that candidate at the
        /// view's width with a StaticLayout and adjusts. Example: the fifth line ends at offset 200
        /// and the link word has 4 characters, so 193 characters are kept plus "...", then the
        /// word. If that lays out in fewer than maxLines lines, 199 characters are kept instead; if
        /// in more, the cut grows by a further tv.Left / 2 characters.
        /// </summary>
        private string TrimText(AHTextView tv, int maxLines, string expandText)
        {
            // Line indexes start at zero, so maxLines - 1 is the last line that may be shown.
            int lineEndIndex = tv.Layout.GetLineEnd(maxLines - 1);
            string text = tv.TextFormatted.SubSequence(0, lineEndIndex - ELLIPSIS.Length - expandText.Length) + ELLIPSIS + expandText;
            var tempText = new StaticLayout(text, tv.Paint, tv.Width, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
            var newLinesCount = tempText.LineCount;
            if (newLinesCount < maxLines)
            {
                text = tv.TextFormatted.SubSequence(0, lineEndIndex - 1) + ELLIPSIS + expandText;
            }
            else if (newLinesCount == maxLines)
            {
                // A new line apart from above has come
                int availableWidth = UtilsHelper.GetDeviceWidth(
                      Context) - 2 * tv.Left
                      - (int)tv.Paint.MeasureText(ELLIPSIS + expandText);
                // The candidate filled exactly maxLines lines; the longer 199-character version is
                // used only if the last original line is narrower than the device width, minus
                // twice the view's left offset, minus the width of the ellipsis and link word.
                if (tv.Layout.GetLineWidth(maxLines - 1) < availableWidth)
                {
                    // when more text can be accommodated in the last line
                    // just append the ellipsis and more
                    text = tv.TextFormatted.SubSequence(0, lineEndIndex - 1) + ELLIPSIS + expandText;
                }
            }
            else if (newLinesCount > maxLines)
            {
                // Most of the times comes in this section to reduce the text
                text = tv.TextFormatted.SubSequence(0, (lineEndIndex - (ELLIPSIS.Length + expandText.Length + tv.Left / 2))) + ELLIPSIS + expandText;
            }

            return text;
        }


        /// <summary>
        /// Puts a ClickableSpan on the last occurrence of the link word; text without that word is
        /// returned with no span. isExpanded is true when the link expands the text: a tap then
        /// rebuilds the text with no line limit and a "less" link, and otherwise it rebuilds it at
        /// MAX_LINES with a "more" link.
        /// </summary>
        private SpannableStringBuilder AddExpandCollapseView(string text, AHTextView textView, string textTobeAppend, bool isExpanded)
        {
            // Both branches of the click handler overwrite this before it is used.
            int maxLine = 5;
            SpannableStringBuilder span = new SpannableStringBuilder(text);
            if (text.Contains(textTobeAppend))
            {
                MoreLessClickableSpan cpsMore = new MoreLessClickableSpan(() =>
                {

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

                    // Reassigning the layout parameters requests a new layout, which fires the
                    // listener installed by the MakeTextViewResizable call below.
                    textView.LayoutParameters = textView.LayoutParameters;
                    // The full text from Tag replaces the trimmed or extended text before it is
                    // measured again.
                    textView.SetText(textView.Tag.ToString(), TextView.BufferType.Spannable);
                    textView.Invalidate();
                    MakeTextViewResizable(textView, maxLine, textTobeAppend, !isExpanded);

                });
                // LastIndexOf keeps the span off an earlier occurrence of the same word inside the
                // message itself.
                span.SetSpan(cpsMore, text.LastIndexOf(textTobeAppend), text.LastIndexOf(textTobeAppend) + textTobeAppend.Length, 0);


            }
            return span;
        }
    }
}
