// Stand-in of smaller Android namespaces (Mono.Android): Database cursors, Webkit, animations, input methods, telephony, settings and media store names.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        int ColumnCount { get; }
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        bool MoveToFirst();
        bool MoveToNext();
        void Close();
    }
    /// <summary>A cursor over rows held in memory.</summary>
    public sealed class ListCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns; readonly List<string[]> rows; int pos = -1;
        public ListCursor(string[] columns, List<string[]> rows) { this.columns = columns; this.rows = rows; }
        public int Count => rows.Count;
        public int ColumnCount => columns.Length;
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public int GetColumnIndexOrThrow(string columnName) { int i = GetColumnIndex(columnName); if (i < 0) throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist"); return i; }
        public string GetString(int columnIndex) => rows[pos][columnIndex];
        public int GetInt(int columnIndex) => int.TryParse(GetString(columnIndex), out var v) ? v : 0;
        public long GetLong(int columnIndex) => long.TryParse(GetString(columnIndex), out var v) ? v : 0;
        public bool MoveToFirst() { pos = 0; return rows.Count > 0; }
        public bool MoveToNext() { pos++; return pos < rows.Count; }
        /// <summary>
        /// Close does nothing in this stub, so the rows can still be read afterwards. A closed
        /// Android cursor can no longer be read.
        /// </summary>
        public void Close() { }
    }
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}

