// Stand-in of AndroidX AppCompat, Core, DrawerLayout, ConstraintLayout, CoordinatorLayout, SwipeRefreshLayout, ViewPager, RecyclerView, DocumentFile and LocalBroadcastManager, on the Android host stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null) toolbar.SupportActivity = this;
        }
        public virtual bool OnSupportNavigateUp() => false;
        internal override bool OnMenuItemSelectedByHost(IMenuItem item)
        {
            if (base.OnMenuItemSelectedByHost(item)) return true;
            return item.ItemId == Android.Resource.Id.Home && SupportActionBar?.HomeAsUp == true && OnSupportNavigateUp();
        }
        public void SupportInvalidateOptionsMenu() => InvalidateOptionsMenu();
    }

    /// <summary>The action bar made from a toolbar.</summary>
    public partial class ActionBar : Java.Lang.Object
    {
        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;
        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { this.toolbar = toolbar; }
        internal bool HomeAsUp;
        public View CustomView { get; private set; }
        public string Title { get => toolbar.Title; set => toolbar.Title = value; }
        /// <summary>
        /// Subtitle is kept on this object only and never reaches the toolbar, unlike AppCompat,
        /// where setting it sets the toolbar's subtitle.
        /// </summary>
        public string Subtitle { get; set; }
        public bool IsShowing { get; private set; } = true;
        public int HomeAsUpIndicator { get; private set; }
        public bool ShowTitle { get; private set; } = true;
        public void SetCustomView(View view) { CustomView = view; if (view != null && view.Parent == null) toolbar.AddView(view); }
        /// <summary>
        /// The layout parameters are ignored here, unlike AppCompat, which applies them to the
        /// custom view.
        /// </summary>
        public void SetCustomView(View view, ActionBar.LayoutParams layoutParams) => SetCustomView(view);
        public void SetCustomView(int resId) => SetCustomView(LayoutInflater.From(toolbar.Context).Inflate(resId, toolbar, false));
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { HomeAsUp = showHomeAsUp; toolbar.HasNavigationIcon = showHomeAsUp; }
        /// <summary>
        /// Does nothing in this stub, and SetCustomView adds its view to the toolbar at once; in
        /// AppCompat the custom view shows only while this display option is on.
        /// </summary>
        public void SetDisplayShowCustomEnabled(bool showCustom) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) => ShowTitle = showTitle;
        public void SetHomeAsUpIndicator(int resId) => HomeAsUpIndicator = resId;
        /// <summary>
        /// Only a ResourceDrawable keeps its id; any other drawable records 0, while AppCompat
        /// shows whatever drawable it is given.
        /// </summary>
        public void SetHomeAsUpIndicator(Drawable indicator) => HomeAsUpIndicator = (indicator as ResourceDrawable)?.ResId ?? 0;
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetTitle(int resId) => Title = toolbar.Context.GetString(resId);
        public void Hide() => IsShowing = false;
        public void Show() => IsShowing = true;
        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, int gravity) : base(width, height) { }
        }
    }

    /// <summary>A drawer toggle: opening and closing the drawer reaches its callbacks.</summary>
    public partial class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        readonly AndroidX.DrawerLayout.Widget.DrawerLayout drawer;
        public ActionBarDrawerToggle(Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes) { drawer = drawerLayout; }
        public ActionBarDrawerToggle(Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            drawer = drawerLayout;
            if (toolbar != null) toolbar.NavigationClick += (s, e) => { if (DrawerIndicatorEnabled) drawer?.ToggleStart(); };
        }
        public bool DrawerIndicatorEnabled { get; set; } = true;
        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
        /// <summary>
        /// Does nothing here; in AppCompat it sets the indicator to match whether the drawer is
        /// open.
        /// </summary>
        public virtual void SyncState() { }
        public bool OnOptionsItemSelected(IMenuItem item) { if (item.ItemId == Android.Resource.Id.Home && DrawerIndicatorEnabled) { drawer?.ToggleStart(); return true; } return false; }
    }

    public partial class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
    }

    public partial class AlertDialog : Android.App.AlertDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
        protected internal AlertDialog(Context context, int themeResId) : base(context, themeResId) { }
        public new partial class Builder : Java.Lang.Object
        {
            readonly Android.App.AlertDialog.Builder inner;
            public Builder(Context context) { inner = new Android.App.AlertDialog.Builder(context); }
            public Builder(Context context, int themeResId) { inner = new Android.App.AlertDialog.Builder(context, themeResId); }
            public Context Context => inner.Context;
            public Builder SetTitle(string title) { inner.SetTitle(title); return this; }
            public Builder SetTitle(int titleId) { inner.SetTitle(titleId); return this; }
            public Builder SetMessage(string message) { inner.SetMessage(message); return this; }
            public Builder SetMessage(int messageId) { inner.SetMessage(messageId); return this; }
            public Builder SetView(View view) { inner.SetView(view); return this; }
            public Builder SetView(int layoutResId) { inner.SetView(layoutResId); return this; }
            public Builder SetCancelable(bool cancelable) { inner.SetCancelable(cancelable); return this; }
            /// <summary>
            /// The icon is dropped here, unlike the Android builder, which shows it beside the
            /// title.
            /// </summary>
            public Builder SetIcon(int iconId) => this;
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { inner.SetItems(items, handler); return this; }
            public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener l) { inner.SetOnCancelListener(l); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { inner.SetPositiveButton(text, handler); return this; }
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) { inner.SetPositiveButton(text, listener); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { inner.SetPositiveButton(textId, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { inner.SetNegativeButton(text, handler); return this; }
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) { inner.SetNegativeButton(text, listener); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { inner.SetNegativeButton(textId, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { inner.SetNeutralButton(text, handler); return this; }
            public Builder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) { inner.SetNeutralButton(text, listener); return this; }
            public AlertDialog Create() => inner.Fill(new AlertDialog(inner.Context));
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    /// <summary>A toolbar: a tap on its navigation icon raises NavigationClick (or, with none, the home item of its activity).</summary>
    public partial class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { Title = (attrs as XmlAttributeSet)?.GetText("title"); }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        internal AndroidX.AppCompat.App.AppCompatActivity SupportActivity;
        internal bool HasNavigationIcon;
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public Drawable NavigationIcon { get; set; }
        public void SetNavigationIcon(int resId) { NavigationIcon = new ResourceDrawable(resId); HasNavigationIcon = true; }
        /// <summary>
        /// Both calls do nothing here, unlike Toolbar, which applies the title colour and the
        /// content insets.
        /// </summary>
        public void SetTitleTextColor(Color color) { }
        public void SetContentInsetsAbsolute(int contentInsetLeft, int contentInsetRight) { }
        public IMenu Menu => SupportActivity?.Menu;
        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        /// <summary>Taps the navigation (up / drawer) icon.</summary>
        public void PerformNavigationClick()
        {
            AndroidHost.Run(() =>
            {
                if (NavigationClick != null) NavigationClick(this, new NavigationClickEventArgs(this));
                else SupportActivity?.PerformOptionsItem(Android.Resource.Id.Home);
            });
        }
        public class NavigationClickEventArgs : EventArgs { public NavigationClickEventArgs(View v) { View = v; } public View View { get; } }
    }
    public partial class LinearLayoutCompat : ViewGroup
    {
        public LinearLayoutCompat(Context context) : base(context) { }
        public LinearLayoutCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class SearchView : Android.Widget.SearchView
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.Core.App
{
    public static partial class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => activity.ShouldShowRequestPermissionRationale(permission);
        public static void FinishAffinity(Android.App.Activity activity) => activity.FinishAffinity();
        public interface IOnRequestPermissionsResultCallback { void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults); }
    }

    public static partial class NotificationCompat
    {
        public const string CategoryService = "service";
        public const string CategoryAlarm = "alarm";
        public const string CategoryMessage = "msg";
        public const int PriorityHigh = 1, PriorityDefault = 0, PriorityLow = -1, PriorityMax = 2, PriorityMin = -2;
        public const int VisibilityPublic = 1;
        public abstract class Style : Java.Lang.Object { internal abstract void Apply(Notification n); }
        public class BigTextStyle : Style
        {
            string text;
            public BigTextStyle() { }
            public BigTextStyle BigText(string cs) { text = cs; return this; }
            public BigTextStyle SetBigContentTitle(string title) => this;
            internal override void Apply(Notification n) => n.BigText = text;
        }
        /// <summary>Builds an Android.App.Notification.</summary>
        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetCategory(string category) { n.Category = category; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetContentText(string text) { n.ContentText = text; return this; }
            public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
            public Builder SetGroup(string groupKey) { n.Group = groupKey; return this; }
            public Builder SetGroupSummary(bool isGroupSummary) { n.GroupSummary = isGroupSummary; return this; }
            /// <summary>
            /// SetLargeIcon, SetVisibility, SetWhen, SetShowWhen and SetFullScreenIntent, like
            /// BigTextStyle's SetBigContentTitle, drop their arguments here, unlike
            /// NotificationCompat, which keeps them on the notification it builds.
            /// </summary>
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetOngoing(bool ongoing) { n.Ongoing = ongoing; return this; }
            public Builder SetPriority(int pri) { n.Priority = pri; return this; }
            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetStyle(Style style) { style?.Apply(n); return this; }
            public Builder SetVibrate(long[] pattern) { n.Vibrate = pattern; return this; }
            public Builder SetSound(Android.Net.Uri sound) { n.Sound = sound; return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Builder SetVisibility(int visibility) => this;
            public Builder SetDefaults(int defaults) { n.Defaults = (NotificationDefaults)defaults; return this; }
            public Builder SetWhen(long when) => this;
            public Builder SetShowWhen(bool show) => this;
            public Builder SetFullScreenIntent(PendingIntent intent, bool highPriority) => this;
            /// <summary>
            /// Every Build call returns the same Notification object, and later setters still
            /// change it, unlike NotificationCompat, which builds a new notification each time.
            /// </summary>
            public Notification Build() { if (n.AutoCancel) n.Flags |= NotificationFlags.AutoCancel; if (n.Ongoing) n.Flags |= NotificationFlags.OngoingEvent; return n; }
        }
    }

    public sealed partial class NotificationManagerCompat : Java.Lang.Object
    {
        readonly NotificationManager manager;
        NotificationManagerCompat(Context context) { manager = (NotificationManager)context.GetSystemService(Context.NotificationService); }
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat(context);
        public bool AreNotificationsEnabled() => manager.AreNotificationsEnabled();
        public void Notify(int id, Notification notification) => manager.Notify(id, notification);
        public void Notify(string tag, int id, Notification notification) => manager.Notify(tag, id, notification);
        public void Cancel(int id) => manager.Cancel(id);
        public void Cancel(string tag, int id) => manager.Cancel(tag, id);
        public void CancelAll() => manager.CancelAll();
    }
}

namespace AndroidX.Core.Content
{
    public static partial class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) => (Permission)context.CheckSelfPermission(permission);
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id, null);
        /// <summary>
        /// Id 0 gives null here, while Android throws Resources.NotFoundException for it.
        /// </summary>
        public static Drawable GetDrawable(Context context, int id) => id == 0 ? null : new ResourceDrawable(id);
        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int id) => context.Resources.GetColorStateList(id);
        public static void StartForegroundService(Context context, Intent intent) => context.StartForegroundService(intent);
    }

    /// <summary>Shares app files as content: URIs (AndroidHost.PathOf resolves them back to the file).</summary>
    public partial class FileProvider : ContentProvider
    {
        /// <summary>
        /// Any file gets a URI under files/ built from its full path, with no check against the
        /// provider's configured paths; FileProvider throws IllegalArgumentException for a file
        /// outside them.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var path = file.AbsolutePath;
            var uri = Android.Net.Uri.Parse("content://" + authority + "/files/" + Uri.EscapeDataString(path.TrimStart('/')).Replace("%2F", "/"));
            AndroidHost.ContentFiles[uri.ToString()] = path;
            return uri;
        }
    }
}

