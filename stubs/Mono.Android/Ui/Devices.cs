// Stand-in of the device's hardware (Mono.Android): Bluetooth LE, location, camera and media. Nothing is in reach unless a test puts it there (AndroidHost.Bluetooth, AndroidHost.Gps, AndroidHost.Camera).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth.LE;
using Android.Content;
using Android.OS;
using Java.Util;

namespace Android.App
{
    public static partial class AndroidHost
    {
        public static HostBluetooth Bluetooth { get; } = new HostBluetooth();
        public static HostGps Gps { get; } = new HostGps();
        public static HostCamera Camera { get; } = new HostCamera();
    }

    /// <summary>The radio: whether Bluetooth is on and which BLE devices are in reach.</summary>
    public sealed class HostBluetooth
    {
        internal readonly List<Android.Bluetooth.HostBleDevice> InReach = new List<Android.Bluetooth.HostBleDevice>();
        internal readonly List<(ScanCallback cb, IList<ScanFilter> filters)> Scans = new List<(ScanCallback, IList<ScanFilter>)>();
        internal readonly List<Android.Bluetooth.BluetoothGatt> Gatts = new List<Android.Bluetooth.BluetoothGatt>();
        public bool Enabled { get; set; }
        public bool HasAdapter { get; set; } = true;
        public string AdapterName { get; set; } = "Host device";
        /// <summary>Puts a device in reach: scans running now see it, and connections waiting for it complete.</summary>
        public void Offer(Android.Bluetooth.HostBleDevice device)
        {
            lock (InReach) if (!InReach.Contains(device)) InReach.Add(device);
            foreach (var s in Scans.ToList()) Android.Bluetooth.LE.BluetoothLeScanner.Report(s.cb, s.filters, device);
            foreach (var g in Gatts.ToList()) g.TryAutoConnect(device);
        }
        /// <summary>Takes a device out of reach: connections to it drop.</summary>
        public void Withdraw(Android.Bluetooth.HostBleDevice device)
        {
            lock (InReach) InReach.Remove(device);
            foreach (var g in Gatts.ToList()) if (g.Device.Address == device.Address) g.Dropped();
        }
        internal void Reset() { lock (InReach) InReach.Clear(); Scans.Clear(); Gatts.Clear(); Enabled = false; }
        internal Android.Bluetooth.HostBleDevice Find(string address) { lock (InReach) return InReach.FirstOrDefault(d => string.Equals(d.Address, address, StringComparison.OrdinalIgnoreCase)); }
        /// <summary>Turns the radio on or off and tells the app (ACTION_STATE_CHANGED).</summary>
        public void SetEnabled(bool on)
        {
            Enabled = on;
            var i = new Intent(Android.Bluetooth.BluetoothAdapter.ActionStateChanged).PutExtra(Android.Bluetooth.BluetoothAdapter.ExtraState, (int)(on ? Android.Bluetooth.State.On : Android.Bluetooth.State.Off));
            AndroidHost.Broadcasts.Send(Application.Context, i);
        }
    }

    /// <summary>The positioning hardware: off with no fix until a test sets one.</summary>
    public sealed class HostGps
    {
        public bool Enabled { get; set; }
        public Android.Locations.Location Fix { get; private set; }
        public event Action<Android.Locations.Location> FixChanged;
        internal void Reset() { Enabled = false; Fix = null; }
        /// <summary>Turns positioning on and reports a fix to whoever listens.</summary>
        public void SetFix(double latitude, double longitude, float accuracy = 5, double altitude = 0)
        {
            Enabled = true;
            Fix = new Android.Locations.Location("gps") { Latitude = latitude, Longitude = longitude, Accuracy = accuracy, Altitude = altitude, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            FixChanged?.Invoke(Fix);
        }
        /// <summary>Addresses the geocoder answers for a position (none: no geocoding service in reach).</summary>
        public Func<double, double, IList<Android.Locations.Address>> Geocode { get; set; } = (lat, lon) => new List<Android.Locations.Address>();
    }

    /// <summary>The cameras: none unless a test says how many, and the video bytes a recording produces.</summary>
    public sealed class HostCamera
    {
        public int Count { get; set; }
        /// <summary>The bytes a MediaRecorder writes to its output file when it stops.</summary>
        public byte[] Recording { get; set; }
    }
}

namespace Android.Bluetooth
{
    public enum State { Off = 10, TurningOn = 11, On = 12, TurningOff = 13 }
    public enum ProfileState { Disconnected = 0, Connecting = 1, Connected = 2, Disconnecting = 3 }
    public enum ProfileType { Headset = 1, A2dp = 2, Health = 3, Gatt = 7, GattServer = 8 }
    public enum BluetoothTransports { Auto = 0, Bredr = 1, Le = 2 }
    public enum GattStatus { Success = 0, ReadNotPermitted = 2, WriteNotPermitted = 3, InsufficientAuthentication = 5, RequestNotSupported = 6, Failure = 257 }
    public enum GattFormat { Uint8 = 17, Uint16 = 18, Uint32 = 20, Sint8 = 33, Sint16 = 34, Sint32 = 36 }
    [Flags] public enum GattProperty { Read = 2, WriteNoResponse = 4, Write = 8, Notify = 16, Indicate = 32 }
    [Flags] public enum GattPermission { Read = 1, Write = 16 }
    public enum GattWriteType { NoResponse = 1, Default = 2, Signed = 4 }