namespace Android.Webkit
{
    public interface IValueCallback { void OnReceiveValue(Java.Lang.Object value); }
    public class MimeTypeMap : Java.Lang.Object
    {
        /// <summary>
        /// The stub knows only these extensions, far fewer than Android's own table. Any other
        /// extension gives null from GetMimeTypeFromExtension and false from HasExtension.
        /// </summary>
        static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["png"] = "image/png", ["gif"] = "image/gif", ["bmp"] = "image/bmp", ["webp"] = "image/webp",
            ["mp4"] = "video/mp4", ["3gp"] = "video/3gpp", ["mov"] = "video/quicktime", ["mp3"] = "audio/mpeg", ["m4a"] = "audio/mp4", ["wav"] = "audio/x-wav",
            ["pdf"] = "application/pdf", ["txt"] = "text/plain", ["html"] = "text/html", ["htm"] = "text/html", ["json"] = "application/json", ["zip"] = "application/zip",
            ["doc"] = "application/msword", ["docx"] = "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
            ["xls"] = "application/vnd.ms-excel", ["xlsx"] = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            ["ppt"] = "application/vnd.ms-powerpoint", ["pptx"] = "application/vnd.openxmlformats-officedocument.presentationml.presentation",
            ["geojson"] = "application/geo+json", ["kml"] = "application/vnd.google-earth.kml+xml", ["csv"] = "text/csv",
        };
        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();
        public static string GetFileExtensionFromUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return "";
            var u = url.Split('#')[0].Split('?')[0];
            var name = u.Substring(u.LastIndexOf('/') + 1);
            int dot = name.LastIndexOf('.');
            return dot >= 0 && System.Text.RegularExpressions.Regex.IsMatch(name, @"^[a-zA-Z_0-9\.\-\(\)\%]+$") ? name.Substring(dot + 1) : "";
        }
        public string GetMimeTypeFromExtension(string extension) => extension != null && types.TryGetValue(extension, out var t) ? t : null;
        public string GetExtensionFromMimeType(string mimeType) => types.FirstOrDefault(kv => kv.Value == mimeType).Key;
        public bool HasExtension(string extension) => extension != null && types.ContainsKey(extension);
    }
    public class WebSettings : Java.Lang.Object
    {
        public bool AllowContentAccess { get; set; } = true;
        public bool AllowFileAccess { get; set; }
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 14) GarvaRelHost";
    }
    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
    }
    public interface IWebResourceRequest { Android.Net.Uri Url { get; } bool IsForMainFrame { get; } }
    public abstract class WebResourceError : Java.Lang.Object { public abstract ClientError ErrorCode { get; } public abstract string Description { get; } }
    public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }
    public class WebChromeClient : Java.Lang.Object
    {
        public WebChromeClient() { }
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;
        public abstract class FileChooserParams : Java.Lang.Object
        {
            public abstract Intent CreateIntent();
            public static Android.Net.Uri[] ParseResult(int resultCode, Intent data)
                => resultCode == (int)Result.Ok && data?.Data != null ? new[] { data.Data } : null;
        }
    }
    /// <summary>A web view: it renders nothing; it records what it was asked to load and the interfaces it exposes to scripts.</summary>
    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public WebViewClient WebViewClient { get; private set; }
        public WebChromeClient WebChromeClient { get; private set; }
        /// <summary>Objects exposed to page scripts, by name.</summary>
        public Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();
        /// <summary>Scripts evaluated, in order.</summary>
        public List<string> EvaluatedScripts { get; } = new List<string>();
        /// <summary>What a loaded page's script does, given by whoever plays the page (this view runs no script); it runs once the page has loaded.</summary>
        public static Action<WebView, string> PageScript;
        public void LoadUrl(string url) { Url = url; var c = WebViewClient; AndroidHost.Post(null, () => { c?.OnPageFinished(this, url); PageScript?.Invoke(this, url); }, 0); }
        public void LoadData(string data, string mimeType, string encoding) => LoadUrl("data:" + mimeType + "," + data);
        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;
        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => JavascriptInterfaces[interfaceName] = obj;
        public void RemoveJavascriptInterface(string name) => JavascriptInterfaces.Remove(name);
        /// <summary>
        /// The callback gets the string "null" whatever the script was. On Android it gets the
        /// script's result encoded as JSON.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback) { EvaluatedScripts.Add(script); AndroidHost.Post(null, () => resultCallback?.OnReceiveValue(new Java.Lang.String("null")), 0); }
        public void ClearCache(bool includeDiskFiles) { }
        public void Reload() => LoadUrl(Url);
        /// <summary>
        /// CanGoBack is always false and GoBack does nothing, so this view keeps no history. On
        /// Android both follow the pages the view has visited.
        /// </summary>
        public bool CanGoBack() => false;
        public void GoBack() { }
        public void StopLoading() { }
        public void Destroy() { }
    }
    [AttributeUsage(AttributeTargets.Method)] public sealed class JavascriptInterfaceAttribute : Attribute { }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public virtual void Start() { }
        public virtual void Cancel() { }
        public virtual void End() { }
        public virtual bool IsRunning { get; protected set; }
        public event EventHandler AnimationEnd;
        protected void RaiseEnd() => AnimationEnd?.Invoke(this, EventArgs.Empty);
    }
    public enum ValueAnimatorRepeatMode { Restart = 1, Reverse = 2 }
    public class ValueAnimator : Animator
    {
        public const int Infinite = -1;
        public int RepeatCount { get; set; }
        public ValueAnimatorRepeatMode RepeatMode { get; set; } = ValueAnimatorRepeatMode.Restart;
        public long Duration { get; private set; } = 300;
        public ValueAnimator SetDuration(long duration) { Duration = duration; return this; }
        public override void Cancel() => IsRunning = false;
    }
    /// <summary>Animates an int property: it jumps to the last value at once (and keeps running while it repeats forever).</summary>
    public sealed class ObjectAnimator : ValueAnimator
    {
        object target; string property; int[] values;
        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) => new ObjectAnimator { target = target, property = propertyName, values = values };
        public new ObjectAnimator SetDuration(long duration) { base.SetDuration(duration); return this; }
        public override void Start()
        {
            IsRunning = RepeatCount == Infinite;
            var p = target?.GetType().GetProperty(char.ToUpperInvariant(property[0]) + property.Substring(1));
            if (p != null && p.CanWrite && values?.Length > 0) p.SetValue(target, values[values.Length - 1]);
            else target?.GetType().GetMethod("Set" + char.ToUpperInvariant(property[0]) + property.Substring(1), new[] { typeof(int) })?.Invoke(target, new object[] { values[values.Length - 1] });
            if (!IsRunning) RaiseEnd();
        }
    }
    public class LayoutTransition : Java.Lang.Object { }
}

namespace Android.Views.Animations
{
    /// <summary>An animation from the app's anim resources: starting it on a view ends it at once.</summary>
    public class Animation : Java.Lang.Object
    {
        public Animation() { }
        internal Animation(int resId) { ResId = resId; }
        public int ResId { get; }
        public long Duration { get; set; }
        public int RepeatCount { get; set; }
        public bool FillAfter { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        IAnimationListener listener;
        public void SetAnimationListener(IAnimationListener l) => listener = l;
        internal void Run(View v)
        {
            HasStarted = true;
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this)); listener?.OnAnimationStart(this);
            if (RepeatCount == -1) return;
            HasEnded = true;
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this)); listener?.OnAnimationEnd(this);
        }
        /// <summary>
        /// Cancel does nothing in this stub. On Android it stops the animation and tells the
        /// listener that the animation has ended.
        /// </summary>
        public void Cancel() { }
        public interface IAnimationListener { void OnAnimationEnd(Animation animation); void OnAnimationRepeat(Animation animation); void OnAnimationStart(Animation animation); }
        public class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
        public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
    }
    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            var name = ResourceFiles.NameOf("anim", id) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            var file = System.IO.Path.Combine(AndroidHost.ResourcesDir, "anim", name + ".xml");
            var a = new Animation(id);
            // Only the root element's repeatCount attribute is read from the XML. Android builds
            // the whole animation from the resource, including its duration and any child
            // animations.
            if (System.IO.File.Exists(file) && System.Xml.Linq.XDocument.Load(file).Root.Attributes().FirstOrDefault(x => x.Name.LocalName == "repeatCount")?.Value is string r)
                a.RepeatCount = r == "infinite" ? -1 : int.Parse(r);
            return a;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { ImeNull = 0, Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    /// <summary>The soft keyboard: it only remembers whether it is shown.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsKeyboardShown { get; private set; }
        public bool IsAcceptingText => IsKeyboardShown;
        public bool ShowSoftInput(View view, ShowFlags flags) { IsKeyboardShown = true; return true; }
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { bool was = IsKeyboardShown; IsKeyboardShown = false; return was; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsKeyboardShown = !IsKeyboardShown;
    }
}

