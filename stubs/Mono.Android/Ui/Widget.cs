// Stand-in of Android.Widget (Mono.Android): plain widgets holding text, checks, progress and adapters; setting text raises the text events, clicks raise Click.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    /// <summary>A toast: Show records it in <see cref="AndroidHost.Toasts"/>.</summary>
    public class Toast : Java.Lang.Object
    {
        public Toast(Context context) { Context = context; }
        public Context Context { get; }
        public string Text { get; private set; }
        public ToastLength Duration { get; set; }
        public View View { get; set; }
        public bool IsShowing { get; private set; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { Text = text, Duration = duration };
        public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.GetString(resId), duration);
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => MakeText(context, text?.ToString(), duration);
        public void SetText(string s) => Text = s;
        /// <summary>
        /// This stub ignores gravity and offsets, unlike Android, where SetGravity sets where on
        /// screen the toast appears.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        /// <summary>
        /// Show displays nothing in this stub: it marks the toast as showing and appends it to
        /// AndroidHost.Toasts under a lock. Android queues the toast and draws it for the length
        /// given by Duration.
        /// </summary>
        public void Show() { IsShowing = true; lock (AndroidHost.Toasts) AndroidHost.Toasts.Add(this); }
        public void Cancel() => IsShowing = false;
        public override string ToString() => Text;
    }

    public partial class TextView : View
    {
        string text = "";
        Java.Lang.ICharSequence formatted;
        IOnEditorActionListener editorListener;
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { ReadAttributes(attrs); }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { ReadAttributes(attrs); }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { ReadAttributes(attrs); }
        protected TextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        void ReadAttributes(IAttributeSet attrs)
        {
            if (attrs is not XmlAttributeSet x) return;
            if (x.GetText("text") is string t) text = t;
            if (x.GetText("hint") is string h) Hint = h;
            if (x.Get("inputType") is string it) InputType = InputTypesFromXml(it);
        }
        static InputTypes InputTypesFromXml(string v) => v.Split('|').Aggregate(InputTypes.Null, (a, s) => a | s switch
        {
            "text" => InputTypes.ClassText, "number" => InputTypes.ClassNumber, "phone" => InputTypes.ClassPhone,
            "textEmailAddress" => InputTypes.ClassText | InputTypes.TextVariationEmailAddress,
            "textPassword" => InputTypes.ClassText | InputTypes.TextVariationPassword,
            "textMultiLine" => InputTypes.ClassText | InputTypes.TextFlagMultiLine,
            _ => InputTypes.Null,
        });

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);

        /// <summary>The text; setting it raises BeforeTextChanged, TextChanged and AfterTextChanged as typing would.</summary>
        public virtual string Text { get => text; set => SetTextCore(value ?? "", null); }
        public Java.Lang.ICharSequence TextFormatted { get => formatted ?? new Java.Lang.String(text); set => SetTextCore(value?.ToString() ?? "", value); }
        public void SetText(string value, BufferType type) => Text = value;
        public void SetText(Java.Lang.ICharSequence value, BufferType type) => TextFormatted = value;
        public void SetText(int resId) => Text = Context.GetString(resId);
        public void Append(string value) => Text = text + value;
        public void Append(Java.Lang.ICharSequence value) => Text = text + value;
        public int LineHeight { get; set; }
        public void SetLinkTextColor(Color color) { }
        /// <summary>
        /// Each read builds a new builder from a copy of the text, so edits made to it do not
        /// change the view. Android's EditText returns its own live buffer here.
        /// </summary>
        public IEditable EditableText => new SpannableStringBuilder(text);
        int Length => text.Length;
        void SetTextCore(string value, Java.Lang.ICharSequence f)
        {
            var old = text;
            var oldSeq = new Java.Lang.String(old);
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(oldSeq, 0, old.Length, value.Length));
            foreach (var w in watchers.ToList()) w.BeforeTextChanged(oldSeq, 0, old.Length, value.Length);
            text = value; formatted = f;
            OnTextChanged(new Java.Lang.String(value), 0, old.Length, value.Length);
            var seq = new Java.Lang.String(value);
            TextChanged?.Invoke(this, new TextChangedEventArgs(seq, 0, old.Length, value.Length));
            foreach (var w in watchers.ToList()) w.OnTextChanged(seq, 0, old.Length, value.Length);
            var editable = new SpannableStringBuilder(value);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
            foreach (var w in watchers.ToList()) w.AfterTextChanged(editable);
            // The editable is the view's text: what a watcher changed in it (a cut to a length) is the new text.
            if (editable.ToString() != value) SetTextCore(editable.ToString(), null);
        }
        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

        public string Hint { get; set; }
        public virtual GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public TextPaint Paint { get; } = new TextPaint();
        public InputTypes InputType { get; set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public int MaxLines { get; set; } = int.MaxValue;
        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);
        public ColorStateList TextColors => ColorStateList.ValueOf(new Color(CurrentTextColor));
        public float TextSize { get => Paint.TextSize; set => Paint.TextSize = value; }
        public Typeface Typeface { get => Paint.Typeface; set => Paint.Typeface = value; }
        public int TextAppearance { get; private set; }
        /// <summary>
        /// This counts newline-separated parts, so "a\nb" gives 2, and the result is never less
        /// than 1. Android's count comes from the laid-out text, so it includes wrapped lines and
        /// is 0 before layout.
        /// </summary>
        public int LineCount => Math.Max(1, text.Split('\n').Length);
        public Android.Text.Layout Layout => new StaticLayout(text, Paint, Math.Max(Width, 1), Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
        public int TotalPaddingLeft => PaddingLeft;
        public int TotalPaddingRight => PaddingRight;
        public int TotalPaddingTop => PaddingTop;
        public int TotalPaddingBottom => PaddingBottom;
        public int HighlightColor { get; private set; }
        public bool LinksClickable { get; set; } = true;
        public Java.Lang.ICharSequence HintFormatted { get => Hint == null ? null : new Java.Lang.String(Hint); set => Hint = value?.ToString(); }
        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
        public void SetTextColor(ColorStateList colors) => CurrentTextColor = colors.DefaultColor;
        public void SetTextSize(ComplexUnitType unit, float size) => Paint.TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
        public void SetTypeface(Typeface tf) => Paint.Typeface = tf;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Paint.Typeface = Typeface.Create(tf, style);
        /// <summary>
        /// This stub only records the resource id. Android applies the appearance's text colour,
        /// size and typeface to the view.
        /// </summary>
        public void SetTextAppearance(int resId) => TextAppearance = resId;
        public void SetTextAppearance(Context context, int resId) => TextAppearance = resId;
        /// <summary>
        /// Empty in this stub: line spacing is not stored and has no effect, unlike Android.
        /// </summary>
        public void SetLineSpacing(float add, float mult) { }
        public void SetHighlightColor(Color color) => HighlightColor = color.ToArgb();
        public void SetSingleLine() => MaxLines = 1;
        public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        /// <summary>
        /// This stub only sets MaxLines. Android's SetLines fixes the height to exactly that many
        /// lines by setting both the minimum and maximum.
        /// </summary>
        public void SetLines(int lines) => MaxLines = lines;
        /// <summary>
        /// The three methods that follow have empty bodies in this stub: the hint colour and
        /// compound drawables are dropped, where Android would show them.
        /// </summary>
        public void SetHintTextColor(Color color) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void SetOnEditorActionListener(IOnEditorActionListener l) => editorListener = l;
        /// <summary>Presses the keyboard's action key (Done, Go, Send...) in this field, as the user would.</summary>
        public bool PerformEditorAction(Android.Views.InputMethods.ImeAction action)
        {
            bool handled = false;
            AndroidHost.Run(() =>
            {
                if (editorListener != null) handled = editorListener.OnEditorAction(this, action, null);
                if (EditorAction != null) { var e = new EditorActionEventArgs(true, action, null); EditorAction(this, e); handled |= e.Handled; }
            });
            return handled;
        }
        public void OnEditorAction(Android.Views.InputMethods.ImeAction actionCode) => PerformEditorAction(actionCode);
        public override string ToString() => GetType().Name + "(" + text + ")";

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
        public interface IOnEditorActionListener { bool OnEditorAction(TextView v, Android.Views.InputMethods.ImeAction actionId, KeyEvent e); }
        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Focusable = true; }
        protected EditText(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        /// <summary>
        /// A negative index is stored as given; only an index past the end is cut to the text
        /// length. Android throws IndexOutOfBoundsException for any index outside the text, rather
        /// than adjusting it.
        /// </summary>
        public void SetSelection(int index) { SelectionStart = SelectionEnd = Math.Min(index, Text.Length); }
        /// <summary>
        /// No range check is made in this stub, so any start and stop are stored. Android throws
        /// IndexOutOfBoundsException when either one falls outside the text.
        /// </summary>
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
        public void SelectAll() => SetSelection(0, Text.Length);
        public Java.Lang.ICharSequence Error { get; set; }
        /// <summary>
        /// The icon argument is ignored in this stub, and nothing is shown, unlike Android, which
        /// displays the error popup with that icon.
        /// </summary>
        public void SetError(string error, Drawable icon) => Error = error == null ? null : new Java.Lang.String(error);
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Clickable = true; }
        protected Button(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract partial class CompoundButton : Button
    {
        bool isChecked;
        IOnCheckedChangeListener checkedListener;
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { isChecked = (attrs as XmlAttributeSet)?.Get("checked") == "true"; }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        /// <summary>Checked state; changing it raises CheckedChange.</summary>
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                checkedListener?.OnCheckedChanged(this, value);
            }
        }
        public void SetOnCheckedChangeListener(IOnCheckedChangeListener l) => checkedListener = l;
        public virtual void Toggle() => Checked = !Checked;
        public override bool PerformClick()
        {
            AndroidHost.Run(Toggle);
            return base.PerformClick();
        }
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
        public interface IOnCheckedChangeListener { void OnCheckedChanged(CompoundButton buttonView, bool isChecked); }
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
    public partial class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Switch(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { if ((attrs as XmlAttributeSet)?.Get("src") is string s) ImageResource = ResourceFiles.IdOfReference(s); }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
        protected ImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>The drawable resource last set (0 when the image came from elsewhere).</summary>
        public int ImageResource { get; private set; }
        public Bitmap ImageBitmap { get; private set; }
        public Android.Net.Uri ImageUri { get; private set; }
        public Drawable Drawable { get; private set; }
        public ColorStateList ImageTintList { get; set; }
        public ColorFilter ColorFilter { get; private set; }
        public ScaleType CurrentScaleType { get; private set; } = ScaleType.FitCenter;
        public Matrix ImageMatrix { get; set; } = new Matrix();
        public bool AdjustViewBounds { get; set; }
        public virtual void SetImageResource(int resId) { ImageResource = resId; ImageBitmap = null; Drawable = resId == 0 ? null : new ResourceDrawable(resId); }
        public virtual void SetImageBitmap(Bitmap bm) { ImageResource = 0; ImageBitmap = bm; Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public virtual void SetImageDrawable(Drawable drawable) { ImageResource = (drawable as ResourceDrawable)?.ResId ?? 0; Drawable = drawable; ImageBitmap = (drawable as BitmapDrawable)?.Bitmap; }
        /// <summary>
        /// No image is loaded in this stub: the view only records the uri and gets a transparent
        /// drawable. Android decodes the image the uri points to.
        /// </summary>
        public virtual void SetImageURI(Android.Net.Uri uri) { ImageResource = 0; ImageUri = uri; Drawable = uri == null ? null : new ColorDrawable(Color.Transparent); }
        public void SetColorFilter(Color color) => ColorFilter = new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop);
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
        public void SetColorFilter(ColorFilter cf) => ColorFilter = cf;
        public void ClearColorFilter() => ColorFilter = null;
        public void SetScaleType(ScaleType scaleType) => CurrentScaleType = scaleType;
        /// <summary>
        /// This stub changes the whole view's Alpha, so the background and any children fade too.
        /// Android's SetImageAlpha changes only the image drawable's alpha.
        /// </summary>
        public void SetImageAlpha(int alpha) => Alpha = alpha / 255f;
        public sealed class ScaleType : Java.Lang.Object
        {
            readonly string name;
            ScaleType(string n) { name = n; }
            public static readonly ScaleType Center = new ScaleType("CENTER"), CenterCrop = new ScaleType("CENTER_CROP"), CenterInside = new ScaleType("CENTER_INSIDE"),
                FitCenter = new ScaleType("FIT_CENTER"), FitXy = new ScaleType("FIT_XY"), Matrix = new ScaleType("MATRIX");
            public override string ToString() => name;
        }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected FrameLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool MeasureAllChildren { get; set; }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
        public GravityFlags ForegroundGravity { get; set; }
        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { if ((attrs as XmlAttributeSet)?.Get("orientation") == "vertical") Orientation = Orientation.Vertical; }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
        protected LinearLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Orientation Orientation { get; set; }
        public float WeightSum { get; set; }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
        public GravityFlags Gravity { get; private set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
        /// <summary>
        /// Both this and the next setter replace the whole gravity. Android changes only the
        /// horizontal or only the vertical part and keeps the other.
        /// </summary>
        public void SetHorizontalGravity(GravityFlags gravity) => Gravity = gravity;
        public void SetVerticalGravity(GravityFlags gravity) => Gravity = gravity;
        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { if (float.TryParse((attrs as XmlAttributeSet)?.Get("layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w)) Weight = w; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, StartOf = 16, EndOf = 17, AlignStart = 18, AlignEnd = 19, AlignParentStart = 20, AlignParentEnd = 21 }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected RelativeLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public GravityFlags Gravity { get; private set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
        public new partial class LayoutParams : MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public void AddRule(LayoutRules verb) => rules[verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => rules[verb] = subject;
            public void RemoveRule(LayoutRules verb) => rules.Remove(verb);
            public int[] GetRules() => Enumerable.Range(0, 22).Select(i => rules.TryGetValue((LayoutRules)i, out var v) ? v : 0).ToArray();
        }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// Down sets ScrollY to int.MaxValue / 2 whatever the content height is, and any other
        /// direction gives 0. Android scrolls to the real end of the content and moves focus there.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction) { ScrollY = direction == FocusSearchDirection.Down ? int.MaxValue / 2 : 0; return true; }
        /// <summary>
        /// This stub jumps to the position at once, unlike Android, which animates the scroll.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
        public bool FillViewport { get; set; }
    }

    public partial class ProgressBar : View
    {
        int progress;
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { if (int.TryParse((attrs as XmlAttributeSet)?.Get("max"), out var m)) Max = m; }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
        /// <summary>
        /// Changing Max in this stub leaves the current progress as it was, so Progress can end up
        /// above Max. Android's setMax cuts the progress down to the new maximum.
        /// </summary>
        public virtual int Max { get; set; } = 100;
        public virtual int Progress { get => progress; set => SetProgress(value, false); }
        internal virtual void SetProgress(int value, bool fromUser) => progress = Math.Max(0, Math.Min(Max, value));
        public bool Indeterminate { get; set; }
        /// <summary>The theme's spinner and bar drawables a progress bar always has.</summary>
        public Drawable IndeterminateDrawable { get; set; } = new ColorDrawable(Color.Gray);
        public Drawable ProgressDrawable { get; set; } = new ColorDrawable(Color.Gray);
        public ColorStateList IndeterminateTintList { get; set; }
        public ColorStateList ProgressTintList { get; set; }
    }

    public abstract partial class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public Drawable Thumb { get; set; }
        public int ThumbOffset { get; set; }
    }

    public partial class SeekBar : AbsSeekBar
    {
        IOnSeekBarChangeListener listener;
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SeekBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;
        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;
        internal override void SetProgress(int value, bool fromUser)
        {
            int old = Progress;
            base.SetProgress(value, fromUser);
            if (old == Progress) return;
            listener?.OnProgressChanged(this, Progress, fromUser);
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));
        }
        /// <summary>Drags the thumb to <paramref name="progress"/>, as the user would.</summary>
        public void SlideTo(int progress)
        {
            AndroidHost.Run(() =>
            {
                listener?.OnStartTrackingTouch(this); StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
                SetProgress(progress, true);
                listener?.OnStopTrackingTouch(this); StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
            });
        }
        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }
        public class ProgressChangedEventArgs : EventArgs { public ProgressChangedEventArgs(SeekBar s, int p, bool u) { SeekBar = s; Progress = p; FromUser = u; } public SeekBar SeekBar { get; } public int Progress { get; } public bool FromUser { get; } }
        public class StartTrackingTouchEventArgs : EventArgs { public StartTrackingTouchEventArgs(SeekBar s) { SeekBar = s; } public SeekBar SeekBar { get; } }
        public class StopTrackingTouchEventArgs : EventArgs { public StopTrackingTouchEventArgs(SeekBar s) { SeekBar = s; } public SeekBar SeekBar { get; } }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        int ViewTypeCount { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
        void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
    }
    public interface IListAdapter : IAdapter { bool AreAllItemsEnabled(); bool IsEnabled(int position); }
    public interface ISpinnerAdapter : IAdapter { View GetDropDownView(int position, View convertView, ViewGroup parent); }
    public interface ISectionIndexer
    {
        int GetPositionForSection(int sectionIndex);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<Android.Database.DataSetObserver> observers = new List<Android.Database.DataSetObserver>();
        protected BaseAdapter() { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int GetItemViewType(int position) => 0;
        public virtual int ViewTypeCount => 1;
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual void NotifyDataSetChanged() { foreach (var o in observers.ToList()) o.OnChanged(); }
        public virtual void NotifyDataSetInvalidated() { foreach (var o in observers.ToList()) o.OnInvalidated(); }
        public virtual void RegisterDataSetObserver(Android.Database.DataSetObserver observer) => observers.Add(observer);
        public virtual void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => observers.Remove(observer);
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }

    /// <summary>An adapter over a list of items, each shown as a TextView of a layout (its text1 or the given field).</summary>
    public partial class ArrayAdapter : BaseAdapter
    {
        readonly int resource, textViewResourceId;
        protected readonly List<object> Objects;
        public ArrayAdapter(Context context, int resource) : this(context, resource, 0, new List<object>()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) : this(context, resource, textViewResourceId, new List<object>()) { }
        public ArrayAdapter(Context context, int resource, System.Collections.IList objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, System.Collections.IList objects)
        {
            Context = context; this.resource = resource; this.textViewResourceId = textViewResourceId;
            Objects = objects.Cast<object>().ToList();
            DropDownViewResource = resource;
        }
        public Context Context { get; }
        public int DropDownViewResource { get; private set; }
        public void SetDropDownViewResource(int resource) => DropDownViewResource = resource;
        public override int Count => Objects.Count;
        public override Java.Lang.Object GetItem(int position) => Objects[position] as Java.Lang.Object ?? (Objects[position] is object o ? new Java.Lang.String(o.ToString()) : null);
        public override long GetItemId(int position) => position;
        public void Add(object item) { Objects.Add(item); NotifyDataSetChanged(); }
        public void AddAll(System.Collections.IEnumerable items) { Objects.AddRange(items.Cast<object>()); NotifyDataSetChanged(); }
        public void Clear() { Objects.Clear(); NotifyDataSetChanged(); }
        public void Remove(object item) { Objects.Remove(item); NotifyDataSetChanged(); }
        public int GetPosition(object item) => Objects.IndexOf(item);
        public override View GetView(int position, View convertView, ViewGroup parent) => Bind(position, convertView, parent, resource);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Bind(position, convertView, parent, DropDownViewResource);
        View Bind(int position, View convertView, ViewGroup parent, int layout)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(layout, parent, false);
            var text = textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(textViewResourceId);
            if (text == null) throw new Java.Lang.IllegalStateException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = Objects[position]?.ToString();
            return view;
        }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) : base(context, resource, textViewResourceId) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, 0, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, 0, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects) : base(context, resource, textViewResourceId, objects.ToList()) { }
        public new T GetItem(int position) => (T)Objects[position];
        public void Add(T item) => base.Add(item);
        public void Remove(T item) => base.Remove(item);
        public int GetPosition(T item) => base.GetPosition(item);
    }

    /// <summary>A view showing its adapter's items: it builds one child per item (headers first) whenever the data changes.</summary>
    public abstract partial class AdapterView : ViewGroup
    {
        IAdapter adapter;
        readonly Observer observer;
        protected AdapterView(Context context) : base(context) { observer = new Observer(this); }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { observer = new Observer(this); }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { observer = new Observer(this); }
        protected AdapterView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { observer = new Observer(this); }
        internal readonly List<View> Headers = new List<View>();
        internal readonly List<View> Footers = new List<View>();
        internal IAdapter RawAdapter
        {
            get => adapter;
            set { adapter?.UnregisterDataSetObserver(observer); adapter = value; adapter?.RegisterDataSetObserver(observer); Rebuild(); }
        }
        public int Count => adapter?.Count ?? 0;
        /// <summary>
        /// This stub builds every item, header and footer as a child, so the first position is
        /// always 0 and the last is ChildCount - 1. Android reports only the rows actually on
        /// screen.
        /// </summary>
        public int FirstVisiblePosition => 0;
        public int LastVisiblePosition => Math.Max(0, ChildCount - 1);
        public int SelectedItemPosition { get; protected set; } = -1;
        public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? adapter.GetItem(SelectedItemPosition) : null;
        public View EmptyView { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;
        IOnItemClickListener itemClickListener;
        public void SetOnItemClickListener(IOnItemClickListener l) => itemClickListener = l;
        public IOnItemClickListener OnItemClickListener { get => itemClickListener; set => itemClickListener = value; }
        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);
        /// <summary>The view built for the item at <paramref name="position"/>.</summary>
        public View GetViewForPosition(int position) => GetChildAt(Headers.Count + position);
        /// <summary>Taps the item at <paramref name="position"/>, as the user would.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            bool handled = false;
            AndroidHost.Run(() =>
            {
                view ??= GetViewForPosition(position);
                if (itemClickListener != null) { itemClickListener.OnItemClick(this, view, position, id); handled = true; }
                if (ItemClick != null) { ItemClick(this, new ItemClickEventArgs(this, view, position, id)); handled = true; }
            });
            return handled;
        }
        public bool PerformItemClick(int position) => PerformItemClick(null, position, adapter?.GetItemId(position) ?? position);
        public bool PerformItemLongClick(int position)
        {
            var e = new ItemLongClickEventArgs(true, this, GetViewForPosition(position), position, position);
            AndroidHost.Run(() => ItemLongClick?.Invoke(this, e));
            return e.Handled;
        }
        public virtual void SetSelection(int position)
        {
            if (position == SelectedItemPosition) return;
            SelectedItemPosition = position;
            if (position >= 0 && position < Count) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetViewForPosition(position), position, adapter.GetItemId(position)));
            else NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
        }
        /// <summary>
        /// No row is recycled in this stub: each rebuild passes a null convertView for every item.
        /// Android hands the adapter an old row to reuse when one is available.
        /// </summary>
        protected virtual View BuildItemView(int position) => adapter.GetView(position, null, this);
        bool rebuildPosted;
        /// <summary>As a list does, it lays out its rows again on the next layout pass after its data changed, not at once.</summary>
        void RequestRebuild()
        {
            if (rebuildPosted) return;
            rebuildPosted = true;
            AndroidHost.Post(null, () => { rebuildPosted = false; Rebuild(); }, 0);
        }
        internal void Rebuild()
        {
            RemoveAllViews();
            foreach (var h in Headers) AddView(h);
            if (adapter != null) for (int i = 0; i < adapter.Count; i++) AddView(BuildItemView(i));
            foreach (var f in Footers) AddView(f);
            if (EmptyView != null) EmptyView.Visibility = Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            if (SelectedItemPosition >= Count) SelectedItemPosition = Count - 1;
        }
        sealed class Observer : Android.Database.DataSetObserver
        {
            readonly AdapterView owner;
            public Observer(AdapterView o) { owner = o; }
            public override void OnChanged() => owner.RequestRebuild();
            public override void OnInvalidated() => owner.RequestRebuild();
        }
        public interface IOnItemClickListener { void OnItemClick(AdapterView parent, View view, int position, long id); }
        public interface IOnItemSelectedListener { void OnItemSelected(AdapterView parent, View view, int position, long id); void OnNothingSelected(AdapterView parent); }
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; } public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class NothingSelectedEventArgs : EventArgs { public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; } public AdapterView Parent { get; } }
    }

    public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AdapterView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual T Adapter { get => RawAdapter as T; set => RawAdapter = value; }
    }

    public abstract partial class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public bool FastScrollEnabled { get; set; }
        public ChoiceMode ChoiceMode { get; set; }
        /// <summary>
        /// Empty in this stub: the list does not scroll, unlike Android.
        /// </summary>
        public void SmoothScrollToPosition(int position) { }
        public bool TextFilterEnabled { get; set; }
        public bool ScrollingCacheEnabled { get; set; }
        public bool StackFromBottom { get; set; }
        public TranscriptMode TranscriptMode { get; set; }
    }
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }
    public enum TranscriptMode { Disabled = 0, Normal = 1, AlwaysScroll = 2 }

    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public void AddHeaderView(View v) { Headers.Add(v); Rebuild(); }
        public void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable) => AddHeaderView(v);
        public bool RemoveHeaderView(View v) { var r = Headers.Remove(v); Rebuild(); return r; }
        public void AddFooterView(View v) { Footers.Add(v); Rebuild(); }
        public int HeaderViewsCount => Headers.Count;
        public int FooterViewsCount => Footers.Count;
        public void SetFooterDividersEnabled(bool footerDividersEnabled) { }
        public void SetHeaderDividersEnabled(bool headerDividersEnabled) { }
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
        public override void SetSelection(int position) => SelectedItemPosition = position;
    }

    public partial class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public GridView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public int VerticalSpacing { get; set; }
        public int HorizontalSpacing { get; set; }
        public int NumColumns { get; set; } = 1;
        public void SetNumColumns(int n) => NumColumns = n;
        /// <summary>
        /// Column width is ignored in this stub, unlike Android, where it sets the width of grid
        /// columns.
        /// </summary>
        public void SetColumnWidth(int w) { }
        public StretchMode StretchMode { get; set; }
    }
    public enum StretchMode { NoStretch = 0, SpacingWidth = 1, ColumnWidth = 2, SpacingWidthUniform = 3 }

    public abstract partial class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSpinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AbsSpinner(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr) { }
        protected Spinner(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Prompt { get; set; }
        public override ISpinnerAdapter Adapter
        {
            get => base.Adapter;
            set { base.Adapter = value; if (value != null && value.Count > 0 && SelectedItemPosition < 0) AndroidHost.Run(() => SetSelection(0)); }
        }
        /// <summary>A tap on the spinner opens its drop-down (the host shows nothing; pick with <see cref="AdapterView.SetSelection(int)"/> or <see cref="Pick"/>).</summary>
        public override bool PerformClick() { IsDropDownShowing = true; return base.PerformClick(); }
        public bool IsDropDownShowing { get; private set; }
        /// <summary>Picks the item at <paramref name="position"/> from the drop-down, as the user would.</summary>
        public void Pick(int position) { IsDropDownShowing = false; AndroidHost.Run(() => SetSelection(position)); }
        public void SetSelection(int position, bool animate) => SetSelection(position);
        public int DropDownWidth { get; set; }
        public int DropDownVerticalOffset { get; set; }
        public void SetPopupBackgroundResource(int resId) { }
        public Drawable PopupBackground { get; set; }
        /// <summary>
        /// Only the selected item gets a real view, or item 0 while nothing is selected; every
        /// other position gets an empty view that is Gone. For example, with 3 items and item 1
        /// selected, children 0 and 2 are hidden.
        /// </summary>
        protected override View BuildItemView(int position) => position == Math.Max(0, SelectedItemPosition) ? base.BuildItemView(position) : new View(Context) { Visibility = ViewStates.Gone };
    }

    public partial class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// The date starts at the machine's current date, and Month counts from 0, as in Android.
        /// </summary>
        public int Year { get; private set; } = DateTime.Now.Year;
        public int Month { get; private set; } = DateTime.Now.Month - 1;
        public int DayOfMonth { get; private set; } = DateTime.Now.Day;
        public long MinDate { get; set; }
        public long MaxDate { get; set; }
        public DateTime DateTime => new DateTime(Year, Month + 1, DayOfMonth);
        /// <summary>
        /// This stub stores the values without checking them against MinDate and MaxDate. Android
        /// keeps the date within that range.
        /// </summary>
        public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
    }

    /// <summary>A search view with the framework's children (search_plate holding search_mag_icon, search_src_text, search_close_btn); typing in search_src_text raises QueryTextChange.</summary>
    public partial class SearchView : LinearLayout
    {
        string query = "";
        EditText text;
        public SearchView(Context context) : base(context) { Build(); }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { Build(); }
        void Build()
        {
            var plate = new LinearLayout(Context) { Id = ResourceFiles.FrameworkInternalIds["android:search_plate"] };
            text = new EditText(Context) { Id = ResourceFiles.FrameworkInternalIds["android:search_src_text"] };
            plate.AddView(new ImageView(Context) { Id = ResourceFiles.FrameworkInternalIds["android:search_mag_icon"] });
            plate.AddView(text);
            plate.AddView(new ImageView(Context) { Id = ResourceFiles.FrameworkInternalIds["android:search_close_btn"] });
            AddView(plate);
            text.TextChanged += (s, e) =>
            {
                if (query == text.Text) return;
                query = text.Text;
                QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, query));
            };
            text.EditorAction += (s, e) => QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, query));
        }
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler Close;
        public string Query => query;
        public string QueryHint { get; private set; }
        public bool Iconified { get; set; } = true;
        public bool IconifiedByDefault { get; private set; } = true;
        public void SetIconifiedByDefault(bool iconified) => IconifiedByDefault = iconified;
        public void SetQueryHint(string hint) => QueryHint = hint;
        public int MaxWidth { get; set; }
        public bool SubmitButtonEnabled { get; set; }
        /// <summary>Types a query (raising QueryTextChange) and, with submit, submits it.</summary>
        public void SetQuery(string q, bool submit)
        {
            AndroidHost.Run(() =>
            {
                text.Text = q ?? "";
                if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, query));
            });
        }
        public class QueryTextChangeEventArgs : EventArgs { public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; } public bool Handled { get; set; } public string NewText { get; } }
        public class QueryTextSubmitEventArgs : EventArgs { public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; } public bool Handled { get; set; } public string Query { get; } }
    }

    /// <summary>A video view: it plays nothing; Start/Pause change its state, and <see cref="FinishPlaying"/> raises Completion.</summary>
    public partial class VideoView : SurfaceView, MediaController.IMediaPlayerControl
    {
        Android.Media.MediaPlayer.IOnPreparedListener preparedListener;
        Android.Media.MediaPlayer.IOnErrorListener errorListener;
        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public VideoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public event EventHandler Completion;
        public event EventHandler Prepared;
        public event EventHandler<Android.Media.MediaPlayer.ErrorEventArgs> Error;
        public string VideoPath { get; private set; }
        /// <summary>
        /// AudioSessionId, BufferPercentage and the three Can methods return fixed values in this
        /// stub. Android reports what the loaded media allows.
        /// </summary>
        public int AudioSessionId => 1;
        public int BufferPercentage => 100;
        public bool CanPause() => true;
        public bool CanSeekBackward() => true;
        public bool CanSeekForward() => true;
        public int CurrentPosition { get; private set; }
        public int Duration { get; set; }
        public bool IsPlaying { get; private set; }
        public virtual void SetVideoPath(string path)
        {
            VideoPath = path;
            AndroidHost.Post(null, () =>
            {
                // The only check made before the prepared callbacks is that a file exists at the
                // path. Android decodes the media and can fail for other reasons.
                if (!System.IO.File.Exists(path))
                {
                    var e = new Android.Media.MediaPlayer.ErrorEventArgs(true, null, Android.Media.MediaError.Unknown, 0);
                    Error?.Invoke(this, e); errorListener?.OnError(null, Android.Media.MediaError.Unknown, 0);
                    return;
                }
                var mp = new Android.Media.MediaPlayer();
                preparedListener?.OnPrepared(mp); Prepared?.Invoke(this, EventArgs.Empty);
            }, 0);
        }
        public virtual void SetVideoURI(Android.Net.Uri uri) => SetVideoPath(AndroidHost.PathOf(uri));
        public void SetOnPreparedListener(Android.Media.MediaPlayer.IOnPreparedListener l) => preparedListener = l;
        public void SetOnErrorListener(Android.Media.MediaPlayer.IOnErrorListener l) => errorListener = l;
        public void SetMediaController(MediaController controller) => controller?.SetMediaPlayer(this);
        /// <summary>
        /// Start and Pause only flip IsPlaying in this stub: no media plays and CurrentPosition
        /// does not advance. CurrentPosition changes only through SeekTo, StopPlayback and
        /// FinishPlaying.
        /// </summary>
        public virtual void Start() => IsPlaying = true;
        public virtual void Pause() => IsPlaying = false;
        public virtual void SeekTo(int pos) => CurrentPosition = pos;
        public virtual void StopPlayback() { IsPlaying = false; CurrentPosition = 0; }
        /// <summary>
        /// Empty in this stub, unlike Android, which reopens the video that was set.
        /// </summary>
        public void Resume() { }
        /// <summary>Plays to the end: raises Completion.</summary>
        public void FinishPlaying() => AndroidHost.Run(() => { IsPlaying = false; CurrentPosition = Duration; Completion?.Invoke(this, EventArgs.Empty); });
    }

    public partial class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IMediaPlayerControl Player { get; private set; }
        public View Anchor { get; private set; }
        public bool IsShowing { get; private set; }
        public void SetMediaPlayer(IMediaPlayerControl player) => Player = player;
        public void SetAnchorView(View view) => Anchor = view;
        public void Show() => IsShowing = true;
        /// <summary>
        /// The timeout is ignored in this stub, so the controller stays showing until Hide is
        /// called. Android hides it after the timeout passes.
        /// </summary>
        public void Show(int timeout) => IsShowing = true;
        public void Hide() => IsShowing = false;
        public interface IMediaPlayerControl
        {
            int AudioSessionId { get; }
            int BufferPercentage { get; }
            bool CanPause();
            bool CanSeekBackward();
            bool CanSeekForward();
            int CurrentPosition { get; }
            int Duration { get; }
            bool IsPlaying { get; }
            void Pause();
            void SeekTo(int pos);
            void Start();
        }
    }

    public partial class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public partial class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