    /// <summary>A BLE device a test puts in reach: its name, address, signal, advertised services and GATT values.</summary>
    public sealed class HostBleDevice
    {
        public HostBleDevice(string address, string name) { Address = address; Name = name; }
        public string Address { get; }
        public string Name { get; set; }
        public int Rssi { get; set; } = -60;
        public List<string> AdvertisedServices { get; } = new List<string>();
        /// <summary>Service UUID → characteristic UUID → value.</summary>
        public Dictionary<string, Dictionary<string, byte[]>> Services { get; } = new Dictionary<string, Dictionary<string, byte[]>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Values the app wrote: (characteristic UUID, value), in order.</summary>
        public List<(string characteristic, byte[] value)> Writes { get; } = new List<(string, byte[])>();
        /// <summary>Answers a write (return false to refuse it); default: stores the value.</summary>
        public Func<string, byte[], bool> OnWrite { get; set; }
        public HostBleDevice WithCharacteristic(string service, string characteristic, byte[] value)
        {
            if (!Services.TryGetValue(service, out var chars)) Services[service] = chars = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            chars[characteristic] = value;
            return this;
        }
        internal byte[] Read(string characteristic) => Services.Values.Select(c => c.TryGetValue(characteristic, out var v) ? v : null).FirstOrDefault(v => v != null);
        internal bool Write(string characteristic, byte[] value)
        {
            Writes.Add((characteristic, value));
            if (OnWrite != null && !OnWrite(characteristic, value)) return false;
            foreach (var c in Services.Values) if (c.ContainsKey(characteristic)) c[characteristic] = value;
            return true;
        }
        /// <summary>The device sends a notification: connected apps that enabled it get OnCharacteristicChanged.</summary>
        public void Notify(string characteristic, byte[] value)
        {
            foreach (var c in Services.Values) if (c.ContainsKey(characteristic)) c[characteristic] = value;
            foreach (var g in AndroidHost.Bluetooth.Gatts.ToList()) if (g.Device.Address == Address) g.Notified(characteristic, value);
        }
    }

