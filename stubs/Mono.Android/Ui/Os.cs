// Stand-in of Android.OS (Mono.Android): bundles, handlers posting to the host's queue, build info, power, vibration.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.OS
{
    public abstract partial class BaseBundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public bool ContainsKey(string key) => Map.ContainsKey(key);
        public Java.Lang.Object Get(string key) => Map.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v == null ? null : new BoxedValue(v)) : null;
        internal T GetValue<T>(string key, T def) => Map.TryGetValue(key, out var v) && v is T t ? t : def;
        public bool GetBoolean(string key, bool defaultValue = false) => GetValue(key, defaultValue);
        public int GetInt(string key, int defaultValue = 0) => GetValue(key, defaultValue);
        public long GetLong(string key, long defaultValue = 0) => GetValue(key, defaultValue);
        public double GetDouble(string key, double defaultValue = 0) => GetValue(key, defaultValue);
        public string GetString(string key) => GetValue<string>(key, null);
        public string GetString(string key, string defaultValue) => GetValue(key, defaultValue);
        public string[] GetStringArray(string key) => GetValue<string[]>(key, null);
        public void PutBoolean(string key, bool value) => Map[key] = value;
        public void PutInt(string key, int value) => Map[key] = value;
        public void PutLong(string key, long value) => Map[key] = value;
        public void PutDouble(string key, double value) => Map[key] = value;
        public void PutString(string key, string value) => Map[key] = value;
        public void PutStringArray(string key, string[] value) => Map[key] = value;
        public void Remove(string key) => Map.Remove(key);
        public int Size() => Map.Count;
        public bool IsEmpty => Map.Count == 0;
        public ICollection<string> KeySet() => Map.Keys.ToList();
    }

    internal sealed class BoxedValue : Java.Lang.Object
    {
        internal readonly object Value;
        internal BoxedValue(object v) { Value = v; }
        public override string ToString() => Value?.ToString();
    }

    public sealed partial class Bundle : BaseBundle, IParcelable
    {
        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) foreach (var kv in b.Map) Map[kv.Key] = kv.Value; }
        public void PutStringArrayList(string key, IList<string> value) => Map[key] = value;
        public IList<string> GetStringArrayList(string key) => GetValue<IList<string>>(key, null);
        public void PutParcelable(string key, IParcelable value) => Map[key] = value;
        public Java.Lang.Object GetParcelable(string key) => GetValue<object>(key, null) as Java.Lang.Object;
        public void PutBundle(string key, Bundle value) => Map[key] = value;
        public Bundle GetBundle(string key) => GetValue<Bundle>(key, null);
        public void PutSerializable(string key, object value) => Map[key] = value;
        public void PutAll(Bundle b) { if (b != null) foreach (var kv in b.Map) Map[kv.Key] = kv.Value; }
        public int DescribeContents() => 0;
        /// <summary>
        /// Writes nothing in this stub, unlike Android, where a bundle writes its entries to the
        /// parcel so they can be read back.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { }
    }

    public interface IParcelable
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }
    public interface IParcelableCreator
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }
    [Flags] public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    /// <summary>A parcel: a plain list of written values, read back in order.</summary>
    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<object> values = new List<object>();
        int read;
        public static Parcel Obtain() => new Parcel();
        public void WriteInt(int v) => values.Add(v);
        public int ReadInt() => (int)values[read++];
        public void WriteByteArray(byte[] v) => values.Add(v);
        public byte[] ReadByteArray() => (byte[])values[read++];
        public void ReadByteArray(byte[] into) { var b = (byte[])values[read++]; Array.Copy(b, into, Math.Min(b.Length, into.Length)); }
        public void WriteString(string v) => values.Add(v);
        public string ReadString() => (string)values[read++];
        /// <summary>
        /// Positions count written values here, while Android counts bytes, so only 0 rewinds to
        /// the same place in both.
        /// </summary>
        public void SetDataPosition(int pos) => read = pos;
        public void Recycle() { }
    }

    public sealed class ParcelUuid : Java.Lang.Object
    {
        public ParcelUuid(Java.Util.UUID uuid) { Uuid = uuid; }
        public Java.Util.UUID Uuid { get; }
        public override string ToString() => Uuid?.ToString();
    }

    public interface IBinder { }
    public class Binder : Java.Lang.Object, IBinder
    {
        /// <summary>
        /// Always 10000 in this stub; Android gives the uid of the process whose call is being
        /// handled.
        /// </summary>
        public static int CallingUid => 10000;
    }

    public enum BuildVersionCodes { Base = 1, Kitkat = 19, Lollipop = 21, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34 }

    public static class Build
    {
        public static string Manufacturer { get; set; } = "GarvaRelHost";
        public static string Model { get; set; } = "HostDevice";
        public static string Brand { get; set; } = "GarvaRelHost";
        public static string Device { get; set; } = "host";
        public static string Product { get; set; } = "host";
        public static string Tags { get; set; } = "release-keys";
        public static string Fingerprint { get; set; } = "garvarel/host/host:14/host/1:user/release-keys";
        public static string Hardware { get; set; } = "host";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.UpsideDownCake;
            public static string Release { get; set; } = "14";
            public static string Sdk => ((int)SdkInt).ToString();
        }
    }

    public static class Environment
    {
        public static string DirectoryDcim = "DCIM";
        public static string DirectoryPictures = "Pictures";
        public static string DirectoryDownloads = "Download";
        public static string ExternalStorageState => "mounted";
        public static string MediaMounted = "mounted";
        /// <summary>
        /// The host's data folder here, not Android's shared external storage root.
        /// </summary>
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Android.App.AndroidHost.DataDir);
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(Android.App.AndroidHost.DataDir, type));
    }

    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        /// <summary>
        /// Every thread gets the main looper here; Android gives null on a thread that has not
        /// prepared one.
        /// </summary>
        public static Looper MyLooper() => MainLooper;
        public static void Prepare() { }
    }

    public class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public int Arg1 { get; set; }
        public int Arg2 { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Handler Target { get; set; }
        public Bundle Data { get; set; } = new Bundle();
        public static Message Obtain() => new Message();
        public static Message Obtain(Handler h, int what) => new Message { Target = h, What = what };
    }

    /// <summary>Posts work to the host's queue (<see cref="Android.App.AndroidHost.Drain"/> runs it).</summary>
    public class Handler : Java.Lang.Object
    {
        public interface ICallback { bool HandleMessage(Message msg); }
        readonly ICallback callback;
        readonly Action<Message> handle;
        public Handler() { }
        /// <summary>
        /// The looper is ignored, so posts from every handler go to the one host queue.
        /// </summary>
        public Handler(Looper looper) { }
        public Handler(Looper looper, ICallback callback) { this.callback = callback; }
        public Handler(ICallback callback) { this.callback = callback; }
        public Handler(Action<Message> handler) { handle = handler; }
        public Handler(Looper looper, Action<Message> handler) { handle = handler; }
        public Looper Looper => Looper.MainLooper;
        public bool Post(Action action) { Android.App.AndroidHost.Post(this, action, 0); return true; }
        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);
        public bool PostDelayed(Action action, long delayMillis) { Android.App.AndroidHost.Post(this, action, delayMillis); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) => PostDelayed(r.Run, delayMillis);
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => Android.App.AndroidHost.RemovePosted(this);
        /// <summary>
        /// The runnable is not passed on, unlike Android, which removes only the posts of that
        /// runnable.
        /// </summary>
        public void RemoveCallbacks(Java.Lang.IRunnable r) => Android.App.AndroidHost.RemovePosted(this);
        public bool SendMessage(Message msg) { msg.Target = this; return Post(() => DispatchMessage(msg)); }
        public bool SendEmptyMessage(int what) => SendMessage(new Message { What = what });
        public bool SendMessageDelayed(Message msg, long delay) { msg.Target = this; return PostDelayed(() => DispatchMessage(msg), delay); }
        public Message ObtainMessage(int what) => new Message { What = what, Target = this };
        public virtual void DispatchMessage(Message msg)
        {
            if (callback != null && callback.HandleMessage(msg)) return;
            if (handle != null) { handle(msg); return; }
            HandleMessage(msg);
        }
        public virtual void HandleMessage(Message msg) { }
    }

    public sealed class LocaleList : Java.Lang.Object
    {
        public static LocaleList AdjustedDefault => new LocaleList();
        public static LocaleList Default => new LocaleList();
        public int Size() => 1;
        public Java.Util.Locale Get(int index) => Java.Util.Locale.Default;
        /// <summary>The locale of this list that best matches the supported ones, else the list's first: the list holds the device's locale alone.</summary>
        public Java.Util.Locale GetFirstMatch(string[] supportedLocales) => Java.Util.Locale.Default;
    }

    [Flags] public enum WakeLockFlags { Partial = 1, ScreenDim = 6, ScreenBright = 10, Full = 26, AcquireCausesWakeup = 0x10000000, OnAfterRelease = 0x20000000 }

    public sealed class PowerManager : Java.Lang.Object
    {
        public bool IsInteractive => true;
        public bool IsScreenOn => true;
        public bool IsIgnoringBatteryOptimizations(string packageName) => true;
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock { Tag = tag };
        public sealed class WakeLock : Java.Lang.Object
        {
            public string Tag { get; internal set; }
            public bool IsHeld { get; private set; }
            public void Acquire() => IsHeld = true;
            /// <summary>
            /// The timeout is ignored: Android releases the lock when it runs out, but here it
            /// stays held until Release.
            /// </summary>
            public void Acquire(long timeout) => IsHeld = true;
            public void Release() => IsHeld = false;
        }
    }

    public static class SystemClock
    {
        static readonly System.Diagnostics.Stopwatch since = System.Diagnostics.Stopwatch.StartNew();
        /// <summary>
        /// Counts from when this class is first used, not from boot as on Android; UptimeMillis
        /// gives the same value, while Android leaves deep sleep out of it.
        /// </summary>
        public static long ElapsedRealtime() => (long)since.Elapsed.TotalMilliseconds;
        public static long UptimeMillis() => (long)since.Elapsed.TotalMilliseconds;
        public static void Sleep(long ms) => System.Threading.Thread.Sleep((int)ms);
    }

    public class VibrationEffect : Java.Lang.Object
    {
        public const int DefaultAmplitude = -1;
        public long Duration { get; private set; }
        /// <summary>
        /// The amplitude is ignored and nothing is checked; Android throws IllegalArgumentException
        /// for a duration of 0 or less, or for an amplitude outside 1 to 255 that is not
        /// DefaultAmplitude.
        /// </summary>
        public static VibrationEffect CreateOneShot(long milliseconds, int amplitude) => new VibrationEffect { Duration = milliseconds };
    }

    /// <summary>Records the vibrations asked for.</summary>
    public class Vibrator : Java.Lang.Object
    {
        public List<long> Vibrations { get; } = new List<long>();
        public bool HasVibrator => true;
        public void Vibrate(VibrationEffect effect) => Vibrations.Add(effect?.Duration ?? 0);
        public void Vibrate(long milliseconds) => Vibrations.Add(milliseconds);
        public void Vibrate(long[] pattern, int repeat) => Vibrations.Add(pattern?.Sum() ?? 0);
        public void Cancel() { }
    }

    public class VibratorManager : Java.Lang.Object
    {
        public Vibrator DefaultVibrator { get; } = new Vibrator();
    }
}