namespace AndroidX.Core.Graphics
{
    public sealed class BlendModeCompat : Java.Lang.Object
    {
        readonly string n; BlendModeCompat(string n) { this.n = n; }
        public static readonly BlendModeCompat Multiply = new BlendModeCompat("MULTIPLY"), SrcAtop = new BlendModeCompat("SRC_ATOP"), SrcIn = new BlendModeCompat("SRC_IN");
        public override string ToString() => n;
    }
    public static class BlendModeColorFilterCompat
    {
        public static ColorFilter CreateBlendModeColorFilterCompat(int color, BlendModeCompat blendModeCompat)
            => new PorterDuffColorFilter(new Color(color), blendModeCompat == BlendModeCompat.Multiply ? PorterDuff.Mode.Multiply : blendModeCompat == BlendModeCompat.SrcIn ? PorterDuff.Mode.SrcIn : PorterDuff.Mode.SrcAtop);
    }
}

namespace AndroidX.Core.Widget
{
    public static class TextViewCompat
    {
        public static void SetTextAppearance(TextView textView, int resId) => textView.SetTextAppearance(resId);
    }
}

namespace AndroidX.DocumentFile.Provider
{
    /// <summary>A file or folder of a document tree (a folder of the host under AndroidHost.PathOf).</summary>
    public class DocumentFile : Java.Lang.Object
    {
        readonly string path;
        DocumentFile(string path) { this.path = path; }
        public static DocumentFile FromTreeUri(Context context, Android.Net.Uri treeUri) => new DocumentFile(AndroidHost.PathOf(treeUri));
        public static DocumentFile FromFile(Java.IO.File file) => new DocumentFile(file.AbsolutePath);
        /// <summary>
        /// A file: URI of the host path, not the content: document URI that DocumentFile gives for
        /// a file of a tree.
        /// </summary>
        public Android.Net.Uri Uri => Android.Net.Uri.Parse("file://" + path);
        public string Name => System.IO.Path.GetFileName(path);
        public bool IsDirectory => Directory.Exists(path);
        public bool IsFile => File.Exists(path);
        public bool Exists() => File.Exists(path) || Directory.Exists(path);
        /// <summary>
        /// Always true in this stub; DocumentFile reports whether the document actually supports
        /// writing.
        /// </summary>
        public bool CanWrite() => true;
        public bool Delete() { if (File.Exists(path)) { File.Delete(path); return true; } if (Directory.Exists(path)) { Directory.Delete(path, true); return true; } return false; }
        public DocumentFile CreateFile(string mimeType, string displayName)
        {
            Directory.CreateDirectory(path);
            var p = System.IO.Path.Combine(path, displayName);
            File.WriteAllBytes(p, new byte[0]);
            return new DocumentFile(p);
        }
        public DocumentFile CreateDirectory(string displayName) { var p = System.IO.Path.Combine(path, displayName); Directory.CreateDirectory(p); return new DocumentFile(p); }
        public DocumentFile FindFile(string displayName)
        {
            var p = System.IO.Path.Combine(path, displayName);
            return File.Exists(p) || Directory.Exists(p) ? new DocumentFile(p) : null;
        }
        public DocumentFile[] ListFiles() => Directory.Exists(path) ? Directory.GetFileSystemEntries(path).Select(p => new DocumentFile(p)).ToArray() : new DocumentFile[0];
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public partial class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0, LockModeLockedClosed = 1, LockModeLockedOpen = 2;
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
        bool open;
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public DrawerLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public int LockMode { get; private set; }
        public void AddDrawerListener(IDrawerListener l) => listeners.Add(l);
        public void RemoveDrawerListener(IDrawerListener l) => listeners.Remove(l);
        public void SetDrawerListener(IDrawerListener l) { listeners.Clear(); if (l != null) listeners.Add(l); }
        View Drawer => ChildCount > 1 ? GetChildAt(ChildCount - 1) : this;
        /// <summary>
        /// The gravity or view argument is ignored: one flag stands for every drawer, unlike
        /// DrawerLayout, which tracks each drawer by its gravity.
        /// </summary>
        public bool IsDrawerOpen(int gravity) => open;
        public bool IsDrawerOpen(View drawer) => open;
        public void OpenDrawer(int gravity) => Set(true);
        public void OpenDrawer(View drawer) => Set(true);
        public void OpenDrawer(GravityFlags gravity) => Set(true);
        public void CloseDrawer(int gravity) => Set(false);
        public void CloseDrawer(View drawer) => Set(false);
        public void CloseDrawer(GravityFlags gravity) => Set(false);
        public void CloseDrawers() => Set(false);
        /// <summary>
        /// LockModeLockedOpen only records the mode here, while DrawerLayout also opens the drawer;
        /// LockModeLockedClosed closes it in both.
        /// </summary>
        public void SetDrawerLockMode(int lockMode) { LockMode = lockMode; if (lockMode == LockModeLockedClosed) Set(false); }
        internal void ToggleStart() { if (LockMode != LockModeLockedClosed || open) Set(!open); }
        void Set(bool value)
        {
            if (open == value) return;
            open = value;
            // A change gives one slide call at offset 1 or 0, then opened or closed, and
            // OnDrawerStateChanged is never called; DrawerLayout animates, reporting many slide
            // offsets and the dragging, settling and idle states.
            foreach (var l in listeners.ToList()) { l.OnDrawerSlide(Drawer, value ? 1f : 0f); if (value) l.OnDrawerOpened(Drawer); else l.OnDrawerClosed(Drawer); }
        }
        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
    public abstract partial class ConstraintHelper : View
    {
        protected readonly string[] ReferencedNames;
        protected ConstraintHelper(Context context) : base(context) { ReferencedNames = new string[0]; }
        protected ConstraintHelper(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            ReferencedNames = ((attrs as XmlAttributeSet)?.Get("constraint_referenced_ids") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }
    }
    /// <summary>A group: its visibility applies to the views it references (constraint_referenced_ids).</summary>
    public partial class Group : ConstraintHelper
    {
        public Group(Context context) : base(context) { }
        public Group(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                base.Visibility = value;
                if (Parent is not ViewGroup g) return;
                foreach (var n in ReferencedNames)
                {
                    var v = g.FindViewById(Context.Resources.GetIdentifier(n, "id", Context.PackageName));
                    if (v != null) v.Visibility = value;
                }
            }
        }
    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    public partial class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public partial class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler Refresh;
        public bool Refreshing { get; set; }
        public int[] ColorSchemeResources { get; private set; }
        public void SetColorSchemeResources(params int[] colorResIds) => ColorSchemeResources = colorResIds;
        /// <summary>
        /// The colours are dropped here, unlike SwipeRefreshLayout, which uses them for its
        /// progress spinner.
        /// </summary>
        public void SetColorSchemeColors(params int[] colors) { }
        public virtual bool CanChildScrollUp() => false;
        /// <summary>Pulls down to refresh, as the user would (when enabled and the content is at the top).</summary>
        public void PullToRefresh()
        {
            AndroidHost.Run(() =>
            {
                if (!Enabled || Refreshing || CanChildScrollUp()) return;
                Refreshing = true;
                Refresh?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new Java.Lang.UnsupportedOperationException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new Java.Lang.UnsupportedOperationException("Required method destroyItem was not overridden");
        public virtual int GetItemPosition(Java.Lang.Object @object) => -1;
        /// <summary>
        /// Populate only adds missing pages and drops those out of range; it never asks
        /// GetItemPosition, so a page already held is not rebuilt, while ViewPager asks the adapter
        /// whether each page has moved or is gone.
        /// </summary>
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }
    /// <summary>A pager: it instantiates the current page and its neighbours.</summary>
    public partial class ViewPager : ViewGroup
    {
        PagerAdapter adapter; int current;
        readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object>();
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) { foreach (var p in pages.ToList()) adapter.DestroyItem(this, p.Key, p.Value); pages.Clear(); adapter.Changed -= Populate; }
                adapter = value; current = 0;
                if (adapter != null) adapter.Changed += Populate;
                Populate();
            }
        }
        public int CurrentItem { get => current; set => SetCurrentItem(value, false); }
        public int OffscreenPageLimit { get; set; } = 1;
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // An out-of-range item is ignored here, while ViewPager clamps it to the first or last
            // page; smoothScroll is ignored too, and listeners get only OnPageSelected, with no
            // scroll callbacks.
            if (adapter == null || item < 0 || item >= adapter.Count || item == current) return;
            current = item;
            Populate();
            foreach (var l in listeners.ToList()) l.OnPageSelected(item);
        }
        public void AddOnPageChangeListener(IOnPageChangeListener l) => listeners.Add(l);
        public void RemoveOnPageChangeListener(IOnPageChangeListener l) => listeners.Remove(l);
        void Populate()
        {
            if (adapter == null) return;
            int from = Math.Max(0, current - OffscreenPageLimit), to = Math.Min(adapter.Count - 1, current + OffscreenPageLimit);
            foreach (var p in pages.Where(p => p.Key < from || p.Key > to).ToList()) { adapter.DestroyItem(this, p.Key, p.Value); pages.Remove(p.Key); }
            for (int i = from; i <= to; i++) if (!pages.ContainsKey(i)) pages[i] = adapter.InstantiateItem(this, i);
        }
        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>A list: it binds a holder for every item of its adapter whenever the data changes.</summary>
    public partial class RecyclerView : ViewGroup
    {
        Adapter adapter;
        readonly List<ViewHolder> holders = new List<ViewHolder>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public bool HasFixedSize { get; set; }
        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;
        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;
        public Adapter GetAdapter() => adapter;
        public void SetAdapter(Adapter a)
        {
            adapter?.Detach(this);
            adapter = a;
            adapter?.Attach(this);
            Rebuild();
        }
        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public int ItemDecorationCount => decorations.Count;
        /// <summary>
        /// Both scroll calls do nothing here, unlike RecyclerView, which scrolls the list to the
        /// position.
        /// </summary>
        public void SmoothScrollToPosition(int position) { }
        public void ScrollToPosition(int position) { }
        public bool NestedScrollingEnabled { get; set; } = true;
        public ViewHolder FindViewHolderForAdapterPosition(int position) => position >= 0 && position < holders.Count ? holders[position] : null;
        public ViewHolder FindViewHolderForLayoutPosition(int position) => FindViewHolderForAdapterPosition(position);
        public int GetChildAdapterPosition(View child) => holders.FindIndex(h => h.ItemView == child);
        internal void Rebuild()
        {
            foreach (var h in holders) { if (h.ItemView.Parent == this) RemoveView(h.ItemView); h.Position = -1; }
            holders.Clear();
            if (adapter == null) return;
            // Every item gets its own holder, created and bound on each rebuild, inserts and
            // removals included; RecyclerView creates holders only for rows on screen and reuses
            // them.
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var vh = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                vh.Position = i; vh.ItemViewType = adapter.GetItemViewType(i);
                adapter.OnBindViewHolder(vh, i);
                holders.Add(vh);
                if (vh.ItemView.Parent == null) AddView(vh.ItemView);
            }
            AndroidHost.Relayout(this);
        }
        internal void Rebind(int start, int count)
        {
            if (adapter == null) return;
            // Positions outside the list (NO_POSITION, -1) name no row.
            for (int i = Math.Max(start, 0); i < start + count && i < holders.Count; i++) adapter.OnBindViewHolder(holders[i], i);
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            readonly List<RecyclerView> attached = new List<RecyclerView>();
            readonly List<AdapterDataObserver> observers = new List<AdapterDataObserver>();
            protected Adapter() { }
            protected Adapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
            internal void Attach(RecyclerView r) => attached.Add(r);
            internal void Detach(RecyclerView r) => attached.Remove(r);
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public bool HasStableIds { get; set; }
            public void RegisterAdapterDataObserver(AdapterDataObserver observer) => observers.Add(observer);
            public void UnregisterAdapterDataObserver(AdapterDataObserver observer) => observers.Remove(observer);
            void Changed(Action<RecyclerView> onView, Action<AdapterDataObserver> onObserver)
            {
                foreach (var r in attached.ToList()) onView(r);
                foreach (var o in observers.ToList()) onObserver(o);
            }
            public void NotifyDataSetChanged() => Changed(r => r.Rebuild(), o => o.OnChanged());
            public void NotifyItemChanged(int position) => Changed(r => r.Rebind(position, 1), o => o.OnItemRangeChanged(position, 1));
            public void NotifyItemRangeChanged(int start, int count) => Changed(r => r.Rebind(start, count), o => o.OnItemRangeChanged(start, count));
            public void NotifyItemInserted(int position) => Changed(r => r.Rebuild(), o => o.OnItemRangeInserted(position, 1));
            public void NotifyItemRemoved(int position) => Changed(r => r.Rebuild(), o => o.OnItemRangeRemoved(position, 1));
            public void NotifyItemRangeInserted(int start, int count) => Changed(r => r.Rebuild(), o => o.OnItemRangeInserted(start, count));
            public void NotifyItemRangeRemoved(int start, int count) => Changed(r => r.Rebuild(), o => o.OnItemRangeRemoved(start, count));
        }