    public sealed class BluetoothManager : Java.Lang.Object
    {
        public BluetoothAdapter Adapter => AndroidHost.Bluetooth.HasAdapter ? BluetoothAdapter.DefaultAdapter : null;
        /// <summary>
        /// The profile is ignored here, unlike Android, which accepts only Gatt or GattServer and
        /// throws for any other profile.
        /// </summary>
        public ProfileState GetConnectionState(BluetoothDevice device, ProfileType profile)
            => AndroidHost.Bluetooth.Gatts.Any(g => g.Device.Address == device.Address && g.IsConnected) ? ProfileState.Connected : ProfileState.Disconnected;
        public IList<BluetoothDevice> GetConnectedDevices(ProfileType profile) => AndroidHost.Bluetooth.Gatts.Where(g => g.IsConnected).Select(g => g.Device).ToList();
    }

    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";
        public const string ExtraState = "android.bluetooth.adapter.extra.STATE";
        public const string ExtraPreviousState = "android.bluetooth.adapter.extra.PREVIOUS_STATE";
        static readonly BluetoothAdapter adapter = new BluetoothAdapter();
        public static BluetoothAdapter DefaultAdapter => AndroidHost.Bluetooth.HasAdapter ? adapter : null;
        public bool IsEnabled => AndroidHost.Bluetooth.Enabled;
        public State State => IsEnabled ? State.On : State.Off;
        public string Name => AndroidHost.Bluetooth.AdapterName;
        public string Address => "02:00:00:00:00:00";
        public BluetoothLeScanner BluetoothLeScanner => IsEnabled ? BluetoothLeScanner.Instance : null;
        public BluetoothDevice GetRemoteDevice(string address)
        {
            if (!CheckBluetoothAddress(address)) throw new Java.Lang.IllegalArgumentException(address + " is not a valid Bluetooth address");
            // The address is uppercased, so a lowercase address gives a device, unlike Android,
            // where such an address fails the check and throws.
            return new BluetoothDevice(address.ToUpperInvariant());
        }
        /// <summary>
        /// Lowercase hex digits pass here, unlike Android, which only accepts uppercase letters.
        /// </summary>
        public static bool CheckBluetoothAddress(string address) => address != null && System.Text.RegularExpressions.Regex.IsMatch(address, "^([0-9A-Fa-f]{2}:){5}[0-9A-Fa-f]{2}$");
        /// <summary>
        /// Always Disconnected in this stub.
        /// </summary>
        public ProfileState GetProfileConnectionState(ProfileType profile) => ProfileState.Disconnected;
        /// <summary>
        /// The state goes straight to On in one broadcast, with no TurningOn step and no
        /// previous-state extra, unlike Android's asynchronous sequence.
        /// </summary>
        public bool Enable() { AndroidHost.Bluetooth.SetEnabled(true); return true; }
        public bool Disable() { AndroidHost.Bluetooth.SetEnabled(false); return true; }
        /// <summary>
        /// Always empty in this stub.
        /// </summary>
        public ICollection<BluetoothDevice> BondedDevices => new List<BluetoothDevice>();
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string address) { Address = address; }
        public string Address { get; }
        public string Name => AndroidHost.Bluetooth.Find(Address)?.Name;
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback) => ConnectGatt(context, autoConnect, callback, BluetoothTransports.Auto);
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport)
        {
            // The context and the transport are ignored.
            var g = new BluetoothGatt(this, callback, autoConnect);
            AndroidHost.Bluetooth.Gatts.Add(g);
            g.Connect();
            return g;
        }
        public override bool Equals(object obj) => obj is BluetoothDevice d && d.Address == Address;
        public override int GetHashCode() => Address.GetHashCode();
        public override string ToString() => Address;
    }

    /// <summary>A GATT connection to a device in reach; every answer reaches the callback through the host's queue.</summary>
    public sealed class BluetoothGatt : Java.Lang.Object
    {
        readonly BluetoothGattCallback callback;
        readonly bool autoConnect;
        readonly HashSet<string> notifying = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        List<BluetoothGattService> services = new List<BluetoothGattService>();
        bool closed, wantConnection;
        internal BluetoothGatt(BluetoothDevice device, BluetoothGattCallback callback, bool autoConnect) { Device = device; this.callback = callback; this.autoConnect = autoConnect; }
        public BluetoothDevice Device { get; }
        internal bool IsConnected { get; private set; }
        public IList<BluetoothGattService> Services => services;
        HostBleDevice Remote => AndroidHost.Bluetooth.Enabled ? AndroidHost.Bluetooth.Find(Device.Address) : null;
        void Post(Action a) => AndroidHost.Post(null, () => { if (!closed) a(); }, 0);

        public bool Connect()
        {
            if (closed) return false;
            wantConnection = true;
            if (Remote != null) { IsConnected = true; Post(() => callback?.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Connected)); }
            else if (!autoConnect) { wantConnection = false; Post(() => callback?.OnConnectionStateChange(this, (GattStatus)133, ProfileState.Disconnected)); }
            return true;
        }
        internal void TryAutoConnect(HostBleDevice d)
        {
            if (!closed && wantConnection && !IsConnected && d.Address.Equals(Device.Address, StringComparison.OrdinalIgnoreCase)) Connect();
        }
        internal void Dropped()
        {
            if (!IsConnected) return;
            IsConnected = false;
            Post(() => callback?.OnConnectionStateChange(this, (GattStatus)8, ProfileState.Disconnected));
        }
        public void Disconnect()
        {
            wantConnection = false;
            if (!IsConnected) return;
            IsConnected = false;
            Post(() => callback?.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Disconnected));
        }
        public void Close() { closed = true; IsConnected = false; AndroidHost.Bluetooth.Gatts.Remove(this); }
        public bool DiscoverServices()
        {
            var r = Remote;
            if (!IsConnected || r == null) return false;
            services = r.Services.Select(s => new BluetoothGattService(UUID.FromString(s.Key), s.Value.Keys)).ToList();
            Post(() => callback?.OnServicesDiscovered(this, GattStatus.Success));
            return true;
        }
        public BluetoothGattService GetService(UUID uuid) => services.FirstOrDefault(s => s.Uuid.Equals(uuid));
        public bool ReadCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            var r = Remote;
            if (!IsConnected || r == null) return false;
            var v = r.Read(characteristic.Uuid.ToString());
            Post(() =>
            {
                if (v == null) { callback?.OnCharacteristicRead(this, characteristic, GattStatus.ReadNotPermitted); return; }
                characteristic.SetValue(v);
                callback?.OnCharacteristicRead(this, characteristic, GattStatus.Success);
            });
            return true;
        }
        public bool WriteCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            var r = Remote;
            if (!IsConnected || r == null) return false;
            bool ok = r.Write(characteristic.Uuid.ToString(), characteristic.GetValue());
            Post(() => callback?.OnCharacteristicWrite(this, characteristic, ok ? GattStatus.Success : GattStatus.WriteNotPermitted));
            return true;
        }
        public bool WriteDescriptor(BluetoothGattDescriptor descriptor)
        {
            if (!IsConnected || Remote == null) return false;
            // Always reports success and changes nothing: whether notifications arrive depends
            // only on SetCharacteristicNotification, unlike Android, where the remote device must
            // also get the client configuration descriptor written.
            Post(() => callback?.OnDescriptorWrite(this, descriptor, GattStatus.Success));
            return true;
        }
        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            if (!IsConnected) return false;
            if (enable) notifying.Add(characteristic.Uuid.ToString()); else notifying.Remove(characteristic.Uuid.ToString());
            return true;
        }
        internal void Notified(string characteristic, byte[] value)
        {
            if (!IsConnected || !notifying.Contains(characteristic)) return;
            var c = services.SelectMany(s => s.Characteristics).FirstOrDefault(x => x.Uuid.ToString().Equals(characteristic, StringComparison.OrdinalIgnoreCase));
            if (c == null) return;
            Post(() => { c.SetValue(value); callback?.OnCharacteristicChanged(this, c); });
        }
        public bool ReadRemoteRssi()
        {
            var r = Remote;
            if (!IsConnected || r == null) return false;
            Post(() => callback?.OnReadRemoteRssi(this, r.Rssi, GattStatus.Success));
            return true;
        }
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        protected BluetoothGattCallback() { }
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState) { }
        public virtual void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status) { }
        public virtual void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) { }
        public virtual void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) { }
        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) { }
        public virtual void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, GattStatus status) { }
        public virtual void OnReadRemoteRssi(BluetoothGatt gatt, int rssi, GattStatus status) { }
    }

    public sealed class BluetoothGattService : Java.Lang.Object
    {
        internal BluetoothGattService(UUID uuid, IEnumerable<string> characteristics)
        {
            Uuid = uuid;
            // Every characteristic gets Read, Write and Notify properties whatever the device
            // defines, unlike Android, which reports the properties the device declares.
            Characteristics = characteristics.Select(c => new BluetoothGattCharacteristic(UUID.FromString(c), GattProperty.Read | GattProperty.Write | GattProperty.Notify, GattPermission.Read | GattPermission.Write) { Service = this }).ToList();
        }
        public UUID Uuid { get; }
        public IList<BluetoothGattCharacteristic> Characteristics { get; }
        public BluetoothGattCharacteristic GetCharacteristic(UUID uuid) => Characteristics.FirstOrDefault(c => c.Uuid.Equals(uuid));
    }

    public class BluetoothGattCharacteristic : Java.Lang.Object
    {
        byte[] value;
        readonly Dictionary<UUID, BluetoothGattDescriptor> descriptors = new Dictionary<UUID, BluetoothGattDescriptor>();
        /// <summary>
        /// The permissions are ignored.
        /// </summary>
        public BluetoothGattCharacteristic(UUID uuid, GattProperty properties, GattPermission permissions) { Uuid = uuid; Properties = properties; }
        public UUID Uuid { get; }
        public GattProperty Properties { get; }
        public BluetoothGattService Service { get; internal set; }
        public GattWriteType WriteType { get; set; } = GattWriteType.Default;
        public byte[] GetValue() => value;
        public bool SetValue(byte[] v) { value = v; return true; }
        public bool SetValue(string v) { value = System.Text.Encoding.UTF8.GetBytes(v); return true; }
        public bool SetValue(int v, GattFormat format, int offset)
        {
            int size = (int)format & 0xF;
            // A value that is missing or too short is grown to fit, unlike Android, which returns
            // false when the value is too short.
            if (value == null || value.Length < offset + size) Array.Resize(ref value, offset + size);
            for (int i = 0; i < size; i++) value[offset + i] = (byte)(v >> (8 * i));
            return true;
        }
        /// <summary>The little-endian integer of that format at <paramref name="offset"/>, or null past the value's end.</summary>
        public int? GetIntValue(GattFormat format, int offset)
        {
            int size = (int)format & 0xF;
            if (value == null || offset + size > value.Length) return null;
            int r = 0;
            for (int i = 0; i < size; i++) r |= value[offset + i] << (8 * i);
            bool signed = ((int)format & 0x20) != 0;
            if (signed && size < 4 && (r & (1 << (size * 8 - 1))) != 0) r -= 1 << (size * 8);
            return r;
        }
        public string GetStringValue(int offset) => value == null || offset > value.Length ? null : System.Text.Encoding.UTF8.GetString(value, offset, value.Length - offset);
        public BluetoothGattDescriptor GetDescriptor(UUID uuid)
        {
            // A client configuration descriptor is made on first request for any notify or
            // indicate characteristic, unlike Android, which returns only descriptors found during
            // discovery.
            if (!descriptors.TryGetValue(uuid, out var d) && uuid.ToString().StartsWith("00002902", StringComparison.OrdinalIgnoreCase) && (Properties & (GattProperty.Notify | GattProperty.Indicate)) != 0)
                descriptors[uuid] = d = new BluetoothGattDescriptor(uuid, GattDescriptorPermission.Read | GattDescriptorPermission.Write) { Characteristic = this };
            return d;
        }
        public IList<BluetoothGattDescriptor> Descriptors => descriptors.Values.ToList();
    }

    [Flags] public enum GattDescriptorPermission { Read = 1, Write = 16 }
    public class BluetoothGattDescriptor : Java.Lang.Object
    {
        public static IList<byte> EnableNotificationValue => new byte[] { 1, 0 };
        public static IList<byte> EnableIndicationValue => new byte[] { 2, 0 };
        public static IList<byte> DisableNotificationValue => new byte[] { 0, 0 };
        byte[] value;
        public BluetoothGattDescriptor(UUID uuid, GattDescriptorPermission permissions) { Uuid = uuid; }
        public UUID Uuid { get; }
        public BluetoothGattCharacteristic Characteristic { get; internal set; }
        public byte[] GetValue() => value;
        public bool SetValue(byte[] v) { value = v; return true; }
    }
}

