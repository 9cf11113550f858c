// Stand-in of the Android device itself: AndroidHost runs the application, its activities, services, receivers and posted work, and records what the app shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AndroidX")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PlayServices")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Material")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AppCenter")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Plugins.Android")]

namespace Android.App
{
    /// <summary>
    /// The device. A test or Program: <c>AndroidHost.Start(app)</c>, <c>AndroidHost.StartLauncher()</c>, then reads
    /// <see cref="FrontActivity"/>, finds views, performs clicks (<c>view.PerformClick()</c>), and reads
    /// <see cref="Toasts"/>, <see cref="Dialogs"/>, <see cref="Notifications"/>. Work the app posts runs after the
    /// current host action; <see cref="Drain"/> runs what is left, <see cref="RunDelayed"/> what was posted with a delay.
    /// </summary>
    public static partial class AndroidHost
    {
        static string dataDir;
        /// <summary>The app's data folder: GARVAREL_DATA, or a folder under the temp dir.</summary>
        public static string DataDir
        {
            get => dataDir ??= System.Environment.GetEnvironmentVariable("GARVAREL_DATA") is string s && s.Length > 0 ? s : Path.Combine(Path.GetTempPath(), "garvarel-host");
            set => dataDir = value;
        }
        public static string PackageName { get; set; } = "com.garvarel.panic";
        public static string VersionName { get; set; } = "1.0";
        public static int VersionCode { get; set; } = 1;
        /// <summary>The manifest's application meta-data.</summary>
        public static Bundle MetaData { get; } = new Bundle();
        public static Bundle ApplicationRestrictions { get; set; } = new Bundle();
        public static bool NotificationsEnabled { get; set; } = true;
        public static bool IsDebuggable { get; set; }
        public static bool Use24HourFormat { get; set; } = true;
        /// <summary>System properties of the device (android.os.SystemProperties, System.getProperty).</summary>
        public static Dictionary<string, string> SystemProperties { get; } = new Dictionary<string, string>();
        /// <summary>System classes the app may reach by reflection (class name → method name → body).</summary>
        public static Dictionary<string, Dictionary<string, Func<object[], object>>> SystemClasses { get; } = new Dictionary<string, Dictionary<string, Func<object[], object>>>
        {
            ["android.os.SystemProperties"] = new Dictionary<string, Func<object[], object>>
            {
                ["get"] = a => a.Length > 0 && a[0] is string k && SystemProperties.TryGetValue(k, out var v) ? v : (a.Length > 1 ? a[1] : ""),
            },
        };
        /// <summary>Shell commands the device answers (command prefix → output); any other program is not found.</summary>
        public static Dictionary<string, Func<string, string>> ShellCommands { get; } = new Dictionary<string, Func<string, string>>();
        /// <summary>The status the app passed to System.exit, if it did.</summary>
        public static int? ExitRequested { get; set; }
        /// <summary>Features the device has (e.g. PackageManager.FeatureBluetoothLe).</summary>
        public static HashSet<string> Features { get; } = new HashSet<string>();
        /// <summary>Folder of the app's layouts, menus and values (default: Resources/ beside the program).</summary>
        public static string ResourcesDir { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Resources Resources { get; } = new Resources();
        public static AssetManager Assets { get; } = new AssetManager();
        public static PackageManager PackageManager { get; } = new PackageManager();
        public static ContentResolver ContentResolver { get; } = new ContentResolver();
        internal static IWindowManager WindowManager { get; } = new WindowManagerImpl();
        /// <summary>Views added to the window manager (overlays).</summary>
        public static IReadOnlyList<View> OverlayViews => ((WindowManagerImpl)WindowManager).Views;

        public static Application Application => Application.Context as Application;

        /// <summary>Reads an AndroidManifest.xml: package, version, and the application's meta-data.</summary>
        public static void LoadManifest(string path)
        {
            var root = System.Xml.Linq.XDocument.Load(path).Root;
            string A(System.Xml.Linq.XElement e, string n) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == n)?.Value;
            PackageName = A(root, "package") ?? PackageName;
            VersionName = A(root, "versionName") ?? VersionName;
            if (int.TryParse(A(root, "versionCode"), out var code)) VersionCode = code;
            var app = root.Element("application");
            if (app == null) return;
            if (A(app, "debuggable") == "true") IsDebuggable = true;
            foreach (var m in app.Elements("meta-data"))
                if (A(m, "name") is string n) MetaData.PutString(n, A(m, "value"));
        }

