// Stand-in of Android.Content (Mono.Android): contexts backed by the host, intents, receivers, shared preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000, SingleTop = 0x20000000, NewTask = 0x10000000, MultipleTask = 0x08000000,
        ClearTop = 0x04000000, ForwardResult = 0x02000000, PreviousIsTop = 0x01000000, ExcludeFromRecents = 0x00800000,
        BroughtToFront = 0x00400000, ResetTaskIfNeeded = 0x00200000, LaunchedFromHistory = 0x00100000,
        ClearWhenTaskReset = 0x00080000, NewDocument = 0x00080000, NoUserAction = 0x00040000, ReorderToFront = 0x00020000,
        NoAnimation = 0x00010000, ClearTask = 0x00008000, TaskOnHome = 0x00004000,
        GrantReadUriPermission = 0x00000001, GrantWriteUriPermission = 0x00000002,
    }

    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 0x8000, MultiProcess = 4 }
    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }
    [Flags] public enum Bind { None = 0, AutoCreate = 1 }
    [Flags] public enum ReceiverFlags { Exported = 2, NotExported = 4 }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }

    /// <summary>A context: files, preferences, services, broadcasts and activities come from the host.</summary>
    public abstract partial class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AlarmService = "alarm";
        public const string AudioService = "audio";
        public const string BluetoothService = "bluetooth";
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string KeyguardService = "keyguard";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string RestrictionsService = "restrictions";
        public const string ShortcutService = "shortcut";
        public const string TelephonyService = "phone";
        public const string VibratorService = "vibrator";
        public const string VibratorManagerService = "vibrator_manager";
        public const string WindowService = "window";
        public const string WifiService = "wifi";

        public virtual Context ApplicationContext => Application.Context;
        public virtual Context BaseContext => this;
        public virtual ApplicationInfo ApplicationInfo => PackageManager.GetApplicationInfo(PackageName, 0);
        public virtual AssetManager Assets => AndroidHost.Assets;
        public virtual Resources Resources => AndroidHost.Resources;
        /// <summary>
        /// Each read builds a new theme from Resources, so settings applied to one Theme value are
        /// lost on the next read, unlike Android, where a context keeps one theme.
        /// </summary>
        public virtual Resources.Theme Theme => Resources.NewTheme();
        public virtual PackageManager PackageManager => AndroidHost.PackageManager;
        public virtual string PackageName => AndroidHost.PackageName;
        public virtual ContentResolver ContentResolver => AndroidHost.ContentResolver;
        public virtual Looper MainLooper => Looper.MainLooper;

        public virtual Java.IO.File FilesDir => Dir("files");
        public virtual Java.IO.File CacheDir => Dir("cache");
        public virtual Java.IO.File ExternalCacheDir => Dir("external/cache");
        public virtual Java.IO.File NoBackupFilesDir => Dir("no_backup");
        public virtual Java.IO.File GetExternalFilesDir(string type) => Dir(type == null ? "external/files" : "external/files/" + type);
        /// <summary>
        /// The mode is ignored here, unlike Android, which throws a SecurityException for
        /// world-readable or world-writeable modes on recent versions.
        /// </summary>
        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => Dir("app_" + name);
        public virtual Java.IO.File GetFileStreamPath(string name) => new Java.IO.File(Path.Combine(FilesDir.AbsolutePath, name));
        public virtual Java.IO.File GetDatabasePath(string name) => new Java.IO.File(Path.Combine(Dir("databases").AbsolutePath, name));
        public virtual Stream OpenFileOutput(string name, FileCreationMode mode)
            => new FileStream(GetFileStreamPath(name).AbsolutePath, (mode & FileCreationMode.Append) != 0 ? FileMode.Append : FileMode.Create);
        public virtual Stream OpenFileInput(string name) => File.OpenRead(GetFileStreamPath(name).AbsolutePath);
        public virtual bool DeleteFile(string name) { var p = GetFileStreamPath(name).AbsolutePath; if (!File.Exists(p)) return false; File.Delete(p); return true; }
        static Java.IO.File Dir(string sub)
        {
            var path = Path.Combine(AndroidHost.DataDir, sub);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual Java.Lang.Object GetSystemService(string name) => AndroidHost.GetSystemService(this, name);
        /// <summary>
        /// Always null in this stub, unlike Android, which returns the service registered for that
        /// class.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass) => null;

        public virtual string GetString(int resId) => Resources.GetString(resId);
        public virtual string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public string GetText(int resId) => Resources.GetString(resId);
        public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => ObtainStyledAttributes(set, attrs, 0, 0);
        /// <summary>
        /// The style attribute and style resource are ignored, so values come only from the
        /// attribute set, unlike Android, which falls back to the theme and the given styles.
        /// </summary>
        public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);
        public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(null, attrs);
        /// <summary>
        /// The style resource id is ignored here.
        /// </summary>
        public TypedArray ObtainStyledAttributes(int resid, int[] attrs) => new TypedArray(null, attrs);

        public virtual void StartActivity(Intent intent) => AndroidHost.StartActivity(this, intent, -1, null);
        public virtual void StartActivity(Intent intent, Bundle options) => AndroidHost.StartActivity(this, intent, -1, options);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual ComponentName StartService(Intent service) => AndroidHost.StartService(this, service);
        /// <summary>
        /// Same as StartService: nothing requires the service to call StartForeground, unlike
        /// Android, which stops the app when that call is missing.
        /// </summary>
        public virtual ComponentName StartForegroundService(Intent service) => AndroidHost.StartService(this, service);
        public virtual bool StopService(Intent service) => AndroidHost.StopService(service);
        /// <summary>
        /// Never binds and never calls the connection's callbacks, unlike Android, which delivers
        /// OnServiceConnected when a bind succeeds.
        /// </summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => false;
        public virtual void UnbindService(IServiceConnection conn) { }
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => AndroidHost.Broadcasts.Register(receiver, filter);
        /// <summary>
        /// The exported or not-exported flags are ignored, unlike recent Android, which checks
        /// them.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, ReceiverFlags flags) => AndroidHost.Broadcasts.Register(receiver, filter);
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => AndroidHost.Broadcasts.Unregister(receiver);
        public virtual void SendBroadcast(Intent intent) => AndroidHost.Broadcasts.Send(this, intent);
        /// <summary>
        /// The receiver permission is ignored, so every matching receiver gets the broadcast,
        /// unlike Android, which delivers only to receivers holding that permission.
        /// </summary>
        public virtual void SendBroadcast(Intent intent, string receiverPermission) => AndroidHost.Broadcasts.Send(this, intent);
        public virtual int CheckSelfPermission(string permission) => (int)AndroidHost.CheckPermission(permission);
        /// <summary>
        /// Does nothing in this stub.
        /// </summary>
        public virtual void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) { }
    }

    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public partial class ContextWrapper : Context
    {
        Context baseContext;
        public ContextWrapper(Context @base) { baseContext = @base; }
        protected ContextWrapper() { }
        public override Context BaseContext => baseContext ?? this;
        protected virtual void AttachBaseContext(Context @base) { baseContext = @base; }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public ComponentName(Context pkg, string cls) : this(pkg?.PackageName, cls) { }
        public ComponentName(Context pkg, Type cls) : this(pkg?.PackageName, cls.FullName) { ComponentType = cls; }
        public ComponentName(Context pkg, Java.Lang.Class cls) : this(pkg?.PackageName, cls.Name) { }
        public string PackageName { get; }
        public string ClassName { get; }
        /// <summary>
        /// Same as ClassName, unlike Android, which drops the package prefix when the class name
        /// starts with the package name.
        /// </summary>
        public string ShortClassName => ClassName;
        internal Type ComponentType { get; set; }
        public string FlattenToString() => PackageName + "/" + ClassName;
        public override string ToString() => "ComponentInfo{" + FlattenToString() + "}";
    }

    /// <summary>An intent: an action or a component, data, flags and extras.</summary>
    public partial class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionAirplaneModeChanged = "android.intent.action.AIRPLANE_MODE";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionHeadsetPlug = "android.intent.action.HEADSET_PLUG";
        public const string ActionLocaleChanged = "android.intent.action.LOCALE_CHANGED";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string ActionOpenDocumentTree = "android.intent.action.OPEN_DOCUMENT_TREE";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraLocalOnly = "android.intent.extra.LOCAL_ONLY";
        public const string ExtraSizeLimit = "android.intent.extra.sizeLimit";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
        public const string ExtraMimeTypes = "android.intent.extra.MIME_TYPES";

        readonly HashSet<string> categories = new HashSet<string>();
        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }
        public Intent(string action, Android.Net.Uri uri, Context packageContext, Type type) : this(packageContext, type) { Action = action; Data = uri; }
        public Intent(Intent o)
        {
            if (o == null) return;
            Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; Component = o.Component; Package = o.Package;
            foreach (var c in o.categories) categories.Add(c);
            if (o.extras != null) extras = new Bundle(o.extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public string Scheme => Data?.Scheme;
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; set; }
        public string Package { get; set; }
        public ICollection<string> Categories => categories;
        public Bundle Extras => extras == null ? null : new Bundle(extras);
        public ClipData ClipData { get; set; }
        Bundle E => extras ??= new Bundle();

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { categories.Add(category); return this; }
        public bool HasCategory(string category) => categories.Contains(category);
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); return this; }
        public Intent SetClassName(string packageName, string className) { Component = new ComponentName(packageName, className); return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        /// <summary>
        /// The package manager argument is ignored; the host resolves the intent.
        /// </summary>
        public ComponentName ResolveActivity(PackageManager pm) => AndroidHost.ResolveActivity(this);

        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
        public Intent PutExtra(string name, string value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, int value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, long value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, double value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, float value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, int[] value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, byte[] value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, IParcelable value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, Bundle value) { E.Map[name] = value; return this; }
        public Intent PutExtra(string name, IParcelable[] value) { E.Map[name] = value; return this; }
        public Intent PutExtras(Bundle extras) { E.PutAll(extras); return this; }
        public Intent PutExtras(Intent src) { if (src?.extras != null) E.PutAll(src.extras); return this; }
        public Intent PutStringArrayListExtra(string name, IList<string> value) { E.Map[name] = value; return this; }
        public Intent PutParcelableArrayListExtra(string name, IList<IParcelable> value) { E.Map[name] = value; return this; }
        public void RemoveExtra(string name) => extras?.Remove(name);

        T X<T>(string name, T def) => extras != null ? extras.GetValue(name, def) : def;
        public string GetStringExtra(string name) => X<string>(name, null);
        public bool GetBooleanExtra(string name, bool defaultValue) => X(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => X(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => X(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => X(name, defaultValue);
        public float GetFloatExtra(string name, float defaultValue) => X(name, defaultValue);
        public string[] GetStringArrayExtra(string name) => X<string[]>(name, null);
        public int[] GetIntArrayExtra(string name) => X<int[]>(name, null);
        public byte[] GetByteArrayExtra(string name) => X<byte[]>(name, null);
        public IList<string> GetStringArrayListExtra(string name) => X<IList<string>>(name, null);
        public Java.Lang.Object GetParcelableExtra(string name) => X<object>(name, null) as Java.Lang.Object;
        public Bundle GetBundleExtra(string name) => X<Bundle>(name, null);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.E.Map[ExtraIntent] = target;
            chooser.E.Map[ExtraTitle] = title;
            return chooser;
        }

        public int DescribeContents() => 0;
        /// <summary>
        /// Writes nothing to the parcel, unlike Android, which writes the whole intent.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { }
        public override string ToString() => "Intent { act=" + Action + " cmp=" + Component?.ClassName + " dat=" + Data + " }";
    }

    public class ClipData : Java.Lang.Object
    {
        readonly List<Item> items = new List<Item>();
        public int ItemCount => items.Count;
        public Item GetItemAt(int index) => items[index];
        public void AddItem(Item item) => items.Add(item);
        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
        }
    }

    public partial class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        readonly List<string> categories = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { actions.Add(action); }
        public void AddAction(string action) => actions.Add(action);
        public void AddCategory(string category) => categories.Add(category);
        public bool HasAction(string action) => actions.Contains(action);
        public int CountActions() => actions.Count;
        public string GetAction(int index) => actions[index];
        public int Priority { get; set; }
        /// <summary>
        /// Only the action is compared: added categories, type and data are never checked, unlike
        /// Android's filter matching.
        /// </summary>
        public bool Matches(Intent intent) => intent?.Action != null && actions.Contains(intent.Action);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        public BroadcastReceiverAttribute() { }
        public bool Enabled { get; set; } = true;
        public bool Exported { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Permission { get; set; }
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        public abstract void OnReceive(Context context, Intent intent);
        /// <summary>
        /// Finish on the returned result does nothing here, while on Android it ends the pending
        /// broadcast.
        /// </summary>
        public PendingResult GoAsync() => new PendingResult();
        public sealed class PendingResult : Java.Lang.Object { public void Finish() { } }
    }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }
    public interface IDialogInterfaceOnClickListener { void OnClick(IDialogInterface dialog, int which); }
    public interface IDialogInterfaceOnCancelListener { void OnCancel(IDialogInterface dialog); }
    public interface IDialogInterfaceOnDismissListener { void OnDismiss(IDialogInterface dialog); }
    public interface IDialogInterfaceOnKeyListener { bool OnKey(IDialogInterface dialog, Android.Views.Keycode keyCode, Android.Views.KeyEvent e); }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
        void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
        void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);

    }
    public interface ISharedPreferencesEditor
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }
    public interface ISharedPreferencesOnSharedPreferenceChangeListener { void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key); }

    public class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public void Put(string key, string value) => Values[key] = value;
        public void Put(string key, int value) => Values[key] = value;
        public void Put(string key, long value) => Values[key] = value;
    }

    /// <summary>Reads and writes content URIs; file: and content: URIs map to files of the host.</summary>
    public class ContentResolver : Java.Lang.Object
    {
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(AndroidHost.PathOf(uri));
        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Create(AndroidHost.PathOf(uri));
        public Stream OpenOutputStream(Android.Net.Uri uri, string mode) => new FileStream(AndroidHost.PathOf(uri), mode.Contains("a") ? FileMode.Append : FileMode.Create);
        public string GetType(Android.Net.Uri uri)
        {
            var ext = Path.GetExtension(AndroidHost.PathOf(uri)).TrimStart('.');
            return Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(ext);
        }
        /// <summary>Answers the display name, size and data columns of a file URI.</summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var path = AndroidHost.PathOf(uri);
            if (!File.Exists(path)) return null;
            var row = new Dictionary<string, string>
            {
                ["_display_name"] = Path.GetFileName(path),
                ["_size"] = new FileInfo(path).Length.ToString(),
                ["_data"] = path,
                ["mime_type"] = GetType(uri),
            };
            var cols = projection ?? row.Keys.ToArray();
            return new Android.Database.ListCursor(cols, new List<string[]> { cols.Select(c => row.TryGetValue(c, out var v) ? v : null).ToArray() });
        }
        /// <summary>
        /// Stores nothing and returns the given URI, unlike Android, which returns the URI of the
        /// new row.
        /// </summary>
        public Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values) => uri;
        /// <summary>
        /// The where clause and its arguments are ignored; the file behind the URI is deleted.
        /// </summary>
        public int Delete(Android.Net.Uri uri, string where, string[] args) { var p = AndroidHost.PathOf(uri); if (!File.Exists(p)) return 0; File.Delete(p); return 1; }
        /// <summary>
        /// Does nothing in this stub.
        /// </summary>
        public void TakePersistableUriPermission(Android.Net.Uri uri, ActivityFlags flags) { }
        public const string SchemeContent = "content";
        public const string SchemeFile = "file";
    }

    public class RestrictionsManager : Java.Lang.Object
    {
        public Bundle ApplicationRestrictions => AndroidHost.ApplicationRestrictions;
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
        public Context Context => Application.Context;
    }
}