namespace Android.Bluetooth.LE
{
    public enum ScanCallbackType { AllMatches = 1, FirstMatch = 2, MatchLost = 4 }
    public enum ScanFailure { AlreadyStarted = 1, ApplicationRegistrationFailed = 2, InternalError = 3, FeatureUnsupported = 4 }
    public enum ScanMode { Opportunistic = -1, LowPower = 0, Balanced = 1, LowLatency = 2 }

    /// <summary>Reports the devices in reach that match the filters (now, and as they come in reach) to running scans.</summary>
    public sealed class BluetoothLeScanner : Java.Lang.Object
    {
        internal static readonly BluetoothLeScanner Instance = new BluetoothLeScanner();
        public void StartScan(ScanCallback callback) => StartScan(null, null, callback);
        public void StartScan(IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
        {
            var scans = AndroidHost.Bluetooth.Scans;
            if (scans.Any(s => s.cb == callback)) { AndroidHost.Post(null, () => callback.OnScanFailed(ScanFailure.AlreadyStarted), 0); return; }
            scans.Add((callback, filters));
            List<Android.Bluetooth.HostBleDevice> now;
            lock (AndroidHost.Bluetooth.InReach) now = AndroidHost.Bluetooth.InReach.ToList();
            foreach (var d in now) Report(callback, filters, d);
        }
        public void StopScan(ScanCallback callback) => AndroidHost.Bluetooth.Scans.RemoveAll(s => s.cb == callback);
        internal static void Report(ScanCallback cb, IList<ScanFilter> filters, Android.Bluetooth.HostBleDevice d)
        {
            if (filters != null && filters.Count > 0 && !filters.Any(f => f.Matches(d))) return;
            var result = new ScanResult(new Android.Bluetooth.BluetoothDevice(d.Address.ToUpperInvariant()), d.Rssi);
            // The scan settings are ignored, and each result comes with AllMatches, once per
            // StartScan and once per Offer, not for every advertisement.
            AndroidHost.Post(null, () => { if (AndroidHost.Bluetooth.Scans.Any(s => s.cb == cb)) cb.OnScanResult(ScanCallbackType.AllMatches, result); }, 0);
        }
    }