namespace Android.Telephony
{
    public enum SimState { Unknown = 0, Absent = 1, PinRequired = 2, PukRequired = 3, NetworkLocked = 4, Ready = 5 }
    /// <summary>The phone part of the device (host-settable).</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        public static string DefaultNetworkOperatorName { get; set; } = "GarvaRelNet";
        public static string DefaultSimCountryIso { get; set; } = "us";
        public static SimState DefaultSimState { get; set; } = SimState.Ready;
        public string NetworkOperatorName => DefaultNetworkOperatorName;
        public string SimCountryIso => DefaultSimCountryIso;
        public string NetworkCountryIso => DefaultSimCountryIso;
        public SimState SimState => DefaultSimState;
        public string Line1Number => null;
    }
}

namespace Android.Provider
{
    public static class DocumentsContract { public const string ExtraInitialUri = "android.provider.extra.INITIAL_URI"; }
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ActionVideoCapture = "android.media.action.VIDEO_CAPTURE";
        public const string ExtraOutput = "output";
        public static class Files
        {
            public interface IFileColumns { }
            public static class FileColumns { public const string MimeType = "mime_type"; public const string DisplayName = "_display_name"; public const string Size = "_size"; public const string Data = "_data"; }
        }
        public static class MediaColumns { public const string Data = "_data"; public const string DisplayName = "_display_name"; public const string Size = "_size"; public const string MimeType = "mime_type"; }
    }
    /// <summary>The device settings (host-settable values by name).</summary>
    public sealed class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionManageOverlayPermission = "android.settings.action.MANAGE_OVERLAY_PERMISSION";
        /// <summary>Whether the app may draw over other apps.</summary>
        public static bool DrawOverlaysAllowed { get; set; } = true;
        /// <summary>
        /// The context is ignored, and the answer is the flag the host sets. Android checks whether
        /// the app has been granted the overlay permission.
        /// </summary>
        public static bool CanDrawOverlays(Context context) => DrawOverlaysAllowed;
        public static Dictionary<string, string> Values { get; } = new Dictionary<string, string> { ["android_id"] = "9774d56d682e549c", ["device_name"] = "Host device", ["airplane_mode_on"] = "0" };
        public class NameValueTable : Java.Lang.Object
        {
            /// <summary>
            /// The System, Secure and Global tables all read the same Values dictionary, and the
            /// resolver is ignored. A name set once therefore shows in every table, while Android
            /// keeps each table separate.
            /// </summary>
            public static string GetString(ContentResolver resolver, string name) => Values.TryGetValue(name, out var v) ? v : null;
            public static int GetInt(ContentResolver resolver, string name, int def) => int.TryParse(GetString(resolver, name), out var i) ? i : def;
            public static int GetInt(ContentResolver resolver, string name) => int.TryParse(GetString(resolver, name), out var i) ? i : throw new SettingNotFoundException(name);
        }
        public sealed class System : NameValueTable { public const string AirplaneModeOn = "airplane_mode_on"; }
        public sealed class Secure : NameValueTable { public const string AndroidId = "android_id"; public const string LocationMode = "location_mode"; }
        public sealed class Global : NameValueTable { public const string DeviceName = "device_name"; public const string AirplaneModeOn = "airplane_mode_on"; }
        public class SettingNotFoundException : Android.Util.AndroidException { public SettingNotFoundException(string name) : base(name) { } }
    }
}

namespace Xamarin.Android.Net
{
    /// <summary>The Android HTTP handler: on the host, the .NET socket handler does the work.</summary>
    public class AndroidClientHandler : System.Net.Http.HttpClientHandler
    {
        public AndroidClientHandler() { }
    }
}