        public abstract partial class AdapterDataObserver : Java.Lang.Object
        {
            protected AdapterDataObserver() { }
            public virtual void OnChanged() { }
            public virtual void OnItemRangeChanged(int positionStart, int itemCount) { }
            public virtual void OnItemRangeInserted(int positionStart, int itemCount) { }
            public virtual void OnItemRangeRemoved(int positionStart, int itemCount) { }
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null"); }
            public View ItemView { get; }
            internal int Position = -1;
            public int LayoutPosition => Position;
            public int AdapterPosition => Position;
            public int BindingAdapterPosition => Position;
            public int AbsoluteAdapterPosition => Position;
            public int ItemViewType { get; internal set; }
            public bool IsRecyclable { get; set; } = true;
        }

        public abstract partial class LayoutManager : Java.Lang.Object { }
        public abstract partial class ItemDecoration : Java.Lang.Object { }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }
        public int Orientation { get; set; } = Vertical;
        /// <summary>
        /// Fixed 0 for both, whatever is shown, unlike LinearLayoutManager, which returns the real
        /// positions, or NO_POSITION (-1) when nothing is laid out.
        /// </summary>
        public int FindFirstVisibleItemPosition() => 0;
        public int FindLastVisibleItemPosition() => 0;
        public void ScrollToPositionWithOffset(int position, int offset) { }
    }

    public partial class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0, Vertical = 1;
        public DividerItemDecoration(Context context, int orientation) { Orientation = orientation; }
        public int Orientation { get; }
        public Drawable Drawable { get; set; }
        public void SetDrawable(Drawable drawable) => Drawable = drawable;
    }
}

namespace AndroidX.LocalBroadcastManager.Content
{
    /// <summary>Broadcasts inside the app: intents reach the receivers registered here.</summary>
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        static readonly LocalBroadcastManager instance = new LocalBroadcastManager();
        static AndroidHost.BroadcastBus Bus => AndroidHost.LocalBroadcasts;
        public static LocalBroadcastManager GetInstance(Context context) => instance;
        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Bus.Register(receiver, filter);
        public void UnregisterReceiver(BroadcastReceiver receiver) => Bus.Unregister(receiver);
        /// <summary>
        /// Always returns true, while LocalBroadcastManager returns true only when at least one
        /// registered receiver matched the intent.
        /// </summary>
        public bool SendBroadcast(Intent intent) { Bus.Send(Application.Context, intent); return true; }
        public void SendBroadcastSync(Intent intent) => Bus.Send(Application.Context, intent);
    }
}