    public abstract class ScanCallback : Java.Lang.Object
    {
        protected ScanCallback() { }
        public virtual void OnScanResult(ScanCallbackType callbackType, ScanResult result) { }
        public virtual void OnBatchScanResults(IList<ScanResult> results) { }
        public virtual void OnScanFailed(ScanFailure errorCode) { }
    }

    public sealed class ScanResult : Java.Lang.Object
    {
        internal ScanResult(Android.Bluetooth.BluetoothDevice device, int rssi) { Device = device; Rssi = rssi; }
        public Android.Bluetooth.BluetoothDevice Device { get; }
        public int Rssi { get; }
    }

    public sealed class ScanFilter : Java.Lang.Object
    {
        ParcelUuid serviceUuid; string address, name;
        internal bool Matches(Android.Bluetooth.HostBleDevice d)
            => (serviceUuid == null || d.AdvertisedServices.Any(s => s.Equals(serviceUuid.Uuid.ToString(), StringComparison.OrdinalIgnoreCase)))
            && (address == null || d.Address.Equals(address, StringComparison.OrdinalIgnoreCase))
            && (name == null || d.Name == name);
        public sealed class Builder : Java.Lang.Object
        {
            readonly ScanFilter f = new ScanFilter();
            public Builder() { }
            public Builder SetServiceUuid(ParcelUuid serviceUuid) { f.serviceUuid = serviceUuid; return this; }
            public Builder SetDeviceAddress(string a) { f.address = a; return this; }
            public Builder SetDeviceName(string n) { f.name = n; return this; }
            public ScanFilter Build() => f;
        }
    }