        /// <summary>Makes <paramref name="app"/> the running application and runs its OnCreate.</summary>
        public static void Start(Application app)
        {
            Application.Context = app;
            Register(app.GetType().Assembly);
            Run(app.OnCreate);
        }

        // ---------- components ----------
        static readonly List<Assembly> assemblies = new List<Assembly>();
        /// <summary>Adds the activities, services and receivers of these assemblies to the "manifest".</summary>
        public static void Register(params Assembly[] asms)
        {
            foreach (var a in asms)
            {
                if (assemblies.Contains(a)) continue;
                assemblies.Add(a);
                foreach (var r in a.GetReferencedAssemblies())
                    if (r.Name.StartsWith("GarvaRel", StringComparison.Ordinal))
                        try { Register(Assembly.Load(r)); } catch (FileNotFoundException) { }
            }
        }
        static IEnumerable<Type> AllTypes => assemblies.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } });
        static bool Concrete<T>(Type t) => typeof(T).IsAssignableFrom(t) && !t.IsAbstract;
        /// <summary>The activity marked MainLauncher.</summary>
        public static Type LauncherActivity => AllTypes.FirstOrDefault(t => Concrete<Activity>(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        internal static Type ResolveType<T>(Intent intent)
        {
            if (intent == null) return null;
            var c = intent.Component;
            if (c != null)
            {
                if (c.ComponentType != null) return c.ComponentType;
                return AllTypes.FirstOrDefault(t => Concrete<T>(t) && (string.Equals(t.FullName, c.ClassName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(t.GetCustomAttribute<ActivityAttribute>()?.Name ?? t.GetCustomAttribute<ServiceAttribute>()?.Name, c.ClassName, StringComparison.Ordinal)));
            }
            if (intent.Action == null || intent.Action == Intent.ActionChooser) return null;
            return AllTypes.FirstOrDefault(t => Concrete<T>(t) && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions?.Contains(intent.Action) == true));
        }
        internal static ComponentName ResolveActivity(Intent intent)
        {
            var t = ResolveType<Activity>(intent);
            return t == null ? null : new ComponentName(PackageName, t.FullName) { ComponentType = t };
        }

        // ---------- the UI thread: one host action at a time ----------
        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static int uiThread = -1;
        /// <summary>Errors thrown by work the host ran (the app would have crashed).</summary>
        public static List<Exception> Crashes { get; } = new List<Exception>();
        /// <summary>When true (default) an exception thrown by the app's code goes up to the caller of the host action.</summary>
        public static bool Rethrow { get; set; } = true;

        static bool OnUiThread => uiThread == System.Environment.CurrentManagedThreadId;

        /// <summary>Runs <paramref name="work"/> as the UI thread would: now if the UI thread is free, else after the current action.</summary>
        public static void Run(Action work) => Run(work, true);

        /// <summary>With <paramref name="wait"/>, a caller on another thread while the UI thread is busy waits until its work has run.</summary>
        internal static void Run(Action work, bool wait)
        {
            ManualResetEventSlim done = null;
            lock (gate)
            {
                if (uiThread != -1)
                {
                    if (!wait || OnUiThread) { queue.Enqueue(work); return; }
                    done = new ManualResetEventSlim();
                    queue.Enqueue(() => { try { work(); } finally { done.Set(); } });
                }
                else
                {
                    queue.Enqueue(work);
                    uiThread = System.Environment.CurrentManagedThreadId;
                }
            }
            if (done != null) { done.Wait(); return; }
            Pump();
        }

        /// <summary>The UI thread's synchronization context: awaits in the app's UI code continue as host work, as on Android's main looper.</summary>
        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Run(() => d(state), false);
            public override void Send(SendOrPostCallback d, object state) => RunOnUiThread(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
        static readonly UiContext uiContext = new UiContext();

        static void Pump()
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(uiContext);
            try { PumpQueue(); } finally { SynchronizationContext.SetSynchronizationContext(previous); }
        }

        static void PumpQueue()
        {
            Exception first = null;
            while (true)
            {
                Action next;
                lock (gate)
                {
                    if (queue.Count == 0) { uiThread = -1; break; }
                    next = queue.Dequeue();
                }
                try { next(); }
                catch (Exception e) { Crashes.Add(e); if (!Android.Runtime.AndroidEnvironment.Raise(e)) first ??= e; }
            }
            if (first != null && Rethrow) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(first).Throw();
        }

        internal static void RunOnUiThread(Action action)
        {
            if (OnUiThread) action(); else Run(action);
        }

        /// <summary>Runs any work still queued.</summary>
        public static void Drain() => Run(() => { });

        /// <summary>Runs queued work until <paramref name="condition"/> holds (the app's async work may finish on other threads), or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (true)
            {
                Drain();
                bool ok;
                // Read off the UI thread: a condition that waits on the app's locks must not hold up the work that frees them.
                try { ok = condition(); } catch (InvalidOperationException) { ok = false; }
                // The host action that made it true may still be running (an activity in the stack before its OnCreate): let it end.
                if (ok) { Drain(); return true; }
                if (DateTime.UtcNow > until) return false;
                Thread.Sleep(10);
            }
        }

        sealed class Delayed { public Handler Owner; public Action Work; public DateTime Due; public bool Done; }
        static readonly List<Delayed> delayed = new List<Delayed>();
        internal static void Post(Handler owner, Action work, long delayMillis)
        {
            if (delayMillis <= 0) { Run(work, false); return; }
            var d = new Delayed { Owner = owner, Work = work, Due = DateTime.UtcNow.AddMilliseconds(delayMillis) };
            lock (delayed) delayed.Add(d);
            // The timer may wake a little before the wall clock reaches the due time; a handler never runs early.
            Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => { while (DateTime.UtcNow < d.Due) Thread.Sleep(1); RunDelayed(d); });
        }
        static void RunDelayed(Delayed d)
        {
            lock (delayed) { if (d.Done) return; d.Done = true; delayed.Remove(d); }
            Run(d.Work);
        }
        internal static void RemovePosted(Handler owner)
        {
            lock (delayed) foreach (var d in delayed.Where(x => x.Owner == owner).ToList()) { d.Done = true; delayed.Remove(d); }
        }
        /// <summary>Runs now, in order of their due time, the delayed work posted so far (as if the time had passed).</summary>
        public static void RunDelayed()
        {
            List<Delayed> due;
            lock (delayed) due = delayed.OrderBy(d => d.Due).ToList();
            foreach (var d in due) RunDelayed(d);
        }
        public static int DelayedCount { get { lock (delayed) return delayed.Count; } }

        // ---------- activities ----------
        static readonly List<Activity> stack = new List<Activity>();
        /// <summary>The task's activities, bottom first.</summary>
        public static IReadOnlyList<Activity> BackStack => stack.ToList();
        /// <summary>The activity in front (the last one started and not finished).</summary>
        public static Activity FrontActivity => stack.LastOrDefault();
        /// <summary>Intents no activity of the app handles (calls, mail, camera, pickers...), in the order sent.</summary>
        public static List<Intent> ExternalIntents { get; } = new List<Intent>();
        static (Activity caller, int code)? pendingExternal;

        /// <summary>Starts the launcher activity.</summary>
        public static Activity StartLauncher()
        {
            var t = LauncherActivity ?? throw new InvalidOperationException("no activity is marked MainLauncher");
            return Launch(new Intent(Application.Context, t).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask));
        }
        /// <summary>Starts the activity an intent names and returns the activity then in front.</summary>
        public static Activity Launch(Intent intent) { StartActivity(Application.Context, intent, -1, null); return FrontActivity; }
        public static Activity Launch(Type activityType) => Launch(new Intent(Application.Context, activityType));
        public static T Launch<T>() where T : Activity => Launch(typeof(T)) as T;

        /// <summary>Answers the external activity last started for a result (a picker, the camera...).</summary>
        public static void AnswerExternal(Result result, Intent data)
        {
            if (pendingExternal is not (Activity caller, int code)) return;
            pendingExternal = null;
            Run(() => caller.HostActivityResult(code, result, data));
        }

        /// <summary>Presses the back key on the front activity (or on the dialog showing).</summary>
        public static void PressBack()
        {
            var dialog = Dialogs.LastOrDefault(d => d.IsShowing);
            if (dialog != null) { dialog.PressBack(); return; }
            var a = FrontActivity;
            if (a != null) Run(a.OnBackPressed);
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode, Bundle options)
            => Run(() => DoStart(from, intent, requestCode));

        static void DoStart(Context from, Intent intent, int requestCode)
        {
            var type = ResolveType<Activity>(intent);
            if (type == null)
            {
                ExternalIntents.Add(intent);
                if (requestCode >= 0 && from is Activity ca) pendingExternal = (ca, requestCode);
                return;
            }
            var flags = intent.Flags;
            var attr = type.GetCustomAttribute<ActivityAttribute>();
            bool singleTop = (flags & ActivityFlags.SingleTop) != 0 || attr?.LaunchMode == LaunchMode.SingleTop;
            if ((flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0)
            {
                foreach (var a in stack.ToList()) { a.IsFinishing = true; Tear(a, false); }
            }
            else if ((flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null)
                {
                    foreach (var a in stack.Skip(stack.IndexOf(existing) + 1).Reverse().ToList()) { a.IsFinishing = true; Tear(a, false); }
                    if (singleTop) { NewIntent(existing, intent); return; }
                    existing.IsFinishing = true; Tear(existing, false);
                }
            }
            var front = FrontActivity;
            if (singleTop && front != null && front.GetType() == type && !front.IsFinishing) { NewIntent(front, intent); return; }

            var act = (Activity)Activator.CreateInstance(type);
            act.Intent = intent;
            if (requestCode >= 0 && from is Activity caller) { act.Caller = caller; act.RequestCodeFromCaller = requestCode; }
            if (front != null && front.State == Activity.LifeState.Resumed) Pause(front);
            stack.Add(act);
            Create(act, null);
            if (!act.IsFinishing) { StartOrRestart(act); Resume(act); }
            if (front != null && front != FrontActivity && front.State == Activity.LifeState.Paused) Stop(front);
        }

        static void NewIntent(Activity a, Intent intent)
        {
            bool resumed = a.State == Activity.LifeState.Resumed;
            if (resumed) Pause(a);
            a.HostNewIntent(intent);
            if (a.State == Activity.LifeState.Stopped) StartOrRestart(a);
            Resume(a);
        }

        static void Callbacks(Action<Application.IActivityLifecycleCallbacks> call)
        {
            if (Application is Application app) foreach (var c in app.LifecycleCallbacks.ToList()) call(c);
        }
        static void Create(Activity a, Bundle saved) { a.HostCreate(saved); a.State = Activity.LifeState.Created; Callbacks(c => c.OnActivityCreated(a, saved)); }
        static void StartOrRestart(Activity a)
        {
            if (a.State == Activity.LifeState.Stopped) a.HostRestart();
            a.HostStart(); a.State = Activity.LifeState.Started; Callbacks(c => c.OnActivityStarted(a));
        }
        static void Resume(Activity a)
        {
            a.HostResume(); a.State = Activity.LifeState.Resumed; Callbacks(c => c.OnActivityResumed(a));
            if (a.OptionsMenu == null) InvalidateOptionsMenu(a);
            LayOut(a.Window.DecorView);
            // As on a device, the window gains focus after the work the resume posted (fragment commits) has run.
            Run(() => { if (a.State == Activity.LifeState.Resumed) a.OnWindowFocusChanged(true); }, false);
        }
        static void Pause(Activity a) { a.HostPause(); a.State = Activity.LifeState.Paused; Callbacks(c => c.OnActivityPaused(a)); }
        static void Stop(Activity a)
        {
            var b = new Bundle(); a.HostSaveState(b); Callbacks(c => c.OnActivitySaveInstanceState(a, b));
            a.HostStop(); a.State = Activity.LifeState.Stopped; Callbacks(c => c.OnActivityStopped(a));
        }
        static void Destroy(Activity a) { a.HostDestroy(); a.State = Activity.LifeState.Destroyed; Callbacks(c => c.OnActivityDestroyed(a)); }

        /// <summary>Takes an activity down (pause, stop, destroy) and out of the stack, bringing back the one below if it was in front.</summary>
        static void Tear(Activity a, bool deliverResult)
        {
            if (a.State == Activity.LifeState.Destroyed) { stack.Remove(a); return; }
            bool wasFront = FrontActivity == a;
            if (a.State == Activity.LifeState.Resumed) Pause(a);
            stack.Remove(a);
            if (deliverResult && a.Caller != null && a.RequestCodeFromCaller >= 0 && a.Caller.State != Activity.LifeState.Destroyed)
                a.Caller.HostActivityResult(a.RequestCodeFromCaller, a.ResultCode, a.ResultData);
            if (wasFront && FrontActivity is Activity next && deliverResult)
            {
                if (next.State != Activity.LifeState.Started && next.State != Activity.LifeState.Resumed) StartOrRestart(next);
                if (next.State != Activity.LifeState.Resumed) Resume(next);
            }
            if (a.State == Activity.LifeState.Paused || a.State == Activity.LifeState.Started) { a.HostStop(); a.State = Activity.LifeState.Stopped; Callbacks(c => c.OnActivityStopped(a)); }
            Destroy(a);
        }

        internal static void Finish(Activity a)
        {
            a.IsFinishing = true;
            Run(() => Tear(a, true));
        }
        internal static void FinishAffinity(Activity a)
        {
            foreach (var x in stack) x.IsFinishing = true;
            Run(() => { foreach (var x in stack.AsEnumerable().Reverse().ToList()) Tear(x, false); });
        }
        internal static void Recreate(Activity a)
        {
            Run(() =>
            {
                int i = stack.IndexOf(a);
                if (i < 0) return;
                var b = new Bundle();
                if (a.State == Activity.LifeState.Resumed) Pause(a);
                a.HostSaveState(b);
                if (a.State == Activity.LifeState.Paused || a.State == Activity.LifeState.Started) { a.HostStop(); a.State = Activity.LifeState.Stopped; }
                Destroy(a);
                var n = (Activity)Activator.CreateInstance(a.GetType());
                n.Intent = a.Intent; n.Caller = a.Caller; n.RequestCodeFromCaller = a.RequestCodeFromCaller;
                stack[i] = n;
                Create(n, b);
                StartOrRestart(n);
                if (stack.LastOrDefault() == n) Resume(n);
            });
        }

        internal static void InvalidateOptionsMenu(Activity a)
        {
            RunOnUiThread(() =>
            {
                var menu = new Menu(a);
                if (a.OnCreateOptionsMenu(menu))
                {
                    a.DispatchCreateOptionsMenu(menu);
                    a.OnPrepareOptionsMenu(menu);
                    a.DispatchPrepareOptionsMenu(menu);
                }
                a.OptionsMenu = menu;
            });
        }

        /// <summary>Attaches a screen's views and gives them sizes: match_parent takes the parent's, a fixed size its own, wrap_content a row's height.</summary>
        internal static void LayOut(View decor)
        {
            var m = Resources.DisplayMetrics;
            if (!decor.IsAttachedToWindow) decor.DispatchAttached();
            Size(decor, m.WidthPixels, m.HeightPixels);
            decor.ViewTreeObserver.DispatchOnGlobalLayout();
        }
        /// <summary>Lays a view's children out again within its present size (as a layout pass after they changed).</summary>
        internal static void Relayout(View v) { if (v.Width > 0) Size(v, v.Width, v.Height); }
        static void Size(View v, int w, int h)
        {
            v.Measure(View.MeasureSpec.MakeMeasureSpec(w, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(h, MeasureSpecMode.Exactly));
            v.Layout(v.Left, v.Top, v.Left + w, v.Top + h);
            if (v is not ViewGroup g) return;
            int rowH = (int)(48 * Resources.DisplayMetrics.Density);
            for (int i = 0; i < g.ChildCount; i++)
            {
                var c = g.GetChildAt(i);
                var lp = c.LayoutParameters;
                int cw = lp == null || lp.Width < 0 ? w : lp.Width;
                int ch = lp == null || lp.Height == ViewGroup.LayoutParams.MatchParent ? h : lp.Height == ViewGroup.LayoutParams.WrapContent ? Math.Min(h, rowH) : lp.Height;
                if (g.PaddingTop != 0 && c.Top == 0) c.Layout(c.Left, g.PaddingTop, c.Right, g.PaddingTop + c.Height);
                Size(c, cw, ch);
            }
        }

        /// <summary>The user presses the home key and opens the app again: the front activity stops, then restarts and resumes.</summary>
        public static void LeaveAndReturn() => Run(() =>
        {
            if (FrontActivity is not Activity a) return;
            if (a.State == Activity.LifeState.Resumed) Pause(a);
            if (a.State == Activity.LifeState.Paused) Stop(a);
            StartOrRestart(a);
            Resume(a);
        });

        // ---------- permissions ----------
        /// <summary>Permissions the user granted.</summary>
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();
        /// <summary>How the user answers a permission request (default: grants it).</summary>
        public static Func<string, bool> PermissionAnswer { get; set; } = _ => true;
        /// <summary>Permission requests the app made, in order.</summary>
        public static List<string[]> PermissionRequests { get; } = new List<string[]>();
        internal static Permission CheckPermission(string permission) => GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        internal static void RequestPermissions(Activity a, string[] permissions, int requestCode)
        {
            PermissionRequests.Add(permissions);
            Run(() =>
            {
                var results = permissions.Select(p =>
                {
                    if (!GrantedPermissions.Contains(p) && PermissionAnswer(p)) GrantedPermissions.Add(p);
                    return CheckPermission(p);
                }).ToArray();
                a.OnRequestPermissionsResult(requestCode, permissions, results);
            });
        }

        // ---------- services ----------
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static int startId;
        /// <summary>The services running now.</summary>
        public static IReadOnlyCollection<Service> RunningServices => services.Values.ToList();
        public static T GetService<T>() where T : Service => services.TryGetValue(typeof(T), out var s) ? (T)s : null;

        internal static ComponentName StartService(Context from, Intent intent)
        {
            var type = ResolveType<Service>(intent);
            if (type == null) return null;
            // As on Android, the start is handed to the main thread: a caller on another thread does not wait for it
            // (it may hold a lock that the main thread's work is waiting for).
            Run(() =>
            {
                if (!services.TryGetValue(type, out var s))
                {
                    s = (Service)Activator.CreateInstance(type);
                    services[type] = s;
                    s.OnCreate();
                }
                s.OnStartCommand(intent, StartCommandFlags.None, ++startId);
            }, false);
            return new ComponentName(PackageName, type.FullName) { ComponentType = type };
        }
        internal static bool StopService(Intent intent)
        {
            var type = ResolveType<Service>(intent);
            if (type == null || !services.TryGetValue(type, out var s)) return false;
            StopService(s);
            return true;
        }
        internal static void StopService(Service s)
        {
            Run(() =>
            {
                if (!services.TryGetValue(s.GetType(), out var running) || running != s) return;
                services.Remove(s.GetType());
                s.OnDestroy();
            }, false);
        }

        // ---------- broadcasts ----------
        /// <summary>Receivers registered at run time, plus the manifest's [BroadcastReceiver][IntentFilter] classes.</summary>
        public static BroadcastBus Broadcasts { get; } = new BroadcastBus(true);
        /// <summary>Broadcasts inside the app (AndroidX LocalBroadcastManager).</summary>
        public static BroadcastBus LocalBroadcasts { get; } = new BroadcastBus(false);

        public sealed class BroadcastBus
        {
            readonly bool manifest;
            readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();
            public BroadcastBus(bool withManifestReceivers) { manifest = withManifestReceivers; }
            /// <summary>Every intent sent, in order.</summary>
            public List<Intent> Sent { get; } = new List<Intent>();
            public Intent Register(BroadcastReceiver r, IntentFilter f) { lock (receivers) receivers.Add((r, f)); return null; }
            public void Unregister(BroadcastReceiver r) { lock (receivers) receivers.RemoveAll(x => x.receiver == r); }
            public bool IsRegistered(BroadcastReceiver r) { lock (receivers) return receivers.Any(x => x.receiver == r); }
            internal void Clear() { lock (receivers) receivers.Clear(); Sent.Clear(); }
            public void Send(Context context, Intent intent)
            {
                Sent.Add(intent);
                List<BroadcastReceiver> targets;
                lock (receivers) targets = receivers.Where(x => x.filter == null || x.filter.Matches(intent)).Select(x => x.receiver).ToList();
                if (manifest)
                {
                    var t = ResolveType<BroadcastReceiver>(intent);
                    if (t != null && targets.All(r => r.GetType() != t) && t.GetConstructor(Type.EmptyTypes) != null)
                        targets.Add((BroadcastReceiver)Activator.CreateInstance(t));
                }
                Run(() => { foreach (var r in targets) r.OnReceive(context ?? Application.Context, intent); });
            }
        }

        // ---------- what the app shows ----------
        /// <summary>Toasts shown, in order.</summary>
        public static List<Toast> Toasts { get; } = new List<Toast>();
        /// <summary>Dialogs shown, in order (<see cref="Dialog.IsShowing"/> tells which are still up).</summary>
        public static List<Dialog> Dialogs { get; } = new List<Dialog>();
        public static NotificationBoard Notifications { get; } = new NotificationBoard();

        public sealed class NotificationBoard
        {
            public sealed class Entry { public string Tag; public int Id; public Notification Notification; }
            readonly List<Entry> active = new List<Entry>();
            /// <summary>Every notification posted, in order.</summary>
            public List<Notification> Posted { get; } = new List<Notification>();
            public IReadOnlyList<Entry> Active { get { lock (active) return active.ToList(); } }
            internal void Post(string tag, int id, Notification n)
            {
                lock (active) { active.RemoveAll(e => e.Tag == tag && e.Id == id); active.Add(new Entry { Tag = tag, Id = id, Notification = n }); Posted.Add(n); }
            }
            internal void Cancel(string tag, int id) { lock (active) active.RemoveAll(e => e.Tag == tag && e.Id == id); }
            internal void CancelAll() { lock (active) active.Clear(); }
            /// <summary>Taps a notification: sends its content intent.</summary>
            public void Tap(Notification n)
            {
                if (n.AutoCancel) lock (active) active.RemoveAll(e => e.Notification == n);
                n.ContentIntent?.Send();
            }
        }

        // ---------- system services ----------
        static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        /// <summary>Extra system services a test provides (name → object), e.g. for a service the stand-in lacks.</summary>
        public static Func<string, Java.Lang.Object> ServiceFactory { get; set; }
        internal static Java.Lang.Object GetSystemService(Context context, string name)
        {
            if (name == Context.LayoutInflaterService) return context is Activity a ? a.LayoutInflater : new LayoutInflater(context);
            lock (systemServices)
            {
                if (systemServices.TryGetValue(name, out var s)) return s;
                s = ServiceFactory?.Invoke(name) ?? name switch
                {
                    Context.NotificationService => new NotificationManager(),
                    Context.ActivityService => new ActivityManager(),
                    Context.PowerService => new PowerManager(),
                    Context.TelephonyService => new Android.Telephony.TelephonyManager(),
                    Context.AudioService => new Android.Media.AudioManager(),
                    Context.BluetoothService => new Android.Bluetooth.BluetoothManager(),
                    Context.LocationService => new Android.Locations.LocationManager(),
                    Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                    Context.VibratorService => new Vibrator(),
                    Context.VibratorManagerService => new VibratorManager(),
                    Context.RestrictionsService => new RestrictionsManager(),
                    Context.ShortcutService => new ShortcutManager(),
                    Context.WindowService => (Java.Lang.Object)WindowManager,
                    _ => null,
                };
                if (s != null) systemServices[name] = s;
                return s;
            }
        }

        /// <summary>Content URIs handed out for files (FileProvider), URI → file.</summary>
        public static Dictionary<string, string> ContentFiles { get; } = new Dictionary<string, string>();
        /// <summary>The file a file: or content: URI stands for (content URIs live under DataDir/content/).</summary>
        public static string PathOf(Android.Net.Uri uri)
        {
            if (uri == null) return null;
            if (ContentFiles.TryGetValue(uri.ToString(), out var shared)) return shared;
            if (uri.Scheme == "file" || uri.Scheme == null) return uri.Path;
            return Path.Combine(DataDir, "content", uri.Authority ?? "", (uri.Path ?? "").TrimStart('/'));
        }

        sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            internal readonly List<View> Views = new List<View>();
            public void AddView(View view, ViewGroup.LayoutParams @params) { view.LayoutParameters = @params; Views.Add(view); view.DispatchAttached(); }
            public void RemoveView(View view) { Views.Remove(view); view.DispatchDetached(); }
            public void UpdateViewLayout(View view, ViewGroup.LayoutParams @params) => view.LayoutParameters = @params;
            public Display DefaultDisplay => new Display();
        }

        /// <summary>Forgets everything: activities, services, receivers, records. The application stays unless <paramref name="dropApplication"/>.</summary>
        public static void Reset(bool dropApplication = false)
        {
            foreach (var a in stack.AsEnumerable().Reverse().ToList()) try { Tear(a, false); } catch (Exception) { }
            stack.Clear(); services.Clear();
            lock (delayed) { foreach (var d in delayed) d.Done = true; delayed.Clear(); }
            lock (gate) queue.Clear();
            Toasts.Clear(); Dialogs.Clear(); ExternalIntents.Clear(); Crashes.Clear(); PermissionRequests.Clear();
            Notifications.CancelAll(); Notifications.Posted.Clear();
            lock (systemServices) systemServices.Clear();
            ((WindowManagerImpl)WindowManager).Views.Clear();
            SharedPreferences.ForgetLoaded();
            Broadcasts.Clear(); LocalBroadcasts.Clear();
            GrantedPermissions.Clear(); ContentFiles.Clear(); ExitRequested = null;
            Bluetooth.Reset(); Gps.Reset(); Camera.Count = 0; Camera.Recording = null;
            if (dropApplication) Application.Context = null;
        }
    }
}
