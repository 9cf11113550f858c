// Stand-in of Android.Views (Mono.Android): plain view objects (no drawing) with ids, tags, visibility, focus and the events a caller performs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views.Animations;
using Android.Widget;
using Animation = Android.Views.Animations.Animation;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17,
        FillVertical = 112, FillHorizontal = 7, Fill = 119, Start = 8388611, End = 8388613,
    }
    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateUnchanged = 1, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5, AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }
    public enum WindowFeatures { OptionsPanel = 0, NoTitle = 1, Progress = 2, ActionBar = 8, ActionBarOverlay = 9 }
    [Flags]
    public enum WindowManagerFlags
    {
        AllowLockWhileScreenOn = 1, DimBehind = 2, NotFocusable = 8, NotTouchable = 16, NotTouchModal = 32, KeepScreenOn = 128,
        LayoutInScreen = 256, Fullscreen = 1024, Secure = 8192, ShowWhenLocked = 524288, DismissKeyguard = 4194304, TurnScreenOn = 2097152,
        TranslucentStatus = 67108864, DrawsSystemBarBackgrounds = int.MinValue,
    }
    public enum WindowManagerTypes { Phone = 2002, SystemAlert = 2003, ApplicationOverlay = 2038 }
    public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }
    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = int.MinValue }
    [Flags]
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, PointerDown = 5, PointerUp = 6, Pointer1Down = 5, Pointer1Up = 6, Pointer2Down = 261, Pointer2Up = 262, Mask = 255 }
    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }
    public enum Keycode { Unknown = 0, Back = 4, Enter = 66, VolumeUp = 24, VolumeDown = 25, Menu = 82, Search = 84, Del = 67 }
    [Flags] public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, ImmersiveSticky = 4096 }

    public interface IViewParent
    {
        IViewParent Parent { get; }
        void RequestLayout();
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }
    public interface IViewManager
    {
        void AddView(View view, ViewGroup.LayoutParams @params);
        void RemoveView(View view);
        void UpdateViewLayout(View view, ViewGroup.LayoutParams @params);
    }
    public interface IWindowManager : IViewManager
    {
        Display DefaultDisplay { get; }
    }
    public class WindowManager : Java.Lang.Object
    {
        public class LayoutParams : WindowManagerLayoutParams
        {
            public LayoutParams() { }
            public LayoutParams(int w, int h, WindowManagerTypes type, WindowManagerFlags flags, Format format) : base(w, h, type, flags, format) { }
        }
    }
    public class WindowManagerLayoutParams : ViewGroup.MarginLayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public WindowManagerLayoutParams(WindowManagerTypes type) : this() { Type = type; }
        public WindowManagerLayoutParams(int w, int h, WindowManagerTypes type, WindowManagerFlags flags, Format format) : base(w, h) { Type = type; Flags = flags; Format = format; }
        public WindowManagerLayoutParams(int w, int h, int x, int y, WindowManagerTypes type, WindowManagerFlags flags, Format format) : this(w, h, type, flags, format) { X = x; Y = y; }
        public WindowManagerTypes Type { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public Format Format { get; set; }
        public GravityFlags Gravity { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public float DimAmount { get; set; }
        public float ScreenBrightness { get; set; } = -1;
        public SoftInput SoftInputMode { get; set; }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Any landscape configuration maps to Rotation90 here. Android can also report
        /// Rotation270, or Rotation180 for an upside-down portrait.
        /// </summary>
        public SurfaceOrientation Rotation => AndroidHost.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape ? SurfaceOrientation.Rotation90 : SurfaceOrientation.Rotation0;
        public int Width => AndroidHost.Resources.DisplayMetrics.WidthPixels;
        public int Height => AndroidHost.Resources.DisplayMetrics.HeightPixels;
        public void GetMetrics(DisplayMetrics outMetrics) => outMetrics.CopyFrom(AndroidHost.Resources.DisplayMetrics);
        public void GetSize(Point outSize) { outSize.X = Width; outSize.Y = Height; }
    }

    /// <summary>A window: holds the decor view the content view goes in, and its flags.</summary>
    public class Window : Java.Lang.Object
    {
        readonly Context context;
        FrameLayout decor;
        internal Window(Context context) { this.context = context; }
        public View DecorView => decor ??= new DecorFrame(context);
        public Context Context => context;
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public WindowManagerFlags Flags => Attributes.Flags;
        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
        /// <summary>
        /// This stub always returns true and ignores both the feature and when it is called.
        /// Android applies the feature and throws if it is requested after content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
        public Drawable Background { get; private set; }
        public void SetBackgroundDrawable(Drawable drawable) => Background = drawable;
        /// <summary>
        /// The body is empty, so the window background stays as it was. Android sets the background
        /// to the drawable of that resource.
        /// </summary>
        public void SetBackgroundDrawableResource(int resId) { }
        public void SetDimAmount(float amount) => Attributes.DimAmount = amount;
        public void SetGravity(GravityFlags gravity) => Attributes.Gravity = gravity;
        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        public void SetSoftInputMode(SoftInput mode) => Attributes.SoftInputMode = mode;
        /// <summary>
        /// The body is empty and StatusBarColor is not updated. On Android the color is applied,
        /// and the getter returns the color that was set.
        /// </summary>
        public void SetStatusBarColor(Color color) { }
        public int StatusBarColor { get; set; }
        public View CurrentFocus => DecorView.FindFocus();
        internal void SetContentView(View view)
        {
            var d = (ViewGroup)DecorView;
            d.RemoveAllViews();
            if (view != null) d.AddView(view);
        }
        public T FindViewById<T>(int id) where T : View => DecorView.FindViewById(id) as T;
        sealed class DecorFrame : FrameLayout
        {
            public DecorFrame(Context c) : base(c) { }
        }
    }

    public partial class View : Java.Lang.Object, IViewParent
    {
        public const int NoId = -1;
        ViewStates visibility = ViewStates.Visible;
        bool enabled = true;
        Dictionary<int, Java.Lang.Object> keyedTags;
        internal bool AttachedToWindow;
        readonly List<IOnAttachStateChangeListener> attachListeners = new List<IOnAttachStateChangeListener>();
        IOnClickListener clickListener;
        IOnLongClickListener longClickListener;
        IOnTouchListener touchListener;
        IOnKeyListener keyListener;
        int measuredWidth, measuredHeight;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { ApplyAttributes(attrs); }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

        void ApplyAttributes(IAttributeSet attrs)
        {
            if (attrs is not XmlAttributeSet x) return;
            Id = x.Id;
            if (x.Get("visibility") is string v) visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (x.Get("enabled") == "false") enabled = false;
            if (x.Get("contentDescription") is string cd) ContentDescription = x.ResolveString(cd);
            if (x.Get("tag") is string tag) Tag = new Java.Lang.String(x.ResolveString(tag));
            if (x.Get("clickable") is string cl) Clickable = cl == "true";
            if (x.Get("focusable") is string fo) Focusable = fo == "true";
            if (x.Get("paddingTop") is string pt) PaddingTop = (int)ResourceFiles.ParseDimension(pt);
        }

        public Context Context { get; }
        public Resources Resources => Context?.Resources ?? AndroidHost.Resources;
        public virtual int Id { get; set; } = NoId;
        public virtual Java.Lang.Object Tag { get; set; }
        public Java.Lang.Object GetTag(int key) => keyedTags != null && keyedTags.TryGetValue(key, out var v) ? v : null;
        public void SetTag(int key, Java.Lang.Object tag) => (keyedTags ??= new Dictionary<int, Java.Lang.Object>())[key] = tag;
        public virtual ViewStates Visibility { get => visibility; set => visibility = value; }
        public virtual bool Enabled { get => enabled; set { enabled = value; RefreshDrawableState(); } }
        public virtual bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public virtual bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public virtual bool Selected { get; set; }
        public virtual bool Pressed { get; set; }
        public virtual bool Activated { get; set; }
        public virtual float Alpha { get; set; } = 1f;
        public float Elevation { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float Rotation { get; set; }
        public float GetX() => Left + TranslationX;
        public float GetY() => Top + TranslationY;
        public void SetX(float x) => TranslationX = x - Left;
        public void SetY(float y) => TranslationY = y - Top;
        public virtual string ContentDescription { get; set; }
        public bool VerticalScrollBarEnabled { get; set; } = true;
        public bool HorizontalScrollBarEnabled { get; set; } = true;
        public bool SoundEffectsEnabled { get; set; } = true;
        public bool HapticFeedbackEnabled { get; set; } = true;
        public int MinimumHeight { get; private set; }
        public int MinimumWidth { get; private set; }
        public void SetMinimumHeight(int h) => MinimumHeight = h;
        public void SetMinimumWidth(int w) => MinimumWidth = w;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        /// <summary>
        /// Any view that has a parent counts as shown once its chain is visible, even if no window
        /// holds it. Android requires the chain to reach a window.
        /// </summary>
        public bool IsShown { get { for (View v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false; return AttachedToWindow || Parent != null; } }
        public bool IsAttachedToWindow => AttachedToWindow;
        /// <summary>
        /// This stub always returns true. Android reports whether the last input was a touch.
        /// </summary>
        public bool IsInTouchMode => true;
        /// <summary>
        /// This stub derives the result from the size, so a view laid out at 0x0 reads false.
        /// Android returns true after any layout pass.
        /// </summary>
        public bool IsLaidOut => Width > 0 || Height > 0;
        /// <summary>
        /// Each call creates a new Binder, so two reads never compare equal. Android returns the
        /// window's single token.
        /// </summary>
        public IBinder WindowToken => AttachedToWindow ? new Binder() : null;
        /// <summary>
        /// This stub gives a new Display even when the view is detached. Android returns null for a
        /// detached view.
        /// </summary>
        public Display Display => new Display();
        public ViewTreeObserver ViewTreeObserver => RootView.treeObserver ??= new ViewTreeObserver();
        ViewTreeObserver treeObserver;

        public Drawable Background { get; set; }
        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : new ResourceDrawable(resid);
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int PaddingStart => PaddingLeft;
        public int PaddingEnd => PaddingRight;
        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetPaddingRelative(int start, int top, int end, int bottom) => SetPadding(start, top, end, bottom);

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth => measuredWidth;
        public int MeasuredHeight => measuredHeight;
        public int ScrollX { get; set; }
        public int ScrollY { get; set; }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { this.measuredWidth = measuredWidth; this.measuredHeight = measuredHeight; }
        public void Layout(int l, int t, int r, int b)
        {
            int ow = Width, oh = Height;
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            if (ow != Width || oh != Height) OnSizeChanged(Width, Height, ow, oh);
            OnLayout(changed, l, t, r, b);
        }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnDraw(Canvas canvas) { }
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);
        /// <summary>
        /// Invalidate, RequestLayout and their siblings below do nothing here. Nothing is redrawn,
        /// no layout pass is scheduled, and RequestLayout does not reach the parent, unlike
        /// Android.
        /// </summary>
        public void Invalidate() { }
        public void PostInvalidate() { }
        public void PostInvalidateDelayed(long delayMilliseconds) { }
        public virtual void RequestLayout() { }
        public void ForceLayout() { }
        public void RefreshDrawableState() { }
        public virtual void BringToFront() { if (Parent is ViewGroup g) g.MoveToFront(this); }
        /// <summary>
        /// This stub always returns false, whatever the content or scroll position.
        /// </summary>
        public bool CanScrollVertically(int direction) => false;
        public bool CanScrollHorizontally(int direction) => false;
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
        /// <summary>
        /// The location is the sum of Left and Top up the parent chain only. Translation and parent
        /// scroll are ignored, unlike Android, which applies both.
        /// </summary>
        public void GetLocationInWindow(int[] outLocation) { int x = 0, y = 0; for (View v = this; v != null; v = v.Parent as View) { x += v.Left; y += v.Top; } outLocation[0] = x; outLocation[1] = y; }
        /// <summary>
        /// This stub returns the same value as the window location. Android adds the window's
        /// offset on the screen.
        /// </summary>
        public void GetLocationOnScreen(int[] outLocation) => GetLocationInWindow(outLocation);
        public void GetHitRect(Rect outRect) => outRect.Set(Left, Top, Right, Bottom);
        public bool GetGlobalVisibleRect(Rect r) { int[] l = new int[2]; GetLocationInWindow(l); r.Set(l[0], l[1], l[0] + Width, l[1] + Height); return IsShown; }
        public void GetDrawingRect(Rect outRect) => outRect.Set(ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);
        /// <summary>
        /// The frame is the whole display here. Android leaves out the area covered by system bars.
        /// </summary>
        public void GetWindowVisibleDisplayFrame(Rect outRect) { var m = AndroidHost.Resources.DisplayMetrics; outRect.Set(0, 0, m.WidthPixels, m.HeightPixels); }
        public TouchDelegate TouchDelegate { get; set; }
        public SystemUiFlags SystemUiVisibility { get; set; }
        public bool KeepScreenOn { get; set; }
        public int ImportantForAccessibility { get; set; }
        public void SetLayerType(LayerType layerType, Paint paint) { }
        public void SetWillNotDraw(bool willNotDraw) { }
        public void PerformHapticFeedback(FeedbackConstants feedbackConstant) { }
        public void SendAccessibilityEvent(Android.Views.Accessibility.EventTypes eventType) { }
        public void AnnounceForAccessibility(string text) { }

        public Android.Views.Animations.Animation Animation { get; private set; }
        public void StartAnimation(Android.Views.Animations.Animation animation) { Animation = animation; animation?.Run(this); }
        public void ClearAnimation() { Animation = null; }
        /// <summary>
        /// The returned animator sets each value at once and ignores the duration. Android animates
        /// the values over time.
        /// </summary>
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public bool Post(Action action) { AndroidHost.Post(null, action, 0); return true; }
        public bool Post(Java.Lang.IRunnable action) => Post(action.Run);
        public bool PostDelayed(Action action, long delayMillis) { AndroidHost.Post(null, action, delayMillis); return true; }
        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) => PostDelayed(action.Run, delayMillis);
        /// <summary>
        /// This stub gives a new Handler even when the view is detached. Android returns null when
        /// the view is not attached.
        /// </summary>
        public Handler Handler => new Handler();
        /// <summary>
        /// Nothing is removed, so an already posted runnable still runs. Android removes the
        /// pending runnable.
        /// </summary>
        public bool RemoveCallbacks(Java.Lang.IRunnable action) => true;

        public virtual View FindViewById(int id) => id == Id && id != NoId ? this : null;
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        /// <summary>
        /// Besides equality, this stub also matches two tags whose ToString results are equal.
        /// Android uses equals only.
        /// </summary>
        public virtual View FindViewWithTag(Java.Lang.Object tag) => Equals(Tag, tag) || (Tag != null && tag != null && Tag.ToString() == tag.ToString()) ? this : null;
        internal virtual View FindFocus() => IsFocused ? this : null;
        internal virtual IEnumerable<View> SelfAndDescendants() { yield return this; }

        // ---- focus ----
        public bool IsFocused { get; private set; }
        /// <summary>
        /// This is true only for the view itself. Android's HasFocus is also true when a descendant
        /// holds focus, and ViewGroup does not change that here.
        /// </summary>
        public bool HasFocus => IsFocused;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        IOnFocusChangeListener focusListener;
        public virtual IOnFocusChangeListener OnFocusChangeListener { get => focusListener; set => focusListener = value; }
        public bool RequestFocus() => RequestFocus(FocusSearchDirection.Down);
        /// <summary>
        /// Focusable, visibility and enabled state are not checked, and the result is always true.
        /// Android refuses focus, returning false, for a view that cannot take it.
        /// </summary>
        public bool RequestFocus(FocusSearchDirection direction)
        {
            if (IsFocused) return true;
            var root = RootView;
            foreach (var v in root.SelfAndDescendants()) if (v != this && v.IsFocused) v.SetFocused(false);
            SetFocused(true);
            return true;
        }
        public bool RequestFocusFromTouch() => RequestFocus();
        public virtual void ClearFocus() { if (IsFocused) SetFocused(false); }
        void SetFocused(bool f)
        {
            IsFocused = f;
            // The direction passed is always Down and the previous rect is always null, whatever
            // caused the change.
            OnFocusChanged(f, FocusSearchDirection.Down, null);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(f));
            OnFocusChangeListener?.OnFocusChange(this, f);
        }
        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect) { }

        // ---- clicks, touches, keys ----
        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<KeyEventArgs> KeyPress;
        public virtual void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
        public void SetOnLongClickListener(IOnLongClickListener l) { longClickListener = l; LongClickable = true; }
        public virtual void SetOnTouchListener(IOnTouchListener l) => touchListener = l;
        public void SetOnKeyListener(IOnKeyListener l) => keyListener = l;
        public bool HasOnClickListeners => clickListener != null || Click != null;
        /// <summary>Clicks the view, as a tap would: runs its click listener and Click handlers on the host's UI thread.</summary>
        public virtual bool PerformClick()
        {
            bool handled = false;
            AndroidHost.Run(() =>
            {
                if (clickListener != null) { clickListener.OnClick(this); handled = true; }
                if (Click != null) { Click(this, EventArgs.Empty); handled = true; }
            });
            return handled;
        }
        public bool CallOnClick() => PerformClick();
        public virtual bool PerformLongClick()
        {
            bool handled = false;
            AndroidHost.Run(() =>
            {
                if (longClickListener != null) handled = longClickListener.OnLongClick(this);
                if (LongClick != null) { var e = new LongClickEventArgs(true); LongClick(this, e); handled |= e.Handled; }
            });
            return handled;
        }
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (touchListener != null && Enabled && touchListener.OnTouch(this, e)) return true;
            if (Touch != null) { var a = new TouchEventArgs(true, e); Touch(this, a); if (a.Handled) return true; }
            return OnTouchEvent(e);
        }
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // A disabled clickable view returns false here. Android still consumes the event
            // without acting on it. An Up clicks even without a preceding Down, which Android does
            // not do.
            if (!Enabled || !(Clickable || HasOnClickListeners)) return false;
            if (e.Action == MotionEventActions.Up) PerformClick();
            return true;
        }
        /// <summary>Delivers a touch to this view, as a finger would (down or up at x, y).</summary>
        public bool PerformTouch(MotionEventActions action, float x = 0, float y = 0)
        {
            bool r = false;
            AndroidHost.Run(() => r = DispatchTouchEvent(MotionEvent.Obtain(SystemClock.UptimeMillis(), SystemClock.UptimeMillis(), action, x, y, 0)));
            return r;
        }
        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            if (keyListener != null && keyListener.OnKey(this, e.KeyCode, e)) return true;
            if (KeyPress != null) { var a = new KeyEventArgs(true, e.KeyCode, e); KeyPress(this, a); if (a.Handled) return true; }
            // Any action other than Down, including Multiple, goes to OnKeyUp. Android routes
            // Multiple separately.
            return e.Action == KeyEventActions.Down ? OnKeyDown(e.KeyCode, e) : OnKeyUp(e.KeyCode, e);
        }
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) => false;
        public virtual void OnWindowFocusChanged(bool hasWindowFocus) { }

        // ---- attach ----
        public void AddOnAttachStateChangeListener(IOnAttachStateChangeListener l) => attachListeners.Add(l);
        public void RemoveOnAttachStateChangeListener(IOnAttachStateChangeListener l) => attachListeners.Remove(l);
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();
        internal virtual void DispatchAttached()
        {
            if (AttachedToWindow) return;
            AttachedToWindow = true;
            OnAttachedToWindow();
            foreach (var l in attachListeners.ToList()) l.OnViewAttachedToWindow(this);
        }
        internal virtual void DispatchDetached()
        {
            if (!AttachedToWindow) return;
            AttachedToWindow = false;
            OnDetachedFromWindow();
            foreach (var l in attachListeners.ToList()) l.OnViewDetachedFromWindow(this);
        }

        IViewParent IViewParent.Parent => Parent;
        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }

        public interface IOnClickListener { void OnClick(View v); }
        public interface IOnLongClickListener { bool OnLongClick(View v); }
        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
        public interface IOnKeyListener { bool OnKey(View v, Keycode keyCode, KeyEvent e); }
        public interface IOnFocusChangeListener { void OnFocusChange(View v, bool hasFocus); }
        public interface IOnAttachStateChangeListener { void OnViewAttachedToWindow(View attachedView); void OnViewDetachedFromWindow(View detachedView); }
        public interface IOnLayoutChangeListener { void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom); }

        public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
        public class LongClickEventArgs : EventArgs { public LongClickEventArgs(bool handled) { Handled = handled; } public bool Handled { get; set; } }
        public class TouchEventArgs : EventArgs { public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
        public class KeyEventArgs : EventArgs { public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; } public bool Handled { get; set; } public Keycode KeyCode { get; } public KeyEvent Event { get; } }

        void IViewParent.RequestLayout() => RequestLayout();
    }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }
    public enum FeedbackConstants { LongPress = 0, VirtualKey = 1, KeyboardTap = 3 }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        internal ViewPropertyAnimator(View v) { view = v; }
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator TranslationX(float value) { view.TranslationX = value; return this; }
        public ViewPropertyAnimator TranslationY(float value) { view.TranslationY = value; return this; }
        public ViewPropertyAnimator Rotation(float value) { view.Rotation = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator WithEndAction(Action action) { AndroidHost.Post(null, action, 0); return this; }
        public void Start() { }
        public void Cancel() { }
    }

    /// <summary>Raises GlobalLayout when the host lays out a screen (after a lifecycle step).</summary>
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();
        public event EventHandler GlobalLayout;
        public bool IsAlive => true;
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener l) => listeners.Add(l);
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener l) => listeners.Remove(l);
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener l) => listeners.Remove(l);
        public void DispatchOnGlobalLayout()
        {
            foreach (var l in listeners.ToList()) l.OnGlobalLayout();
            GlobalLayout?.Invoke(this, EventArgs.Empty);
        }
        public interface IOnGlobalLayoutListener { void OnGlobalLayout(); }
    }

    public class TouchDelegate : Java.Lang.Object
    {
        public TouchDelegate(Rect bounds, View delegateView) { Bounds = bounds; DelegateView = delegateView; }
        public Rect Bounds { get; }
        public View DelegateView { get; }
    }

    public partial class ViewGroup : View, IViewManager
    {
        readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);
        public bool ClipChildren { get; set; } = true;
        public bool ClipToPadding { get; set; } = true;
        public DescendantFocusability DescendantFocusability { get; set; }
        public virtual void AddView(View child) => AddView(child, -1, child?.LayoutParameters);
        public virtual void AddView(View child, int index) => AddView(child, index, child?.LayoutParameters);
        public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));
        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        /// <summary>
        /// When the child has no layout params and none are given, they stay null. Android
        /// generates default params for the child.
        /// </summary>
        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child == null) throw new ArgumentNullException(nameof(child));
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (@params != null) child.LayoutParameters = @params;
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            OnViewAdded(child);
            if (AttachedToWindow) child.DispatchAttached();
        }
        /// <summary>The layout params this kind of group gives a child inflated from XML.</summary>
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new MarginLayoutParams(Context, attrs);
        protected virtual void OnViewAdded(View child) { }
        protected virtual void OnViewRemoved(View child) { }
        public virtual void RemoveView(View view)
        {
            if (!children.Remove(view)) return;
            view.Parent = null;
            OnViewRemoved(view);
            if (view.AttachedToWindow) view.DispatchDetached();
        }
        public void RemoveViewAt(int index) { var v = GetChildAt(index); if (v != null) RemoveView(v); }
        public virtual void RemoveAllViews() { foreach (var c in children.ToList()) RemoveView(c); }
        public void RemoveAllViewsInLayout() => RemoveAllViews();
        public void RemoveViewInLayout(View view) => RemoveView(view);
        public void UpdateViewLayout(View view, LayoutParams @params) => view.LayoutParameters = @params;
        internal void MoveToFront(View child) { if (children.Remove(child)) children.Add(child); }
        public override void ClearFocus() { base.ClearFocus(); foreach (var c in children) c.ClearFocus(); }
        public View FocusedChild => children.FirstOrDefault(c => c.FindFocus() != null);

        public override View FindViewById(int id)
        {
            if (id == Id && id != NoId) return this;
            foreach (var c in children) { var f = c.FindViewById(id); if (f != null) return f; }
            return null;
        }
        public override View FindViewWithTag(Java.Lang.Object tag)
        {
            var self = base.FindViewWithTag(tag);
            if (self != null) return self;
            foreach (var c in children) { var f = c.FindViewWithTag(tag); if (f != null) return f; }
            return null;
        }
        internal override View FindFocus() => base.FindFocus() ?? children.Select(c => c.FindFocus()).FirstOrDefault(f => f != null);
        internal override IEnumerable<View> SelfAndDescendants() { yield return this; foreach (var c in children.ToList()) foreach (var v in c.SelfAndDescendants()) yield return v; }
        /// <summary>This view and all views below it, depth first.</summary>
        public IEnumerable<View> Descendants => SelfAndDescendants();

        /// <summary>
        /// Both branches call the base view handling, so touches never reach any child. Android
        /// routes a touch to the child under its point.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (OnInterceptTouchEvent(e)) return base.DispatchTouchEvent(e);
            return base.DispatchTouchEvent(e);
        }
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;
        internal override void DispatchAttached() { base.DispatchAttached(); foreach (var c in children.ToList()) c.DispatchAttached(); }
        internal override void DispatchDetached() { foreach (var c in children.ToList()) c.DispatchDetached(); base.DispatchDetached(); }
        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
        /// <summary>
        /// Each child gets the parent's specs unchanged. Android derives each child's spec from the
        /// child's layout params and the parent's padding.
        /// </summary>
        protected virtual void MeasureChildren(int widthMeasureSpec, int heightMeasureSpec) { foreach (var c in children) c.Measure(widthMeasureSpec, heightMeasureSpec); }
        public bool ShouldDelayChildPressedState() => false;
        public void SetClipChildren(bool clip) => ClipChildren = clip;
        public Android.Animation.LayoutTransition LayoutTransition { get; set; }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public LayoutParams(Context c, IAttributeSet attrs)
            {
                var x = attrs as XmlAttributeSet;
                Width = ResourceFiles.LayoutSize(x?.Get("layout_width"));
                Height = ResourceFiles.LayoutSize(x?.Get("layout_height"));
            }
            public int Width { get; set; }
            public int Height { get; set; }
        }
        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { if (source is MarginLayoutParams m) SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin); }
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                if (attrs is not XmlAttributeSet x) return;
                int M(string n, int d) => x.Get(n) is string v ? (int)ResourceFiles.ParseDimension(v) : d;
                int all = M("layout_margin", 0);
                SetMargins(M("layout_marginLeft", M("layout_marginStart", M("layout_marginHorizontal", all))), M("layout_marginTop", M("layout_marginVertical", all)),
                    M("layout_marginRight", M("layout_marginEnd", M("layout_marginHorizontal", all))), M("layout_marginBottom", M("layout_marginVertical", all)));
            }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() : base(null) { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { ThemeResId = themeResId; }
        /// <summary>
        /// The theme argument is ignored, and ThemeResId stays 0.
        /// </summary>
        public ContextThemeWrapper(Context @base, Resources.Theme theme) : base(@base) { }
        public int ThemeResId { get; private set; }
        public virtual void SetTheme(int resid) => ThemeResId = resid;
    }

    public class MotionEvent : InputEvent
    {
        readonly List<(float x, float y)> pointers = new List<(float, float)>();
        public MotionEventActions Action { get; private set; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public int ActionIndex => ((int)Action >> 8) & 0xff;
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }
        /// <summary>
        /// Raw coordinates equal the local ones here. On Android they are screen coordinates.
        /// </summary>
        public float RawX => GetX();
        public float RawY => GetY();
        public int PointerCount => pointers.Count;
        public float GetX() => pointers.Count > 0 ? pointers[0].x : 0;
        public float GetY() => pointers.Count > 0 ? pointers[0].y : 0;
        public float GetX(int pointerIndex) => pointers[pointerIndex].x;
        public float GetY(int pointerIndex) => pointers[pointerIndex].y;
        /// <summary>
        /// The id is always the index. Android pointer ids can differ from indexes.
        /// </summary>
        public int GetPointerId(int pointerIndex) => pointerIndex;
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            var e = new MotionEvent { Action = action, DownTime = downTime, EventTime = eventTime };
            e.pointers.Add((x, y));
            return e;
        }
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => Obtain(downTime, eventTime, action, x, y, (MetaKeyStates)metaState);
        /// <summary>A touch with several fingers at these points.</summary>
        public static MotionEvent Obtain(MotionEventActions action, params (float x, float y)[] points)
        {
            var e = new MotionEvent { Action = action };
            e.pointers.AddRange(points);
            return e;
        }
        public void SetLocation(float x, float y) { if (pointers.Count == 0) pointers.Add((x, y)); else pointers[0] = (x, y); }
        public void Recycle() { }
    }
    [Flags] public enum MetaKeyStates { None = 0 }

    public abstract class InputEvent : Java.Lang.Object { }

    public class KeyEvent : InputEvent
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public int RepeatCount { get; set; }
    }

    public interface IMenu
    {
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void Clear();
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        bool HasVisibleItems { get; }
        void RemoveItem(int id);
        void SetGroupVisible(int group, bool visible);
    }
    public interface IMenuItem
    {
        int ItemId { get; }
        int GroupId { get; }
        string TitleFormatted { get; }
        Drawable Icon { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetShowAsAction(ShowAsAction actionEnum);
        IMenuItem SetActionView(View view);
        View ActionView { get; }
    }
    [Flags] public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

    /// <summary>A menu: the items a menu XML or the app adds.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();
        internal Menu(Context context) { Context = context; }
        internal Context Context { get; }
        public IReadOnlyList<IMenuItem> Items => items;
        internal MenuItem AddItem(MenuItem i) { items.Add(i); return i; }
        public IMenuItem Add(string title) => AddItem(new MenuItem(this, 0, title));
        /// <summary>
        /// The order argument is ignored, and items keep insertion order. Android sorts items by
        /// order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title) => AddItem(new MenuItem(this, itemId, title) { GroupId = groupId });
        public void Clear() => items.Clear();
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id) ?? items.Select(i => i.SubMenu?.FindItem(id)).FirstOrDefault(i => i != null);
        public IMenuItem GetItem(int index) => items[index];
        public int Size() => items.Count;
        public bool HasVisibleItems => items.Any(i => i.IsVisible);
        /// <summary>
        /// Every item with the id is removed. Android removes only the first match.
        /// </summary>
        public void RemoveItem(int id) => items.RemoveAll(i => i.ItemId == id);
        public void SetGroupVisible(int group, bool visible) { foreach (var i in items.Where(i => i.GroupId == group)) i.SetVisible(visible); }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(Menu menu, int id, string title) { Menu = menu; ItemId = id; TitleFormatted = title; }
        internal Menu Menu { get; }
        internal Menu SubMenu { get; set; }
        public int ItemId { get; }
        public int GroupId { get; internal set; }
        public string TitleFormatted { get; private set; }
        public string Title => TitleFormatted;
        public Drawable Icon { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public bool IsCheckable { get; private set; }
        public View ActionView { get; private set; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetTitle(int title) { TitleFormatted = AndroidHost.Resources.GetString(title); return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = iconRes == 0 ? null : new ResourceDrawable(iconRes); return this; }
        public IMenuItem SetIcon(Drawable icon) { Icon = icon; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
        public IMenuItem SetCheckable(bool checkable) { IsCheckable = checkable; return this; }
        /// <summary>
        /// The action flags are ignored, and nothing is stored.
        /// </summary>
        public IMenuItem SetShowAsAction(ShowAsAction actionEnum) => this;
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
        public override string ToString() => TitleFormatted;
    }

    /// <summary>Fills a menu from a menu XML file of the app's resources.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }
        public void Inflate(int menuRes, IMenu menu) => ResourceFiles.InflateMenu(context, menuRes, (Menu)menu);
    }

    public interface ISurfaceHolder
    {
        Surface Surface { get; }
        void AddCallback(ISurfaceHolderCallback callback);
        void RemoveCallback(ISurfaceHolderCallback callback);
        void SetType(SurfaceType type);
        void SetFixedSize(int width, int height);
    }
    public enum SurfaceType { Normal = 0, PushBuffers = 3 }
    public interface ISurfaceHolderCallback
    {
        void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height);
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }
    /// <summary>
    /// This stub always reports the surface as valid.
    /// </summary>
    public class Surface : Java.Lang.Object { public bool IsValid => true; }

    /// <summary>A surface view: its holder tells its callbacks the surface exists once the view is attached.</summary>
    public class SurfaceView : View
    {
        readonly SurfaceHolderImpl holder;
        public SurfaceView(Context context) : base(context) { holder = new SurfaceHolderImpl(this); }
        public SurfaceView(Context context, IAttributeSet attrs) : base(context, attrs) { holder = new SurfaceHolderImpl(this); }
        public SurfaceView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { holder = new SurfaceHolderImpl(this); }
        public ISurfaceHolder Holder => holder;
        public void SetZOrderMediaOverlay(bool isMediaOverlay) { }
        public void SetZOrderOnTop(bool onTop) { }
        protected override void OnAttachedToWindow() { base.OnAttachedToWindow(); holder.Created(); }
        protected override void OnDetachedFromWindow() { holder.Destroyed(); base.OnDetachedFromWindow(); }
        sealed class SurfaceHolderImpl : Java.Lang.Object, ISurfaceHolder
        {
            readonly SurfaceView view;
            readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback>();
            bool created;
            public SurfaceHolderImpl(SurfaceView v) { view = v; }
            public Surface Surface { get; } = new Surface();
            public void AddCallback(ISurfaceHolderCallback c) { callbacks.Add(c); if (created) c.SurfaceCreated(this); }
            public void RemoveCallback(ISurfaceHolderCallback c) => callbacks.Remove(c);
            public void SetType(SurfaceType type) { }
            public void SetFixedSize(int width, int height) { }
            internal void Created() { created = true; foreach (var c in callbacks.ToList()) { c.SurfaceCreated(this); c.SurfaceChanged(this, Format.Opaque, view.Width, view.Height); } }
            internal void Destroyed() { created = false; foreach (var c in callbacks.ToList()) c.SurfaceDestroyed(this); }
        }
    }

    /// <summary>Recognizes gestures: the host's callers deliver them with <see cref="OnTouchEvent"/>.</summary>
    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener listener;
        MotionEvent down;
        public GestureDetector(Context context, IOnGestureListener listener) { this.listener = listener; }
        public GestureDetector(IOnGestureListener listener) { this.listener = listener; }
        /// <summary>
        /// The decision is made on distance, not speed. An Up more than 50 pixels (the sum of the
        /// horizontal and vertical distances) from the Down counts as a fling. For example, a Down
        /// at (0,0) and an Up at (40,20) gives 60 and so flings. The velocities passed are those
        /// distances. OnLongPress and OnShowPress are never called, unlike Android's detector,
        /// which measures velocity with a touch slop.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down: down = e; return listener.OnDown(e);
                case MotionEventActions.Move: return down != null && listener.OnScroll(down, e, down.GetX() - e.GetX(), down.GetY() - e.GetY());
                case MotionEventActions.Up:
                    var d = down; down = null;
                    if (d == null) return false;
                    return Math.Abs(d.GetX() - e.GetX()) + Math.Abs(d.GetY() - e.GetY()) > 50 ? listener.OnFling(d, e, e.GetX() - d.GetX(), e.GetY() - d.GetY()) : listener.OnSingleTapUp(e);
            }
            return false;
        }
        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }
    }
}

namespace Android.Views.Accessibility
{
    public enum EventTypes { ViewClicked = 1, ViewFocused = 8, Announcement = 16384 }
}