    public sealed class ScanSettings : Java.Lang.Object
    {
        public ScanMode ScanMode { get; private set; }
        public sealed class Builder : Java.Lang.Object
        {
            readonly ScanSettings s = new ScanSettings();
            public Builder() { }
            public Builder SetScanMode(ScanMode scanMode) { s.ScanMode = scanMode; return this; }
            public ScanSettings Build() => s;
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public float Accuracy { get; set; }
        public float Speed { get; set; }
        public float Bearing { get; set; }
        public long Time { get; set; }
        /// <summary>
        /// Always true, even when no accuracy was set, unlike Android.
        /// </summary>
        public bool HasAccuracy => true;
        /// <summary>The great-circle distance in metres (results[0]) between two points.</summary>
        public static void DistanceBetween(double startLatitude, double startLongitude, double endLatitude, double endLongitude, float[] results)
        {
            const double R = 6371008.8;
            double p1 = startLatitude * Math.PI / 180, p2 = endLatitude * Math.PI / 180;
            double dp = p2 - p1, dl = (endLongitude - startLongitude) * Math.PI / 180;
            double a = Math.Sin(dp / 2) * Math.Sin(dp / 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
            results[0] = (float)(R * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
        public float DistanceTo(Location dest) { var r = new float[1]; DistanceBetween(Latitude, Longitude, dest.Latitude, dest.Longitude, r); return r[0]; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string ProvidersChangedAction = "android.location.PROVIDERS_CHANGED";
        /// <summary>
        /// The provider name is ignored: GPS and network answer alike.
        /// </summary>
        public bool IsProviderEnabled(string provider) => AndroidHost.Gps.Enabled;
        public bool IsLocationEnabled => AndroidHost.Gps.Enabled;
        /// <summary>
        /// The provider name is ignored.
        /// </summary>
        public Location GetLastKnownLocation(string provider) => AndroidHost.Gps.Fix;
    }

    public class Address : Java.Lang.Object
    {
        /// <summary>
        /// The locale is ignored.
        /// </summary>
        public Address(Java.Util.Locale locale) { }
        public string AdminArea { get; set; }
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string Locality { get; set; }
        public string PostalCode { get; set; }
        public string SubThoroughfare { get; set; }
        public string Thoroughfare { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public sealed class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context) { }
        public Geocoder(Context context, Java.Util.Locale locale) { }
        /// <summary>
        /// Always true in this stub.
        /// </summary>
        public static bool IsPresent => true;
        public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
            => Task.FromResult((IList<Address>)AndroidHost.Gps.Geocode(latitude, longitude).Take(maxResults).ToList());
        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults) => GetFromLocationAsync(latitude, longitude, maxResults).Result;
    }
}

namespace Android.Hardware
{
    public enum CameraFacing { Back = 0, Front = 1 }
    /// <summary>A camera of the device (there are <see cref="HostCamera.Count"/>); it shows no picture.</summary>
    public class Camera : Java.Lang.Object
    {
        Parameters parameters = new Parameters();
        Camera() { }
        public static int NumberOfCameras => AndroidHost.Camera.Count;
        public static Camera Open() => Open(0);
        public static Camera Open(int cameraId)
        {
            if (cameraId < 0 || cameraId >= NumberOfCameras) throw new Java.Lang.RuntimeException("Fail to connect to camera service");
            return new Camera();
        }
        /// <summary>
        /// Camera 0 faces back and any other id faces front; orientation is always 90.
        /// </summary>
        public static void GetCameraInfo(int cameraId, CameraInfo cameraInfo) { cameraInfo.Facing = cameraId == 0 ? CameraFacing.Back : CameraFacing.Front; cameraInfo.Orientation = 90; }
        public bool Previewing { get; private set; }
        public Parameters GetParameters() => parameters;
        public void SetParameters(Parameters p) => parameters = p;
        public void SetDisplayOrientation(int degrees) { }
        public void SetPreviewDisplay(Android.Views.ISurfaceHolder holder) { }
        public void StartPreview() => Previewing = true;
        public void StopPreview() => Previewing = false;
        public void CancelAutoFocus() { }
        public void Lock() { }
        public void Unlock() { }
        public void Reconnect() { }
        public void Release() => Previewing = false;
        public class CameraInfo : Java.Lang.Object { public CameraFacing Facing { get; set; } public int Orientation { get; set; } }
        public class Size : Java.Lang.Object { public Size(int w, int h) { Width = w; Height = h; } public int Width { get; } public int Height { get; } }
        public class Parameters : Java.Lang.Object
        {
            /// <summary>
            /// Zoom support, maximum zoom and the preview sizes and frame-rate ranges are fixed
            /// values, not read from a camera.
            /// </summary>
            public bool IsZoomSupported => true;
            public int MaxZoom => 10;
            public int Zoom { get; set; }
            public Size PreviewSize { get; private set; } = new Size(1280, 720);
            public IList<Size> SupportedPreviewSizes { get; } = new List<Size> { new Size(1920, 1080), new Size(1280, 720), new Size(640, 480), new Size(320, 240) };
            public IList<int[]> SupportedPreviewFpsRange { get; } = new List<int[]> { new[] { 15000, 30000 }, new[] { 30000, 30000 } };
            public void SetPreviewSize(int width, int height) => PreviewSize = new Size(width, height);
            /// <summary>
            /// Ignored in this stub.
            /// </summary>
            public void SetPreviewFpsRange(int min, int max) { }
            public void SetRecordingHint(bool hint) { }
            public string FocusMode { get; set; }
        }
    }
}

namespace Android.Media
{
    public enum AudioEncoder { Default = 0, AmrNb = 1, AmrWb = 2, Aac = 3 }
    public enum AudioSource { Default = 0, Mic = 1, Camcorder = 5 }
    public enum VideoSource { Default = 0, Camera = 1, Surface = 2 }
    public enum VideoEncoder { Default = 0, H263 = 1, H264 = 2, Mpeg4Sp = 3 }
    public enum OutputFormat { Default = 0, ThreeGpp = 1, Mpeg4 = 2 }
    public enum CamcorderQuality { Low = 0, High = 1, Q480p = 4, Q720p = 5 }
    public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }
    [Flags] public enum VolumeNotificationFlags { ShowUi = 1, AllowRingerModes = 2, PlaySound = 4, RemoveSoundAndVibrate = 8, Vibrate = 16 }
    public enum MediaError { Unknown = 1, ServerDied = 100, Io = -1004, Malformed = -1007, Unsupported = -1010, TimedOut = -110 }
    public enum MediaRecorderError { Unknown = 1, ServerDied = 100 }
    public enum MediaInfo { Unknown = 1 }
    public enum MetadataKey { Duration = 9, VideoWidth = 18, VideoHeight = 19, VideoRotation = 24, MimeType = 12 }
    public enum Option { PreviousSync = 0, NextSync = 1, ClosestSync = 2, Closest = 3 }

    public class AudioAttributes : Java.Lang.Object
    {
        /// <summary>
        /// The usage and content type are ignored; Build gives empty attributes.
        /// </summary>
        public class Builder : Java.Lang.Object { public Builder SetUsage(AudioUsageKind u) => this; public Builder SetContentType(AudioContentType t) => this; public AudioAttributes Build() => new AudioAttributes(); }
    }
    public enum AudioUsageKind { Unknown = 0, Media = 1, Alarm = 4, Notification = 5, NotificationRingtone = 6 }
    public enum AudioContentType { Unknown = 0, Speech = 1, Music = 2, Sonification = 4 }

    /// <summary>Stream volumes of the device.</summary>
    public class AudioManager : Java.Lang.Object
    {
        /// <summary>
        /// Shared by every AudioManager instance; unlisted streams answer 5, and every stream has
        /// the same maximum of 15, unlike Android, where the maximum depends on the stream.
        /// </summary>
        static readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int> { [Stream.Music] = 8, [Stream.Ring] = 5, [Stream.Alarm] = 6, [Stream.Notification] = 5 };
        public int GetStreamMaxVolume(Stream streamType) => 15;
        public int GetStreamVolume(Stream streamType) => volumes.TryGetValue(streamType, out var v) ? v : 5;
        /// <summary>
        /// The flags are ignored: no volume UI, sound or broadcast.
        /// </summary>
        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags) => volumes[streamType] = Math.Max(0, Math.Min(15, index));
        /// <summary>
        /// Always false in this stub.
        /// </summary>
        public bool IsMusicActive => false;
        public bool WiredHeadsetOn { get; set; }
    }

