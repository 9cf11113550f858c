// Stand-in of Android.Content.Res, Android.Content.PM, Android.Util and Android.Net (Mono.Android): resources read from the app's values files, the package manager of one installed app, URIs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2, Square = 3 }
    [Flags] public enum UiMode { TypeNormal = 1, NightUndefined = 0, NightNo = 16, NightYes = 32, NightMask = 48, TypeMask = 15 }

    public sealed class Configuration : Java.Lang.Object
    {
        public Configuration() { }
        /// <summary>
        /// ScreenLayout is not copied, unlike Android, whose copy takes every field.
        /// </summary>
        public Configuration(Configuration o) { if (o != null) { Orientation = o.Orientation; UiMode = o.UiMode; Locale = o.Locale; FontScale = o.FontScale; ScreenWidthDp = o.ScreenWidthDp; ScreenHeightDp = o.ScreenHeightDp; SmallestScreenWidthDp = o.SmallestScreenWidthDp; } }
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public float FontScale { get; set; } = 1f;
        public int ScreenWidthDp { get; set; } = 411;
        public int ScreenHeightDp { get; set; } = 891;
        public int SmallestScreenWidthDp { get; set; } = 411;
        public int ScreenLayout { get; set; } = 2;
        /// <summary>
        /// Always the default list, not the Locale set on this configuration as in Android.
        /// </summary>
        public Android.OS.LocaleList Locales => Android.OS.LocaleList.Default;
        /// <summary>The Android.Content.PM.ConfigChanges bits that differ.</summary>
        public Android.Content.PM.ConfigChanges Diff(Configuration delta)
        {
            if (delta == null) return (Android.Content.PM.ConfigChanges)(-1);
            int d = 0;
            // Only orientation, UI mode, locale text, font scale and screen size are compared;
            // Android also reports changes such as screen layout, smallest screen size and
            // density.
            if (delta.Orientation != Orientation) d |= (int)Android.Content.PM.ConfigChanges.Orientation;
            if (delta.UiMode != UiMode) d |= (int)Android.Content.PM.ConfigChanges.UiMode;
            if (!Equals(delta.Locale?.ToString(), Locale?.ToString())) d |= (int)Android.Content.PM.ConfigChanges.Locale;
            if (delta.FontScale != FontScale) d |= (int)Android.Content.PM.ConfigChanges.FontScale;
            if (delta.ScreenWidthDp != ScreenWidthDp || delta.ScreenHeightDp != ScreenHeightDp) d |= (int)Android.Content.PM.ConfigChanges.ScreenSize;
            return (Android.Content.PM.ConfigChanges)d;
        }
        public void SetLocale(Java.Util.Locale locale) => Locale = locale;
    }

    /// <summary>The app's resources: names from its Resource class, values from Resources/values/*.xml.</summary>
    public partial class Resources : Java.Lang.Object
    {
        public Configuration Configuration { get; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        /// <summary>
        /// The app's own resources; Android's System holds only the framework's.
        /// </summary>
        public static Resources System => AndroidHost.Resources;
        public Theme NewTheme() => new Theme();
        public string GetString(int id) => ResourceFiles.Value("string", id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        public string GetString(int id, params Java.Lang.Object[] formatArgs) => string.Format(CultureInfo.CurrentCulture, JavaFormat(GetString(id)), formatArgs.Select(a => (object)a?.ToString()).ToArray());
        /// <summary>
        /// Converts only %s and %d, numbered or not, into .NET placeholders: "%2$s of %1$d" becomes
        /// "{1} of {0}"; Java format rules such as %.2f or %% do not apply here as they do on
        /// Android.
        /// </summary>
        static string JavaFormat(string f) { int n = 0; return global::System.Text.RegularExpressions.Regex.Replace(f, @"%(?:(\d+)\$)?[sd]", m => "{" + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : n++) + "}"); }
        public string GetText(int id) => GetString(id);
        public string[] GetStringArray(int id) => ResourceFiles.Array(id);
        public int GetColor(int id) => GetColor(id, null);
        public int GetColor(int id, Theme theme) => id == Android.Resource.Color.Transparent ? 0 : ResourceFiles.ParseColor(ResourceFiles.Value("color", id) ?? throw new NotFoundException("Color resource ID #0x" + id.ToString("x")));
        public ColorStateList GetColorStateList(int id) => ColorStateList.ValueOf(new Color(GetColor(id)));
        public float GetDimension(int id) => ResourceFiles.ParseDimension(ResourceFiles.Value("dimen", id) ?? throw new NotFoundException("Dimension resource ID #0x" + id.ToString("x")));
        /// <summary>
        /// Rounds half up and makes any nonzero result at least 1: 2.4 gives 2 and 0.2 gives 1; a
        /// negative value also gives 1 here, while Android rounds it away from zero to at most -1.
        /// </summary>
        public int GetDimensionPixelSize(int id) { var f = GetDimension(id); return f == 0 ? 0 : Math.Max(1, (int)(f + 0.5f)); }
        public int GetDimensionPixelOffset(int id) => (int)GetDimension(id);
        /// <summary>
        /// A missing integer gives 0 here; Android throws NotFoundException.
        /// </summary>
        public int GetInteger(int id) => int.Parse(ResourceFiles.Value("integer", id) ?? "0", CultureInfo.InvariantCulture);
        /// <summary>
        /// A missing bool gives false here; Android throws NotFoundException.
        /// </summary>
        public bool GetBoolean(int id) => ResourceFiles.Value("bool", id) == "true";
        public Drawable GetDrawable(int id) => new ResourceDrawable(id);
        public Drawable GetDrawable(int id, Theme theme) => new ResourceDrawable(id);
        /// <summary>The id of a resource by name ("name" with a type and package, or "type/name", "android:type/name"); 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            var n = name; var kind = defType;
            // A package prefix counts only when it is android: any other prefix is dropped and
            // defPackage is never used, while Android looks the name up in the package given.
            int colon = n.IndexOf(':'); bool fw = colon >= 0 && n.Substring(0, colon) == "android";
            if (colon >= 0) n = n.Substring(colon + 1);
            int slash = n.IndexOf('/');
            if (slash >= 0) { kind = n.Substring(0, slash); n = n.Substring(slash + 1); }
            if (kind == null) return 0;
            return ResourceFiles.IdOf(kind, fw ? "android:" + n : n);
        }
        /// <summary>
        /// Looks only among id names, and GetResourceEntryName among id and then drawable names;
        /// Android resolves any resource type.
        /// </summary>
        public string GetResourceName(int resid) => ResourceFiles.NameOf("id", resid);
        public string GetResourceEntryName(int resid) => ResourceFiles.NameOf("id", resid) ?? ResourceFiles.NameOf("drawable", resid);
        public Stream OpenRawResource(int id)
        {
            var name = ResourceFiles.NameOf("raw", id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            var dir = Path.Combine(AndroidHost.ResourcesDir, "raw");
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
            if (file == null) throw new NotFoundException("File res/raw/" + name);
            return File.OpenRead(file);
        }
        /// <summary>
        /// Copies only locale, orientation and UI mode, and ignores the metrics; Android applies
        /// the whole configuration and the metrics.
        /// </summary>
        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) { if (config != null) { Configuration.Locale = config.Locale; Configuration.Orientation = config.Orientation; Configuration.UiMode = config.UiMode; } }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string message) : base(message) { }
        }
        public sealed class Theme : Java.Lang.Object
        {
            /// <summary>
            /// No attribute set is given, so every index reads as absent; Android fills these
            /// values from the theme.
            /// </summary>
            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(null, attrs);
            /// <summary>
            /// Always false, so no theme attribute resolves here, unlike Android.
            /// </summary>
            public bool ResolveAttribute(int resid, Android.Util.TypedValue outValue, bool resolveRefs) => false;
        }
    }

    /// <summary>The attributes of a layout element, read through a styleable array of the app's Resource class.</summary>
    public class TypedArray : Java.Lang.Object
    {
        readonly Android.Util.XmlAttributeSet set;
        readonly Dictionary<int, string> names;
        internal TypedArray(Android.Util.IAttributeSet set, int[] styleable) { this.set = set as Android.Util.XmlAttributeSet; names = ResourceFiles.StyleableAttributes(styleable); }
        string Raw(int index) => set != null && names.TryGetValue(index, out var n) ? set.Get(n) : null;
        public int Length() => names.Count;
        public int IndexCount => names.Count(n => set?.Get(n.Value) != null);
        public bool HasValue(int index) => Raw(index) != null;
        public string GetString(int index) => Raw(index) is string v ? ResourceFiles.ResolveString(v) : null;
        public string GetText(int index) => GetString(index);
        public Java.Lang.ICharSequence GetTextFormatted(int index) => GetString(index) is string s ? new Java.Lang.String(s) : null;
        public bool GetBoolean(int index, bool defValue) => Raw(index) is string v ? v == "true" : defValue;
        public int GetInt(int index, int defValue)
        {
            var v = Raw(index);
            if (v == null) return defValue;
            if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) return i;
            // A non-number is read as typeface style flags, so "bold|italic" gives 1 + 2 = 3 and
            // any other word counts 0; Android maps enum and flag names from the attribute's
            // definition.
            return v.Split('|').Sum(flag => flag switch { "bold" => 1, "italic" => 2, "normal" => 0, _ => 0 });
        }
        public int GetInteger(int index, int defValue) => GetInt(index, defValue);
        public float GetFloat(int index, float defValue) => Raw(index) is string v && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defValue;
        public int GetColor(int index, int defValue) => Raw(index) is string v ? ResourceFiles.ParseColor(v) : defValue;
        public float GetDimension(int index, float defValue) => Raw(index) is string v ? ResourceFiles.ParseDimension(v) : defValue;
        /// <summary>
        /// Truncates where Android rounds to the nearest pixel, so 2.6 gives 2 here.
        /// </summary>
        public int GetDimensionPixelSize(int index, int defValue) => Raw(index) is string v ? (int)ResourceFiles.ParseDimension(v) : defValue;
        public int GetDimensionPixelOffset(int index, int defValue) => GetDimensionPixelSize(index, defValue);
        public int GetResourceId(int index, int defValue) => Raw(index) is string v && v.StartsWith("@") ? ResourceFiles.IdOfReference(v) : defValue;
        public Drawable GetDrawable(int index) => GetResourceId(index, 0) is int id && id != 0 ? new ResourceDrawable(id) : null;
        public void Recycle() { }
    }

    public sealed class ColorStateList : Java.Lang.Object
    {
        ColorStateList(int color) { DefaultColor = color; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Color color) => new ColorStateList(color.ToArgb());
    }

    /// <summary>The app's assets: files under Assets/ beside the program.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public static string AssetsDir => Path.Combine(AppContext.BaseDirectory, "Assets");
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AssetsDir, fileName));
        public string[] List(string path) { var d = Path.Combine(AssetsDir, path); return Directory.Exists(d) ? Directory.GetFileSystemEntries(d).Select(Path.GetFileName).ToArray() : new string[0]; }
        public AssetFileDescriptor OpenFd(string fileName)
        {
            var p = Path.Combine(AssetsDir, fileName);
            if (!File.Exists(p)) throw new Java.IO.FileNotFoundException(fileName);
            return new AssetFileDescriptor(p);
        }
    }

    public sealed class AssetFileDescriptor : Java.Lang.Object
    {
        internal AssetFileDescriptor(string path) { Path = path; Length = new FileInfo(path).Length; }
        internal string Path { get; }
        /// <summary>
        /// A new descriptor not tied to the asset file, unlike Android.
        /// </summary>
        public Java.IO.FileDescriptor FileDescriptor => new Java.IO.FileDescriptor();
        public long StartOffset => 0;
        public long Length { get; }
        public void Close() { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128,
        ScreenLayout = 256, Layout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096, LayoutDirection = 8192, FontScale = 1073741824,
    }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorLandscape = 6, SensorPortrait = 7, ReverseLandscape = 8, ReversePortrait = 9, FullSensor = 10, UserLandscape = 11, UserPortrait = 12, FullUser = 13, Locked = 14 }
    public enum Permission { Granted = 0, Denied = -1 }
    [Flags] public enum ForegroundService { None = 0, TypeDataSync = 1, TypeMediaPlayback = 2, TypePhoneCall = 4, TypeLocation = 8, Location = 8, TypeConnectedDevice = 16, TypeMediaProjection = 32, TypeCamera = 64, TypeMicrophone = 128, TypeManifest = -1 }
    [Flags] public enum PackageInfoFlags { Activities = 1, Receivers = 2, Services = 4, Providers = 8, Instrumentation = 16, Intents = 32, Signatures = 64, MetaData = 128, GidS = 256, SharedLibraryFiles = 1024, UninstalledPackages = 8192, MatchDefaultOnly = 65536, SigningCertificates = 134217728 }
    [Flags] public enum ApplicationInfoFlags { System = 1, Debuggable = 2, HasCode = 4, Persistent = 8 }

    public class PackageItemInfo : Java.Lang.Object
    {
        public string Name { get; set; }
        public string PackageName { get; set; }
        public Bundle MetaData { get; set; }
    }
    public class ApplicationInfo : PackageItemInfo
    {
        public ApplicationInfoFlags Flags { get; set; }
        public string DataDir { get; set; }
        public string SourceDir { get; set; }
        public int TargetSdkVersion { get; set; } = 34;
        public int Uid { get; set; } = 10000;
    }
    public class ActivityInfo : PackageItemInfo { }
    public class ResolveInfo : Java.Lang.Object { public ActivityInfo ActivityInfo { get; set; } }
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
        public int VersionCode { get; set; }
        public Signature[] Signatures { get; set; }
        public SigningInfo SigningInfo { get; set; }
        public ApplicationInfo ApplicationInfo { get; set; }
        public long FirstInstallTime { get; set; }
    }
    public sealed class Signature : Java.Lang.Object
    {
        readonly byte[] bytes;
        public Signature(byte[] signature) { bytes = signature; }
        public byte[] ToByteArray() => (byte[])bytes.Clone();
        public string ToCharsString() => Convert.ToHexString(bytes).ToLowerInvariant();
    }
    public sealed class SigningInfo : Java.Lang.Object
    {
        readonly Signature[] signers;
        internal SigningInfo(Signature[] s) { signers = s; }
        public Signature[] GetApkContentsSigners() => signers;
        public Signature[] GetSigningCertificateHistory() => signers;
        public bool HasMultipleSigners => false;
    }

    /// <summary>The package manager of a device with the app installed (only the app and the packages a test adds).</summary>
    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";
        public const string FeatureTelephony = "android.hardware.telephony";
        public const string FeatureCamera = "android.hardware.camera";
        public const string FeatureLocationGps = "android.hardware.location.gps";
        /// <summary>Other installed packages (name → meta-data), e.g. apps the app talks to.</summary>
        public Dictionary<string, Bundle> InstalledPackages { get; } = new Dictionary<string, Bundle>();
        /// <summary>The app's signing certificate bytes.</summary>
        public static byte[] SigningCertificate { get; set; } = global::System.Text.Encoding.ASCII.GetBytes("garvarel-host-debug-certificate");

        public bool HasSystemFeature(string name) => AndroidHost.Features.Contains(name);
        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName == AndroidHost.PackageName)
                return new ApplicationInfo { PackageName = packageName, Name = packageName, MetaData = AndroidHost.MetaData, Flags = AndroidHost.IsDebuggable ? ApplicationInfoFlags.Debuggable : 0, DataDir = AndroidHost.DataDir };
            if (InstalledPackages.TryGetValue(packageName ?? "", out var md)) return new ApplicationInfo { PackageName = packageName, Name = packageName, MetaData = md };
            throw new NameNotFoundException(packageName);
        }
        public IList<ApplicationInfo> GetInstalledApplications(PackageInfoFlags flags)
            => new[] { GetApplicationInfo(AndroidHost.PackageName, flags) }.Concat(InstalledPackages.Keys.Select(k => GetApplicationInfo(k, flags))).ToList();
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var ai = GetApplicationInfo(packageName, flags);
            var sig = new[] { new Signature(SigningCertificate) };
            // Every package, including those in InstalledPackages, reports the app's version name,
            // version code and certificate.
            return new PackageInfo { PackageName = packageName, VersionName = AndroidHost.VersionName, VersionCode = AndroidHost.VersionCode, LongVersionCode = AndroidHost.VersionCode, ApplicationInfo = ai, Signatures = sig, SigningInfo = new SigningInfo(sig) };
        }
        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            if (AndroidHost.ResolveActivity(intent) is ComponentName c) return new List<ResolveInfo> { new ResolveInfo { ActivityInfo = new ActivityInfo { Name = c.ClassName, PackageName = c.PackageName } } };
            // A device with a camera has a camera app that answers capture intents (as an external activity).
            if (AndroidHost.Camera.Count > 0 && (intent?.Action == Android.Provider.MediaStore.ActionImageCapture || intent?.Action == Android.Provider.MediaStore.ActionVideoCapture))
                return new List<ResolveInfo> { new ResolveInfo { ActivityInfo = new ActivityInfo { Name = "com.android.camera.Camera", PackageName = "com.android.camera" } } };
            return new List<ResolveInfo>();
        }
        public Intent GetLaunchIntentForPackage(string packageName) => packageName == AndroidHost.PackageName && AndroidHost.LauncherActivity is Type t ? new Intent(Application.Context, t) : null;
        public Permission CheckPermission(string permName, string pkgName) => AndroidHost.CheckPermission(permName);

        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException() { }
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class ShortcutInfo : Java.Lang.Object
    {
        public string Id { get; internal set; }
        public string ShortLabel { get; internal set; }
        public Intent Intent { get; internal set; }
        public class Builder : Java.Lang.Object
        {
            readonly ShortcutInfo info = new ShortcutInfo();
            public Builder(Context context, string id) { info.Id = id; }
            public Builder SetShortLabel(string shortLabel) { info.ShortLabel = shortLabel; return this; }
            public Builder SetLongLabel(string longLabel) => this;
            public Builder SetIcon(Android.Graphics.Drawables.Icon icon) => this;
            public Builder SetIntent(Intent intent) { info.Intent = intent; return this; }
            public Builder SetRank(int rank) => this;
            public ShortcutInfo Build() => info;
        }
    }

    /// <summary>Keeps the app's dynamic shortcuts.</summary>
    public class ShortcutManager : Java.Lang.Object
    {
        public IList<ShortcutInfo> DynamicShortcuts { get; private set; } = new List<ShortcutInfo>();
        public bool SetDynamicShortcuts(IList<ShortcutInfo> shortcutInfoList) { DynamicShortcuts = shortcutInfoList.ToList(); return true; }
        public void RemoveAllDynamicShortcuts() => DynamicShortcuts = new List<ShortcutInfo>();
        public int MaxShortcutCountPerActivity => 4;
    }
}

