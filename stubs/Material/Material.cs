// Stand-in of the Material components library 001 uses (snackbar, navigation view, floating action button), on the Android host stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Snackbar
{
    public abstract class BaseTransientBottomBar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2, LengthShort = -1, LengthLong = 0;
        protected BaseTransientBottomBar(View view) { View = view; }
        public View View { get; }
        public int Duration { get; set; }
        public bool IsShown { get; protected set; }
    }

    /// <summary>A snackbar: shown ones are listed in <see cref="Shown"/> with their text.</summary>
    public sealed class Snackbar : BaseTransientBottomBar
    {
        /// <summary>Snackbars shown, in order.</summary>
        public static List<Snackbar> Shown { get; } = new List<Snackbar>();
        readonly TextView text;
        Snackbar(View anchor, TextView text, FrameLayout layout) : base(layout) { Anchor = anchor; this.text = text; }
        public View Anchor { get; }
        public string Text => text.Text;
        public static Snackbar Make(View view, string text, int duration)
        {
            // No parent is searched for here; Material's Make looks up from view for a
            // CoordinatorLayout or content frame and throws if it finds neither.
            var layout = new FrameLayout(view.Context) { LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
            var tv = new TextView(view.Context) { Text = text, Id = ResourceFiles.IdOf("id", "snackbar_text") };
            layout.AddView(tv);
            return new Snackbar(view, tv, layout) { Duration = duration };
        }
        public static Snackbar Make(View view, int resId, int duration) => Make(view, view.Context.GetString(resId), duration);
        public Snackbar SetText(string message) { text.Text = message; return this; }
        /// <summary>
        /// The label and listener are ignored and no action button appears, unlike Material's,
        /// which calls the listener and dismisses the bar on a tap.
        /// </summary>
        public Snackbar SetAction(string label, Action<View> listener) => this;
        /// <summary>
        /// Show only flags and records the bar: nothing is drawn and Duration never hides it, as
        /// Material's does.
        /// </summary>
        public void Show() { IsShown = true; lock (Shown) Shown.Add(this); }
        public void Dismiss() => IsShown = false;
    }
}

namespace Google.Android.Material.Navigation
{
    /// <summary>A navigation drawer view: its menu comes from app:menu, its header from app:headerLayout; <see cref="Select"/> taps an item.</summary>
    public class NavigationView : Google.Android.Material.Internal.ScrimInsetsFrameLayout
    {
        readonly List<View> headers = new List<View>();
        public NavigationView(Context context) : base(context) { Menu = new Menu(context); }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Menu = new Menu(context);
            var x = attrs as XmlAttributeSet;
            if (x?.Get("menu") is string m) new MenuInflater(context).Inflate(ResourceFiles.IdOfReference(m), Menu);
            if (x?.Get("headerLayout") is string h) InflateHeaderView(ResourceFiles.IdOfReference(h));
        }
        public NavigationView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public IMenu Menu { get; }
        public int HeaderCount => headers.Count;
        public int ItemTextAppearance { get; private set; }
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
        public View GetHeaderView(int index) => index >= 0 && index < headers.Count ? headers[index] : null;
        public View InflateHeaderView(int res) { var v = LayoutInflater.From(Context).Inflate(res, this, false); headers.Add(v); AddView(v); return v; }
        public void AddHeaderView(View view) { headers.Add(view); AddView(view); }
        /// <summary>
        /// Only the id is stored, and no item text is restyled, unlike Material.
        /// </summary>
        public void SetItemTextAppearance(int resId) => ItemTextAppearance = resId;
        public void SetCheckedItem(int id) { foreach (var i in ((Menu)Menu).Items) i.SetChecked(i.ItemId == id); }
        /// <summary>Taps the menu item with that id, as the user would.</summary>
        public bool Select(int itemId)
        {
            var item = Menu.FindItem(itemId);
            if (item == null) return false;
            var e = new NavigationItemSelectedEventArgs(true, item);
            AndroidHost.Run(() => NavigationItemSelected?.Invoke(this, e));
            return e.Handled;
        }
        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}

namespace Google.Android.Material.Internal
{
    public class ScrimInsetsFrameLayout : FrameLayout
    {
        public ScrimInsetsFrameLayout(Context context) : base(context) { }
        public ScrimInsetsFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class VisibilityAwareImageButton : ImageButton
    {
        public VisibilityAwareImageButton(Context context) : base(context) { }
        public VisibilityAwareImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Com.Google.Android.Material.Internal
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute { public PreserveAttribute() { } }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : Google.Android.Material.Internal.VisibilityAwareImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void Show() => Visibility = ViewStates.Visible;
        public void Hide() => Visibility = ViewStates.Gone;
    }
}