    public class CamcorderProfile : Java.Lang.Object
    {
        public int AudioBitRate { get; set; } = 12200;
        public int AudioChannels { get; set; } = 1;
        public AudioEncoder AudioCodec { get; set; } = AudioEncoder.AmrNb;
        public int AudioSampleRate { get; set; } = 8000;
        public int Duration { get; set; } = 30;
        public OutputFormat FileFormat { get; set; } = OutputFormat.ThreeGpp;
        public CamcorderQuality Quality { get; set; }
        public int VideoBitRate { get; set; } = 192000;
        public VideoEncoder VideoCodec { get; set; } = VideoEncoder.H264;
        public int VideoFrameHeight { get; set; } = 144;
        public int VideoFrameRate { get; set; } = 30;
        public int VideoFrameWidth { get; set; } = 176;
        /// <summary>
        /// Every quality gives the same fixed low-resolution values, unlike Android, which returns
        /// settings that match the quality; the camera id is ignored.
        /// </summary>
        public static CamcorderProfile Get(CamcorderQuality quality) => new CamcorderProfile { Quality = quality };
        public static CamcorderProfile Get(int cameraId, CamcorderQuality quality) => Get(quality);
    }

    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        readonly Dictionary<string, string> tags = new Dictionary<string, string>();
        /// <summary>
        /// No tags are read from the file, so GetAttribute gives null until SetAttribute is called,
        /// unlike Android, which reads the file's EXIF data.
        /// </summary>
        public ExifInterface(string filename) { if (!File.Exists(filename)) throw new Java.IO.FileNotFoundException(filename); }
        public string GetAttribute(string tag) => tags.TryGetValue(tag, out var v) ? v : null;
        public int GetAttributeInt(string tag, int defaultValue) => int.TryParse(GetAttribute(tag), out var i) ? i : defaultValue;
        public void SetAttribute(string tag, string value) => tags[tag] = value;
    }

    /// <summary>Reads an MP4/3GP file's duration and picture size from its boxes.</summary>
    public class MediaMetadataRetriever : Java.Lang.Object
    {
        string path;
        public void SetDataSource(string path) { if (!File.Exists(path)) throw new Java.Lang.IllegalArgumentException(path); this.path = path; }
        public void SetDataSource(Context context, Android.Net.Uri uri) => SetDataSource(AndroidHost.PathOf(uri));
        public string ExtractMetadata(MetadataKey keyCode)
        {
            var b = File.ReadAllBytes(path);
            switch (keyCode)
            {
                case MetadataKey.Duration:
                    int m = Box(b, "mvhd"); if (m < 0) return null;
                    bool v1 = b[m] == 1;
                    long ts = U32(b, m + (v1 ? 20 : 12)), du = v1 ? ((U32(b, m + 24) << 32) | U32(b, m + 28)) : U32(b, m + 16);
                    return ts == 0 ? null : (du * 1000 / ts).ToString();
                case MetadataKey.VideoWidth: case MetadataKey.VideoHeight:
                    var (w, h) = Size(b); return (keyCode == MetadataKey.VideoWidth ? w : h).ToString();
                // Keys other than duration, width and height, such as rotation and MIME type, give
                // null here, unlike Android.
                default: return null;
            }
        }
        static long U32(byte[] b, int i) => ((long)b[i] << 24) | ((long)b[i + 1] << 16) | ((long)b[i + 2] << 8) | b[i + 3];
        static int Box(byte[] b, string type)
        {
            var t = System.Text.Encoding.ASCII.GetBytes(type);
            for (int i = 4; i + 4 < b.Length; i++) if (b[i] == t[0] && b[i + 1] == t[1] && b[i + 2] == t[2] && b[i + 3] == t[3]) return i + 4;
            return -1;
        }
        static (int, int) Size(byte[] b)
        {
            int k = Box(b, "tkhd"); if (k < 0) return (0, 0);
            int off = k + (b[k] == 1 ? 88 : 76);
            return off + 8 <= b.Length ? ((int)(U32(b, off) >> 16), (int)(U32(b, off + 4) >> 16)) : (0, 0);
        }
        public Android.Graphics.Bitmap GetFrameAtTime(long timeUs) => GetFrameAtTime(timeUs, Option.ClosestSync);
        /// <summary>
        /// Returns a blank bitmap of the video's size instead of a decoded frame; the time and
        /// option are ignored.
        /// </summary>
        public Android.Graphics.Bitmap GetFrameAtTime(long timeUs, Option option)
        {
            var (w, h) = Size(File.ReadAllBytes(path));
            return Android.Graphics.Bitmap.CreateBitmap(Math.Max(1, w), Math.Max(1, h), Android.Graphics.Bitmap.Config.Argb8888);
        }
        public Android.Graphics.Bitmap GetFrameAtTime() => GetFrameAtTime(0);
        public void Release() { }
    }