namespace Android.Util
{
    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException() { }
        public AndroidException(string message) : base(message) { }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2.625f;
        public int DensityDpi { get; set; } = 420;
        public float ScaledDensity { get; set; } = 2.625f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 2340;
        public float Xdpi { get; set; } = 420f;
        public float Ydpi { get; set; } = 420f;
        /// <summary>
        /// Does nothing here; Android resets the metrics to the default density.
        /// </summary>
        public void SetToDefaults() { }
        internal void CopyFrom(DisplayMetrics o) { Density = o.Density; DensityDpi = o.DensityDpi; ScaledDensity = o.ScaledDensity; WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; Xdpi = o.Xdpi; Ydpi = o.Ydpi; }
    }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
        public int ResourceId { get; set; }
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.Xdpi / 72f,
            ComplexUnitType.In => value * metrics.Xdpi,
            ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
            _ => value,
        };
    }

    [Flags] public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8, NoClose = 16 }
    public static class Base64
    {
        /// <summary>
        /// Bad input throws FormatException here; Android throws IllegalArgumentException.
        /// </summary>
        public static byte[] Decode(string str, Base64Flags flags) => Convert.FromBase64String(Normal(str, flags));
        public static byte[] Decode(byte[] input, Base64Flags flags) => Decode(global::System.Text.Encoding.ASCII.GetString(input), flags);
        public static string EncodeToString(byte[] input, Base64Flags flags) => Format(Convert.ToBase64String(input), flags);
        public static byte[] Encode(byte[] input, Base64Flags flags) => global::System.Text.Encoding.ASCII.GetBytes(EncodeToString(input, flags));
        static string Normal(string s, Base64Flags flags)
        {
            s = new string(s.Where(c => !char.IsWhiteSpace(c)).ToArray());
            if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace('-', '+').Replace('_', '/');
            return s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
        }
        static string Format(string s, Base64Flags flags)
        {
            if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace('+', '-').Replace('/', '_');
            if ((flags & Base64Flags.NoPadding) != 0) s = s.TrimEnd('=');
            if ((flags & Base64Flags.NoWrap) == 0)
            {
                var nl = (flags & Base64Flags.Crlf) != 0 ? "\r\n" : "\n";
                s = string.Concat(Enumerable.Range(0, (s.Length + 75) / 76).Select(i => s.Substring(i * 76, Math.Min(76, s.Length - i * 76)) + nl));
            }
            return s;
        }
    }

    /// <summary>A least-recently-used cache of a fixed number of entries.</summary>
    public class LruCache : Java.Lang.Object
    {
        readonly int maxSize;
        readonly LinkedList<(Java.Lang.Object key, Java.Lang.Object value)> order = new LinkedList<(Java.Lang.Object, Java.Lang.Object)>();
        public LruCache(int maxSize) { this.maxSize = maxSize; }
        LinkedListNode<(Java.Lang.Object key, Java.Lang.Object value)> Find(Java.Lang.Object key)
        {
            // Keys also match when their ToString texts are equal, unlike Android, which uses
            // equals and hashCode.
            for (var n = order.First; n != null; n = n.Next) if (Equals(n.Value.key, key) || n.Value.key?.ToString() == key?.ToString()) return n;
            return null;
        }
        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            lock (order) { var n = Find(key); if (n == null) return null; order.Remove(n); order.AddFirst(n); return n.Value.value; }
        }
        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            lock (order)
            {
                var n = Find(key); Java.Lang.Object old = null;
                if (n != null) { old = n.Value.value; order.Remove(n); }
                order.AddFirst((key, value));
                // Eviction always keeps the newest entry, even when that entry alone exceeds
                // maxSize, and a replaced value gets no EntryRemoved call; Android trims until the
                // size fits and reports replacements with evicted false.
                while (Size() > maxSize && order.Count > 1) { var last = order.Last.Value; order.RemoveLast(); EntryRemoved(true, last.key, last.value, null); }
                return old;
            }
        }
        /// <summary>
        /// EntryRemoved is not called here; Android calls it with evicted false.
        /// </summary>
        public Java.Lang.Object Remove(Java.Lang.Object key) { lock (order) { var n = Find(key); if (n == null) return null; order.Remove(n); return n.Value.value; } }
        public int Size() => order.Sum(e => SizeOf(e.key, e.value));
        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value) => 1;
        protected virtual void EntryRemoved(bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue, Java.Lang.Object newValue) { }
        /// <summary>
        /// Clears without calling EntryRemoved, unlike Android, which reports each entry as
        /// evicted.
        /// </summary>
        public void EvictAll() { lock (order) order.Clear(); }
    }


    public class Property : Java.Lang.Object
    {
        public Property(Type type, string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Android.Net
{
    /// <summary>A URI (parsed with System.Uri where it can be, kept as text otherwise).</summary>
    public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        public static readonly Uri Empty = new StringUri("");
        public abstract string Scheme { get; }
        public abstract string Path { get; }
        public abstract string Authority { get; }
        public abstract string Host { get; }
        public abstract string Query { get; }
        public abstract string SchemeSpecificPart { get; }
        public abstract string Fragment { get; }
        public string LastPathSegment => PathSegments.LastOrDefault();
        public IList<string> PathSegments => (Path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries).ToList();
        public string EncodedPath => Path;
        public static Uri Parse(string uriString) => new StringUri(uriString);
        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);
        public static Uri FromParts(string scheme, string ssp, string fragment) => new StringUri(scheme + ":" + ssp + (fragment != null ? "#" + fragment : ""));
        public static string Encode(string s) => s == null ? null : global::System.Uri.EscapeDataString(s);
        public static Uri WithAppendedPath(Uri baseUri, string pathSegment) => new StringUri(baseUri.ToString().TrimEnd('/') + "/" + global::System.Uri.EscapeDataString(pathSegment));
        public string GetQueryParameter(string key)
        {
            foreach (var p in (Query ?? "").Split('&'))
            {
                var kv = p.Split('=', 2);
                if (global::System.Uri.UnescapeDataString(kv[0]) == key) return kv.Length > 1 ? global::System.Uri.UnescapeDataString(kv[1]) : "";
            }
            return null;
        }
        public Builder BuildUpon() => new Builder(ToString());
        public int DescribeContents() => 0;
        public void WriteToParcel(Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags) => dest.WriteString(ToString());
        public override bool Equals(object obj) => obj is Uri u && u.ToString() == ToString();
        public override int GetHashCode() => ToString().GetHashCode();

        public sealed class Builder : Java.Lang.Object
        {
            string s;
            public Builder() { s = ""; }
            internal Builder(string s) { this.s = s; }
            public Builder Scheme(string scheme) { s = scheme + "://" + s; return this; }
            public Builder Authority(string a) { s += a; return this; }
            public Builder AppendPath(string p) { s = s.TrimEnd('/') + "/" + global::System.Uri.EscapeDataString(p); return this; }
            public Builder AppendQueryParameter(string k, string v) { s += (s.Contains('?') ? "&" : "?") + global::System.Uri.EscapeDataString(k) + "=" + global::System.Uri.EscapeDataString(v ?? ""); return this; }
            public Uri Build() => Parse(s);
        }

        sealed class StringUri : Uri
        {
            readonly string text;
            public StringUri(string text) { this.text = text ?? ""; }
            string Part(Func<global::System.Uri, string> f, string fallback) => global::System.Uri.TryCreate(text, UriKind.Absolute, out var u) && text.Contains("://") ? f(u) : fallback;
            int colon => text.IndexOf(':');
            public override string Scheme => colon > 0 ? text.Substring(0, colon) : null;
            public override string SchemeSpecificPart => colon >= 0 ? text.Substring(colon + 1) : text;
            public override string Path => Part(u => global::System.Uri.UnescapeDataString(u.AbsolutePath), text.Contains("://") ? null : (colon >= 0 ? null : text));
            public override string Authority => Part(u => u.Authority, null);
            public override string Host => Part(u => u.Host, null);
            /// <summary>
            /// The query stays percent-encoded here, unlike Android's Query, which decodes it.
            /// </summary>
            public override string Query => Part(u => u.Query.TrimStart('?'), null) is string q && q.Length > 0 ? q : null;
            public override string Fragment => text.Contains('#') ? text.Substring(text.IndexOf('#') + 1) : null;
            public override string ToString() => text;
        }
    }
}
