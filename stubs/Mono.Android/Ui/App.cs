// Stand-in of Android.App (Mono.Android): application, activity, service, dialogs and notifications, run by AndroidHost.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public partial class Application : ContextWrapper
    {
        static Context context;
        public Application() { }
        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
        /// <summary>The running application (set by <see cref="AndroidHost.Start(Application)"/>).</summary>
        public static Context Context { get => context ?? (context = new HostContext()); internal set => context = value; }
        public override Context ApplicationContext => this;
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
        public virtual void OnTrimMemory(TrimMemory level) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        internal readonly List<IActivityLifecycleCallbacks> LifecycleCallbacks = new List<IActivityLifecycleCallbacks>();
        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Remove(callback);

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public enum TrimMemory { Complete = 80, Moderate = 60, Background = 40, UiHidden = 20, RunningCritical = 15, RunningLow = 10, RunningModerate = 5 }

    /// <summary>The context used before an application is started.</summary>
    internal sealed class HostContext : ContextWrapper { }

    /// <summary>An activity. Its lifecycle methods are called by <see cref="AndroidHost"/>.</summary>
    public partial class Activity : ContextThemeWrapper
    {
        Window window;
        LayoutInflater inflater;
        internal Menu OptionsMenu;
        internal Activity Caller;
        internal int RequestCodeFromCaller = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal LifeState State;
        internal enum LifeState { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

        public Activity() { }
        public Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

        public virtual Intent Intent { get; set; }
        public virtual Window Window => window ??= new Window(this);
        public virtual LayoutInflater LayoutInflater => inflater ??= new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public Application Application => Application.Context as Application;
        public View CurrentFocus => Window.DecorView.FindFocus();
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed => State == LifeState.Destroyed;
        public bool IsTaskRoot => AndroidHost.BackStack.FirstOrDefault() == this;
        public bool HasWindowFocus => AndroidHost.FrontActivity == this;
        public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
        public string Title { get; set; }
        public ComponentName CallingActivity => Caller == null ? null : new ComponentName(Caller, Caller.GetType());
        /// <summary>
        /// Always null in this stub, while Android's Activity.FragmentManager returns the
        /// activity's fragment manager.
        /// </summary>
        public FragmentManager FragmentManager => null;
        public IWindowManager WindowManager => AndroidHost.WindowManager;
        /// <summary>
        /// Always null here; Android returns the activity's action bar when its window has one.
        /// </summary>
        public ActionBar ActionBar => null;
        /// <summary>The result code and data set by <see cref="SetResult(Result, Intent)"/>.</summary>
        public Result ActivityResultCode => ResultCode;
        public Intent ActivityResultData => ResultData;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual void OnUserLeaveHint() { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnLowMemory() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnAttachedToWindow() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        public virtual bool DispatchTouchEvent(MotionEvent ev) => Window.DecorView.DispatchTouchEvent(ev) || OnTouchEvent(ev);
        /// <summary>
        /// Returns false without passing the key on, unlike Android, where DispatchKeyEvent hands
        /// the key to the window's views and then to OnKeyDown or OnKeyUp.
        /// </summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;
        /// <summary>
        /// Back is acted on at key down here, calling OnBackPressed at once; Android's Activity
        /// only starts tracking Back on key down and calls OnBackPressed from OnKeyUp.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { if (keyCode == Keycode.Back) { OnBackPressed(); return true; } return false; }
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        internal void HostCreate(Bundle b) { OnCreate(b); OnPostCreate(b); }
        internal void HostStart() => OnStart();
        internal void HostRestart() => OnRestart();
        internal void HostResume() { OnResume(); OnPostResume(); }
        internal void HostPause() => OnPause();
        internal void HostStop() => OnStop();
        internal void HostDestroy() => OnDestroy();
        internal void HostNewIntent(Intent i) => OnNewIntent(i);
        internal void HostSaveState(Bundle b) => OnSaveInstanceState(b);
        // The activity gets every result first; FragmentActivity's OnActivityResult hands on those its fragments asked for (AndroidX).
        internal void HostActivityResult(int code, Result r, Intent data) => OnActivityResult(code, r, data);
        internal virtual bool DispatchFragmentResult(int requestCode, Result resultCode, Intent data) => false;

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view) { Window.SetContentView(view); }
        /// <summary>
        /// The layout params are ignored here; Android applies them to the view.
        /// </summary>
        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params) => SetContentView(view);
        public virtual View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        /// <summary>
        /// Returns true without recording anything, while Android returns whether the feature was
        /// actually turned on.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;
        public void SetTitle(int titleId) => Title = GetString(titleId);

        public virtual void Finish() => AndroidHost.Finish(this);
        public void FinishAffinity() => AndroidHost.FinishAffinity(this);
        public void FinishAndRemoveTask() => AndroidHost.FinishAffinity(this);
        public void Recreate() => AndroidHost.Recreate(this);
        /// <summary>
        /// Leaves the task as it is and reports true; Android moves the task to the back and
        /// returns false when nonRoot is false and this activity is not the task's root.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot) => true;
        public void SetResult(Result resultCode) { ResultCode = resultCode; ResultData = null; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public void SetResult(int resultCode) => SetResult((Result)resultCode);
        public void SetResult(int resultCode, Intent data) => SetResult((Result)resultCode, data);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.StartActivity(this, intent, requestCode, null);
        public virtual void StartActivityForResult(Intent intent, int requestCode, Bundle options) => AndroidHost.StartActivity(this, intent, requestCode, options);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);
        public void RunOnUiThread(Action action) => AndroidHost.RunOnUiThread(action);
        public void RunOnUiThread(Java.Lang.IRunnable action) => AndroidHost.RunOnUiThread(action.Run);
        public void InvalidateOptionsMenu() => AndroidHost.InvalidateOptionsMenu(this);
        /// <summary>
        /// No transition is applied here, unlike Android.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void RequestPermissions(string[] permissions, int requestCode) => AndroidHost.RequestPermissions(this, permissions, requestCode);
        /// <summary>
        /// Always false here; Android returns true when the user has denied the permission before
        /// without asking not to be asked again.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;
        /// <summary>
        /// This method and the next ignore their argument here; in Android they set whether the
        /// activity shows over the lock screen and turns the screen on.
        /// </summary>
        public void SetShowWhenLocked(bool showWhenLocked) { }
        public void SetTurnScreenOn(bool turnScreenOn) { }
        /// <summary>
        /// Rebuilds the menu through the host instead of showing it; Android's OpenOptionsMenu
        /// displays the options menu panel.
        /// </summary>
        public void OpenOptionsMenu() => AndroidHost.InvalidateOptionsMenu(this);
        /// <summary>Performs a tap on the options menu item with this id, as the user would.</summary>
        public bool PerformOptionsItem(int itemId)
        {
            if (OptionsMenu == null) AndroidHost.InvalidateOptionsMenu(this);
            var item = OptionsMenu?.FindItem(itemId) ?? new MenuItem(OptionsMenu, itemId, null);
            bool handled = false;
            AndroidHost.Run(() => handled = OnMenuItemSelectedByHost(item));
            return handled;
        }
        internal virtual bool OnMenuItemSelectedByHost(IMenuItem item) => OnOptionsItemSelected(item);
        internal virtual void DispatchCreateOptionsMenu(IMenu menu) { }
        internal virtual void DispatchPrepareOptionsMenu(IMenu menu) { }
        public IMenu Menu => OptionsMenu;
    }

    public partial class ActionBar : Java.Lang.Object { }

    public class FragmentManager : Java.Lang.Object { }

    public abstract partial class Service : ContextWrapper
    {
        public const int StopForegroundRemove = 1;
        public const int StopForegroundDetach = 2;
        public Service() { }
        public Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
        public Application Application => Application.Context as Application;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual void OnDestroy() { }
        public virtual bool OnUnbind(Intent intent) => false;
        public virtual void OnTaskRemoved(Intent rootIntent) { }
        public virtual void OnLowMemory() { }
        /// <summary>The notification this service runs in the foreground with, or null.</summary>
        public Notification ForegroundNotification { get; private set; }
        public bool IsForeground => ForegroundNotification != null;
        public void StartForeground(int id, Notification notification) { ForegroundNotification = notification; AndroidHost.Notifications.Post(null, id, notification); }
        /// <summary>
        /// The foreground service type is dropped here, while Android records it for the service.
        /// </summary>
        public void StartForeground(int id, Notification notification, ForegroundService foregroundServiceType) => StartForeground(id, notification);
        /// <summary>
        /// The argument is ignored, so the notification stays posted in AndroidHost.Notifications;
        /// Android removes it when removeNotification is true. The two overloads below likewise
        /// ignore a Remove flag.
        /// </summary>
        public void StopForeground(bool removeNotification) { ForegroundNotification = null; }
        public void StopForeground(int flags) { ForegroundNotification = null; }
        public void StopForeground(StopForegroundFlags flags) { ForegroundNotification = null; }
        public void StopSelf() => AndroidHost.StopService(this);
        /// <summary>
        /// startId is ignored, so the service stops at once; Android stops it only when startId
        /// matches the most recent start request.
        /// </summary>
        public void StopSelf(int startId) => AndroidHost.StopService(this);
    }

    [Flags] public enum StopForegroundFlags { Remove = 1, Detach = 2 }
    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { None = 0, Redelivery = 1, Retry = 2 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public ActivityAttribute() { }
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool Exported { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public string TaskAffinity { get; set; }
        public bool ExcludeFromRecents { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ApplicationAttribute : Attribute
    {
        public ApplicationAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public ServiceAttribute() { }
        public bool Exported { get; set; }
        public bool Enabled { get; set; } = true;
        public string Name { get; set; }
        public string Permission { get; set; }
        public ForegroundService ForegroundServiceType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataMimeType { get; set; }
        public int Priority { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed partial class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }

    /// <summary>A dialog: shown dialogs are recorded in <see cref="AndroidHost.Dialogs"/>.</summary>
    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        Window window;
        internal IDialogInterfaceOnKeyListener KeyListener;
        public Dialog(Context context) { Context = context; }
        /// <summary>
        /// The theme id is ignored here; Android builds the dialog with that theme.
        /// </summary>
        public Dialog(Context context, int themeResId) { Context = context; }
        public Context Context { get; }
        public Window Window => window ??= new Window(Context);
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public bool CanceledOnTouchOutside { get; private set; } = true;
        public Activity OwnerActivity { get; set; }
        public event EventHandler CancelEvent;
        public event EventHandler DismissEvent;
        public event EventHandler ShowEvent;
        public event EventHandler<DialogKeyEventArgs> KeyPress;
        Message dismissMessage;

        public virtual void Show()
        {
            if (IsShowing) return;
            if (!created) { created = true; OnCreate(null); }
            IsShowing = true;
            AndroidHost.Dialogs.Add(this);
            OnStart();
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        bool created;
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }
        public virtual void Hide() { IsShowing = false; }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
            dismissMessage?.Target?.DispatchMessage(dismissMessage);
        }
        public virtual void Cancel()
        {
            if (!IsShowing) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) => CanceledOnTouchOutside = cancel;
        public void SetDismissMessage(Message msg) => dismissMessage = msg;
        public void SetOnKeyListener(IDialogInterfaceOnKeyListener onKeyListener) => KeyListener = onKeyListener;
        public virtual void SetContentView(View view) => Window.SetContentView(view);
        public virtual void SetContentView(int layoutResID) => Window.SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null));
        public virtual void SetTitle(string title) => Title = title;
        public string Title { get; set; }
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById(id) as T;
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        /// <summary>Presses the back key on the dialog, as the user would.</summary>
        public void PressBack()
        {
            AndroidHost.Run(() =>
            {
                var down = new KeyEvent(KeyEventActions.Down, Keycode.Back);
                if (KeyListener != null && KeyListener.OnKey(this, Keycode.Back, down)) return;
                if (Cancelable) Cancel();
            });
        }
    }

    public class DialogKeyEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public Keycode KeyCode { get; set; }
        public KeyEvent Event { get; set; }
    }

    public partial class AlertDialog : Dialog
    {
        internal readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)> Buttons
            = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)>();
        readonly Dictionary<DialogButtonType, Button> buttonViews = new Dictionary<DialogButtonType, Button>();
        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { }
        public string Message { get; private set; }
        public View View { get; private set; }
        public string[] Items { get; internal set; }
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        public void SetMessage(string message) => Message = message;
        public void SetView(View view) => View = view;
        public override void SetTitle(string title) => base.SetTitle(title);
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Buttons[(DialogButtonType)whichButton] = (text, handler, null);
        public void SetButton(DialogButtonType whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Buttons[whichButton] = (text, handler, null);
        /// <summary>The button of that type (null when none was set); a click on it runs its handler and dismisses the dialog.</summary>
        public Button GetButton(int whichButton) => GetButton((DialogButtonType)whichButton);
        /// <summary>
        /// This stub builds the Button on first request, even before Show; Android returns null
        /// until the dialog has been created or shown.
        /// </summary>
        public Button GetButton(DialogButtonType which)
        {
            if (!Buttons.TryGetValue(which, out var b)) return null;
            if (!buttonViews.TryGetValue(which, out var view))
            {
                view = new Button(Context) { Text = b.text };
                view.Click += (s, e) => ClickButton(which);
                buttonViews[which] = view;
            }
            return view;
        }
        internal void ClickButton(DialogButtonType which)
        {
            if (!Buttons.TryGetValue(which, out var b)) return;
            b.handler?.Invoke(this, new DialogClickEventArgs((int)which));
            b.listener?.OnClick(this, (int)which);
            Dismiss();
        }
        /// <summary>Clicks the button of that type, as the user would.</summary>
        public void Click(DialogButtonType which) => AndroidHost.Run(() => ClickButton(which));
        /// <summary>Picks the list item at that position, as the user would.</summary>
        public void ClickItem(int position) => AndroidHost.Run(() => { ItemsHandler?.Invoke(this, new DialogClickEventArgs(position)); Dismiss(); });

        public partial class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message; View view; bool cancelable = true; string[] items;
            EventHandler<DialogClickEventArgs> itemsHandler;
            EventHandler cancelHandler;
            readonly Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)> buttons
                = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)>();
            public Builder(Context context) { this.context = context; }
            /// <summary>
            /// The theme id is ignored here, unlike Android.
            /// </summary>
            public Builder(Context context, int themeResId) { this.context = context; }
            public Context Context => context;
            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetTitle(int titleId) { title = context.GetString(titleId); return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetMessage(int messageId) { message = context.GetString(messageId); return this; }
            public Builder SetView(View view) { this.view = view; return this; }
            public Builder SetView(int layoutResId) { view = LayoutInflater.From(context).Inflate(layoutResId, null); return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            /// <summary>
            /// The icon is ignored here; Android shows it beside the title.
            /// </summary>
            public Builder SetIcon(int iconId) => this;
            public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener l) { cancelHandler = (s, e) => l.OnCancel(s as IDialogInterface); return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { this.items = items; itemsHandler = handler; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Positive] = (text, handler, null); return this; }
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) { buttons[DialogButtonType.Positive] = (text, null, listener); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Negative] = (text, handler, null); return this; }
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) { buttons[DialogButtonType.Negative] = (text, null, listener); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Neutral] = (text, handler, null); return this; }
            public Builder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) { buttons[DialogButtonType.Neutral] = (text, null, listener); return this; }
            public virtual AlertDialog Create() => Fill(new AlertDialog(context));
            internal T Fill<T>(T d) where T : AlertDialog
            {
                d.Title = title; d.SetMessage(message); d.SetView(view); d.SetCancelable(cancelable);
                d.Items = items; d.ItemsHandler = itemsHandler;
                if (cancelHandler != null) d.CancelEvent += cancelHandler;
                foreach (var kv in buttons) d.Buttons[kv.Key] = kv.Value;
                return d;
            }
            public virtual AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
        }
        public DatePickerDialog(Context context, int themeResId, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : this(context, callBack, year, monthOfYear, dayOfMonth) { }
        public DatePickerDialog(Context context) : this(context, null, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day) { }
        public DatePicker DatePicker { get; }
        public event EventHandler<DateSetEventArgs> DateSet;
        /// <summary>Sets the date as the user would, and confirms it.</summary>
        public void PickDate(DateTime date)
        {
            AndroidHost.Run(() =>
            {
                DatePicker.UpdateDate(date.Year, date.Month - 1, date.Day);
                var args = new DateSetEventArgs(date.Year, date.Month - 1, date.Day);
                callBack?.Invoke(this, args);
                DateSet?.Invoke(this, args);
                Dismiss();
            });
        }
        public void UpdateDate(int year, int month, int dayOfMonth) => DatePicker.UpdateDate(year, month, dayOfMonth);
        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; Date = new DateTime(year, month + 1, dayOfMonth); }
            public int Year { get; }
            public int Month { get; }
            public int DayOfMonth { get; }
            public DateTime Date { get; }
        }
    }

    public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, NoInput = 3 }

    public enum NotificationImportance { Unspecified = -1000, None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }
    public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }
    public enum NotificationVisibility { Secret = -1, Private = 0, Public = 1 }
    [Flags] public enum NotificationFlags { ShowLights = 1, OngoingEvent = 2, Insistent = 4, OnlyAlertOnce = 8, AutoCancel = 16, NoClear = 32, ForegroundService = 64 }
    [Flags] public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    /// <summary>A notification, as built by NotificationCompat.Builder.</summary>
    public partial class Notification : Java.Lang.Object
    {
        public string ChannelId { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public string BigText { get; set; }
        public string Category { get; set; }
        public string Group { get; set; }
        public bool GroupSummary { get; set; }
        public int SmallIcon { get; set; }
        public int Priority { get; set; }
        public bool Ongoing { get; set; }
        public bool AutoCancel { get; set; }
        public long[] Vibrate { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public NotificationFlags Flags { get; set; }
        public NotificationDefaults Defaults { get; set; }
        public Android.Net.Uri Sound { get; set; }
        public Bundle Extras { get; } = new Bundle();
        public override string ToString() => ContentTitle + ": " + ContentText;
    }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) : this(id, name?.ToString(), importance) { }
        public string Id { get; }
        public string Name { get; set; }
        public string Description { get; set; }
        public NotificationImportance Importance { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public bool CanShowBadge() => showBadge;
        bool showBadge = true;
        public void SetShowBadge(bool show) => showBadge = show;
        public Android.Net.Uri Sound { get; private set; }
        /// <summary>
        /// The audio attributes are dropped here, and the lights, vibration pattern and Do Not
        /// Disturb bypass settings below are not kept at all, while Android's channel records each
        /// of them.
        /// </summary>
        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) => Sound = sound;
        public bool VibrationEnabled { get; private set; }
        public void EnableVibration(bool vibration) => VibrationEnabled = vibration;
        public void EnableLights(bool lights) { }
        public void SetVibrationPattern(long[] pattern) { }
        public void SetBypassDnd(bool bypass) { }
        public string Group { get; set; }
    }

    /// <summary>Posts notifications into <see cref="AndroidHost.Notifications"/>.</summary>
    public partial class NotificationManager : Java.Lang.Object
    {
        public const string ActionNotificationPolicyAccessGrantedChanged = "android.app.action.NOTIFICATION_POLICY_ACCESS_GRANTED_CHANGED";
        internal readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();
        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;
        public void DeleteNotificationChannel(string channelId) => Channels.Remove(channelId);
        public NotificationChannel GetNotificationChannel(string channelId) => Channels.TryGetValue(channelId, out var c) ? c : null;
        public IList<NotificationChannel> NotificationChannels => Channels.Values.ToList();
        /// <summary>
        /// Posts whether or not ChannelId names a created channel; Android from API 26 does not
        /// show a notification whose channel does not exist.
        /// </summary>
        public void Notify(int id, Notification notification) => AndroidHost.Notifications.Post(null, id, notification);
        public void Notify(string tag, int id, Notification notification) => AndroidHost.Notifications.Post(tag, id, notification);
        public void Cancel(int id) => AndroidHost.Notifications.Cancel(null, id);
        public void Cancel(string tag, int id) => AndroidHost.Notifications.Cancel(tag, id);
        public void CancelAll() => AndroidHost.Notifications.CancelAll();
        public bool AreNotificationsEnabled() => AndroidHost.NotificationsEnabled;
        /// <summary>
        /// Always true here; Android reports whether the user has granted this app Do Not Disturb
        /// access.
        /// </summary>
        public bool IsNotificationPolicyAccessGranted => true;
        public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications()
            => AndroidHost.Notifications.Active.Select(n => new Android.Service.Notification.StatusBarNotification(n.Tag, n.Id, n.Notification)).ToArray();
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000, Mutable = 0x02000000 }

    /// <summary>An intent to run later; <see cref="Send"/> runs it through the host.</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        enum Kind { Activity, Service, Broadcast }
        readonly Kind kind; readonly Context context;
        PendingIntent(Kind kind, Context context, int requestCode, Intent intent) { this.kind = kind; this.context = context; RequestCode = requestCode; Intent = intent; }
        public int RequestCode { get; }
        public Intent Intent { get; }
        /// <summary>
        /// Every factory here ignores its flags and returns a new object; Android returns the same
        /// PendingIntent for an equal intent and request code and honours flags such as NoCreate,
        /// UpdateCurrent and OneShot.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Activity, context, requestCode, intent);
        /// <summary>
        /// Only the last intent is kept; Android starts all of them, the earlier ones forming the
        /// back stack.
        /// </summary>
        public static PendingIntent GetActivities(Context context, int requestCode, Intent[] intents, PendingIntentFlags flags) => new PendingIntent(Kind.Activity, context, requestCode, intents.Last());
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Service, context, requestCode, intent);
        /// <summary>
        /// Sent as a plain service start here; Android starts it as a foreground service.
        /// </summary>
        public static PendingIntent GetForegroundService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Service, context, requestCode, intent);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(Kind.Broadcast, context, requestCode, intent);
        public void Send()
        {
            switch (kind)
            {
                case Kind.Activity: context.StartActivity(new Intent(Intent).AddFlags(ActivityFlags.NewTask)); break;
                case Kind.Service: context.StartService(Intent); break;
                default: context.SendBroadcast(Intent); break;
            }
        }
        /// <summary>
        /// Does nothing here; in Android a cancelled PendingIntent can no longer be sent.
        /// </summary>
        public void Cancel() { }
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>
        /// One entry whose importance is only Foreground or Cached, from whether the host has a
        /// front activity; Android takes these values from the system's process state.
        /// </summary>
        public IList<RunningAppProcessInfo> RunningAppProcesses => new List<RunningAppProcessInfo>
        {
            new RunningAppProcessInfo { ProcessName = AndroidHost.PackageName, Importance = AndroidHost.FrontActivity != null ? Importance.Foreground : Importance.Cached }
        };
        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public string ProcessName { get; set; }
            public Importance Importance { get; set; }
            public int Pid { get; set; } = System.Environment.ProcessId;
        }
        public static void GetMyMemoryState(RunningAppProcessInfo outState) { outState.Importance = AndroidHost.FrontActivity != null ? Importance.Foreground : Importance.Cached; }
    }
    public enum Importance { Foreground = 100, ForegroundService = 125, Visible = 200, Perceptible = 230, Service = 300, TopSleeping = 325, CantSaveState = 350, Cached = 400, Gone = 1000 }

}

namespace Android.Service.Notification
{
    public class StatusBarNotification : Java.Lang.Object
    {
        public StatusBarNotification(string tag, int id, Android.App.Notification notification) { Tag = tag; Id = id; Notification = notification; }
        public string Tag { get; }
        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}