    /// <summary>A media player that plays nothing: it knows its state; <see cref="FinishPlaying"/> raises Completion.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        IOnPreparedListener preparedListener; IOnErrorListener errorListener; IOnSeekCompleteListener seekListener; IOnCompletionListener completionListener;
        string source;
        public MediaPlayer() { }
        public event EventHandler Completion;
        public event EventHandler<ErrorEventArgs> Error;
        public event EventHandler Prepared;
        /// <summary>
        /// Fixed at 1 in this stub.
        /// </summary>
        public int AudioSessionId => 1;
        public int CurrentPosition { get; private set; }
        /// <summary>
        /// Not read from the source: it stays 1000 unless set.
        /// </summary>
        public int Duration { get; set; } = 1000;
        public bool IsPlaying { get; private set; }
        /// <summary>
        /// Stored only: FinishPlaying still completes when Looping is true, unlike Android, which
        /// restarts a looping player.
        /// </summary>
        public bool Looping { get; set; }
        public float Volume { get; private set; } = 1f;
        public void SetDataSource(string path) => source = path;
        public void SetDataSource(Context context, Android.Net.Uri uri) => source = uri?.ToString();
        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length) => source = "fd";
        public void SetAudioStreamType(Stream streamtype) { }
        public void SetAudioAttributes(AudioAttributes attributes) { }
        /// <summary>
        /// Only checks that a source was set; nothing is opened or read.
        /// </summary>
        public void Prepare() { if (source == null) throw new Java.Lang.IllegalStateException("no data source"); }
        public void PrepareAsync()
        {
            AndroidHost.Post(null, () =>
            {
                if (source == null) { RaiseError(MediaError.Unknown); return; }
                preparedListener?.OnPrepared(this); Prepared?.Invoke(this, EventArgs.Empty);
            }, 0);
        }
        void RaiseError(MediaError what)
        {
            // When no listener handles the error, the completion listener is not called, unlike
            // Android, which calls OnCompletion when OnError returns false or is missing.
            var handled = errorListener?.OnError(this, what, 0) ?? false;
            var e = new ErrorEventArgs(handled, this, what, 0);
            Error?.Invoke(this, e);
        }
        /// <summary>
        /// No state checks: Start, Pause and SeekTo work before Prepare and after Release, unlike
        /// Android's state machine.
        /// </summary>
        public void Start() => IsPlaying = true;
        public void Pause() => IsPlaying = false;
        public void Stop() { IsPlaying = false; CurrentPosition = 0; }
        public void Reset() { Stop(); source = null; }
        public void Release() { IsPlaying = false; }
        public void SeekTo(int msec) { CurrentPosition = msec; var l = seekListener; AndroidHost.Post(null, () => l?.OnSeekComplete(this), 0); }
        /// <summary>
        /// Only the left volume is kept.
        /// </summary>
        public void SetVolume(float leftVolume, float rightVolume) => Volume = leftVolume;
        public void SetOnPreparedListener(IOnPreparedListener l) => preparedListener = l;
        public void SetOnErrorListener(IOnErrorListener l) => errorListener = l;
        public void SetOnSeekCompleteListener(IOnSeekCompleteListener l) => seekListener = l;
        public void SetOnCompletionListener(IOnCompletionListener l) => completionListener = l;
        /// <summary>Plays to the end: raises Completion.</summary>
        public void FinishPlaying() => AndroidHost.Run(() => { IsPlaying = false; CurrentPosition = Duration; completionListener?.OnCompletion(this); Completion?.Invoke(this, EventArgs.Empty); });
        public interface IOnPreparedListener { void OnPrepared(MediaPlayer mp); }
        public interface IOnErrorListener { bool OnError(MediaPlayer mp, MediaError what, int extra); }
        public interface IOnSeekCompleteListener { void OnSeekComplete(MediaPlayer mp); }
        public interface IOnCompletionListener { void OnCompletion(MediaPlayer mp); }
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(bool handled, MediaPlayer mp, MediaError what, int extra) { Handled = handled; Mp = mp; What = what; Extra = extra; }
            public bool Handled { get; set; } public MediaPlayer Mp { get; } public MediaError What { get; } public int Extra { get; }
        }
    }

    /// <summary>Records video from the camera: on Stop it writes <see cref="HostCamera.Recording"/> to the output file.</summary>
    public class MediaRecorder : Java.Lang.Object
    {
        string output; bool started; IOnErrorListener errorListener; Android.Hardware.Camera camera;
        public MediaRecorder() { }
        public MediaRecorder(Context context) { }
        public void SetCamera(Android.Hardware.Camera c) => camera = c;
        /// <summary>
        /// The audio source, video source, profile, format, duration limit, orientation and preview
        /// surface are all ignored.
        /// </summary>
        public void SetAudioSource(AudioSource source) { }
        public void SetVideoSource(VideoSource source) { }
        public void SetProfile(CamcorderProfile profile) { }
        public void SetOutputFormat(OutputFormat f) { }
        public void SetOutputFile(string path) => output = path;
        public void SetMaxDuration(int maxDurationMs) { }
        public void SetOrientationHint(int degrees) { }
        public void SetPreviewDisplay(Android.Views.Surface sv) { }
        public void SetOnErrorListener(IOnErrorListener l) => errorListener = l;
        public void Prepare() { if (output == null) throw new Java.Lang.IllegalStateException("No output file"); }
        public void Start() { if (camera == null && AndroidHost.Camera.Count == 0) throw new Java.Lang.IllegalStateException("no camera"); started = true; }
        public void Stop()
        {
            if (!started) throw new Java.Lang.IllegalStateException("stop called in an invalid state");
            started = false;
            var bytes = AndroidHost.Camera.Recording;
            if (bytes == null) throw new Java.Lang.RuntimeException("stop failed: nothing was recorded");
            // Writes the host's bytes whatever the output format or camera settings.
            File.WriteAllBytes(output, bytes);
        }
        public void Reset() { started = false; output = null; }
        public void Release() { started = false; }
        public interface IOnErrorListener { void OnError(MediaRecorder mr, MediaRecorderError what, int extra); }
    }

    public class MediaScannerConnection : Java.Lang.Object
    {
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
        {
            // Nothing is indexed; each path gets a file URI, unlike Android, which gives the media
            // store content URI.
            foreach (var p in paths ?? new string[0]) AndroidHost.Post(null, () => callback?.OnScanCompleted(p, Android.Net.Uri.FromFile(new Java.IO.File(p))), 0);
        }
        public interface IOnScanCompletedListener { void OnScanCompleted(string path, Android.Net.Uri uri); }
    }
}
