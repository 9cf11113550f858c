// Stand-in of Google Play services (maps, fused location, common) and Firebase messaging, on the Android host stand-in: the map draws nothing and keeps its markers and shapes; location comes from AndroidHost.Gps.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public ConnectionResult(int errorCode) { ErrorCode = errorCode; }
        public int ErrorCode { get; }
        public bool IsSuccess => ErrorCode == 0;
    }
}

namespace Android.Gms.Common.Apis
{
    public class Api : Java.Lang.Object { }
    /// <summary>A client of Play services: Connect reports OnConnected through the host's queue.</summary>
    public class GoogleApiClient : Java.Lang.Object
    {
        readonly List<IConnectionCallbacks> callbacks = new List<IConnectionCallbacks>();
        readonly List<IOnConnectionFailedListener> failed = new List<IOnConnectionFailedListener>();
        public bool IsConnected { get; private set; }
        public bool IsConnecting { get; private set; }
        public void Connect()
        {
            if (IsConnected) return;
            IsConnecting = true;
            // Connecting always succeeds here, and the connection-failed listeners are never
            // called. Play services can fail the connection and report it through
            // OnConnectionFailed, for example when the services install is missing or out of date.
            AndroidHost.Post(null, () => { IsConnecting = false; IsConnected = true; foreach (var c in callbacks.ToList()) c.OnConnected(null); }, 0);
        }
        public void Disconnect()
        {
            IsConnected = false;
            Android.Gms.Location.LocationServices.Drop(this);
        }
        public interface IConnectionCallbacks { void OnConnected(Bundle connectionHint); void OnConnectionSuspended(int cause); }
        public interface IOnConnectionFailedListener { void OnConnectionFailed(Android.Gms.Common.ConnectionResult result); }
        public class Builder : Java.Lang.Object
        {
            readonly GoogleApiClient client = new GoogleApiClient();
            public Builder(Context context) { }
            public Builder AddConnectionCallbacks(IConnectionCallbacks listener) { client.callbacks.Add(listener); return this; }
            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) { client.failed.Add(listener); return this; }
            /// <summary>
            /// The API is ignored in this stub, whereas the Play services builder records each
            /// added API so the client connects to it.
            /// </summary>
            public Builder AddApi(Api api) => this;
            public GoogleApiClient Build() => client;
        }
    }
}

namespace Android.Gms.Location
{
    public interface ILocationListener { void OnLocationChanged(Android.Locations.Location location); }

    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100, PriorityBalancedPowerAccuracy = 102, PriorityLowPower = 104, PriorityNoPower = 105;
        public LocationRequest() { }
        public static LocationRequest Create() => new LocationRequest();
        public long Interval { get; private set; } = 3600000;
        public long FastestInterval { get; private set; } = 600000;
        public int Priority { get; private set; } = PriorityBalancedPowerAccuracy;
        public LocationRequest SetInterval(long millis) { Interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) { FastestInterval = millis; return this; }
        public LocationRequest SetPriority(int priority) { Priority = priority; return this; }
    }

    public interface IFusedLocationProviderApi
    {
        Android.Locations.Location GetLastLocation(Android.Gms.Common.Apis.GoogleApiClient client);
        void RequestLocationUpdates(Android.Gms.Common.Apis.GoogleApiClient client, LocationRequest request, ILocationListener listener);
        void RemoveLocationUpdates(Android.Gms.Common.Apis.GoogleApiClient client, ILocationListener listener);
    }

    /// <summary>Fused location over the host's GPS: listeners get every fix the host reports while their client is connected.</summary>
    internal sealed class FusedLocation : Java.Lang.Object, IFusedLocationProviderApi
    {
        readonly List<(Android.Gms.Common.Apis.GoogleApiClient client, ILocationListener listener)> listeners = new List<(Android.Gms.Common.Apis.GoogleApiClient, ILocationListener)>();
        internal FusedLocation() { AndroidHost.Gps.FixChanged += fix => { foreach (var l in listeners.ToList()) AndroidHost.Post(null, () => l.listener.OnLocationChanged(fix), 0); }; }
        public Android.Locations.Location GetLastLocation(Android.Gms.Common.Apis.GoogleApiClient client)
        {
            if (!client.IsConnected) throw new Java.Lang.IllegalStateException("GoogleApiClient is not connected yet.");
            return AndroidHost.Gps.Enabled ? AndroidHost.Gps.Fix : null;
        }
        /// <summary>
        /// The request's interval, fastest interval and priority are ignored in this stub: every
        /// fix the host reports reaches the listener. The fused provider paces updates by those
        /// settings.
        /// </summary>
        public void RequestLocationUpdates(Android.Gms.Common.Apis.GoogleApiClient client, LocationRequest request, ILocationListener listener)
        {
            if (!client.IsConnected) throw new Java.Lang.IllegalStateException("GoogleApiClient is not connected yet.");
            listeners.Add((client, listener));
            var fix = AndroidHost.Gps.Enabled ? AndroidHost.Gps.Fix : null;
            if (fix != null) AndroidHost.Post(null, () => listener.OnLocationChanged(fix), 0);
        }
        public void RemoveLocationUpdates(Android.Gms.Common.Apis.GoogleApiClient client, ILocationListener listener) => listeners.RemoveAll(l => l.listener == listener);
        internal void DropClient(Android.Gms.Common.Apis.GoogleApiClient client) => listeners.RemoveAll(l => l.client == client);
    }

    public static class LocationServices
    {
        public static readonly Android.Gms.Common.Apis.Api API = new Android.Gms.Common.Apis.Api();
        static readonly FusedLocation fused = new FusedLocation();
        public static IFusedLocationProviderApi FusedLocationApi => fused;
        internal static void Drop(Android.Gms.Common.Apis.GoogleApiClient c) => fused.DropClient(c);
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback { void OnMapReady(GoogleMap googleMap); }
    /// <summary>
    /// This stub always returns 0, the success code, without checking anything. The real
    /// initializer returns the services status code.
    /// </summary>
    public static class MapsInitializer { public static int Initialize(Context context) => 0; }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal Func<CameraPosition, CameraPosition> Apply;
    }
    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate { Apply = _ => cameraPosition };
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate { Apply = c => new CameraPosition(latLng, zoom, c.Tilt, c.Bearing) };
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate { Apply = c => new CameraPosition(latLng, c.Zoom, c.Tilt, c.Bearing) };
        public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate { Apply = c => new CameraPosition(c.Target, zoom, c.Tilt, c.Bearing) };
        /// <summary>Centres on the bounds, at the zoom where they fit a view of that size.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => NewLatLngBounds(bounds, 1080, 1080, padding);
        /// <summary>
        /// The zoom fits the larger of the two degree spans linearly, so latitude gets no Mercator
        /// stretch as it does on the real map.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding) => new CameraUpdate
        {
            Apply = c =>
            {
                double span = Math.Max(bounds.Northeast.Longitude - bounds.Southwest.Longitude, bounds.Northeast.Latitude - bounds.Southwest.Latitude);
                float zoom = span <= 0 ? 21 : (float)Math.Max(0, Math.Min(21, Math.Log2(360.0 * Math.Max(1, Math.Min(width, height) - 2 * padding) / 256.0 / span)));
                return new CameraPosition(bounds.Center, zoom, c.Tilt, c.Bearing);
            }
        };
    }

    public class UiSettings : Java.Lang.Object
    {
        /// <summary>
        /// Every flag here except gestures starts false. On the real map, the compass, the map
        /// toolbar and the my-location button start enabled.
        /// </summary>
        public bool ZoomControlsEnabled { get; set; }
        public bool AllGesturesEnabled { get; private set; } = true;
        public bool MyLocationButtonEnabled { get; set; }
        public bool CompassEnabled { get; set; }
        public bool MapToolbarEnabled { get; set; }
        public void SetAllGesturesEnabled(bool enabled) => AllGesturesEnabled = enabled;
    }

    /// <summary>A map that draws nothing: it keeps its camera, markers, circles and polygons; taps are raised by <see cref="Tap"/> and <see cref="TapMarker"/>.</summary>
    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNone = 0, MapTypeNormal = 1, MapTypeSatellite = 2, MapTypeTerrain = 3, MapTypeHybrid = 4;
        internal readonly List<Marker> MarkerList = new List<Marker>();
        internal readonly List<Circle> CircleList = new List<Circle>();
        internal readonly List<Polygon> PolygonList = new List<Polygon>();
        IOnCameraMoveListener cameraMove; IOnMapClickListener mapClick; IOnMapLongClickListener mapLongClick;
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2, 0, 0);
        public int MapType { get; set; } = MapTypeNormal;
        public UiSettings UiSettings { get; } = new UiSettings();
        public bool MyLocationEnabled { get; set; }
        public MapStyleOptions Style { get; private set; }
        public IReadOnlyList<Marker> Markers => MarkerList.Where(m => !m.Removed).ToList();
        public IReadOnlyList<Circle> Circles => CircleList.Where(c => !c.Removed).ToList();
        public IReadOnlyList<Polygon> Polygons => PolygonList.Where(p => !p.Removed).ToList();
        public event EventHandler<MapClickEventArgs> MapClick;
        public event EventHandler<MapLongClickEventArgs> MapLongClick;
        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<CameraMoveStartedEventArgs> CameraMoveStarted;
        public Marker AddMarker(MarkerOptions options) { var m = new Marker(options); MarkerList.Add(m); return m; }
        public Circle AddCircle(CircleOptions options) { var c = new Circle(options); CircleList.Add(c); return c; }
        public Polygon AddPolygon(PolygonOptions options) { var p = new Polygon(options); PolygonList.Add(p); return p; }
        /// <summary>
        /// The polyline is kept in no list here, so Clear and the map's read-back lists never see
        /// it. The real map keeps and draws it until it is removed.
        /// </summary>
        public Polyline AddPolyline(PolylineOptions options) => new Polyline(options);
        public void Clear() { foreach (var m in MarkerList) m.Removed = true; foreach (var c in CircleList) c.Removed = true; foreach (var p in PolygonList) p.Removed = true; }
        public void MoveCamera(CameraUpdate update) { CameraMoveStarted?.Invoke(this, new CameraMoveStartedEventArgs(OnCameraMoveStartedListener.ReasonDeveloperAnimation)); CameraPosition = update.Apply(CameraPosition); cameraMove?.OnCameraMove(); }
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);
        /// <summary>
        /// The camera jumps at once, and the callback always gets OnFinish. The duration is ignored
        /// and OnCancel is never called, whereas the real map animates over the duration and can
        /// cancel.
        /// </summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, ICancelableCallback callback) { MoveCamera(update); callback?.OnFinish(); }
        /// <summary>
        /// The JSON is never parsed in this stub: any non-null style counts as success. The real
        /// map returns false when the style fails to parse.
        /// </summary>
        public bool SetMapStyle(MapStyleOptions style) { Style = style; return style != null; }
        public void SetOnCameraMoveListener(IOnCameraMoveListener listener) => cameraMove = listener;
        public void SetOnMapClickListener(IOnMapClickListener listener) => mapClick = listener;
        public void SetOnMapLongClickListener(IOnMapLongClickListener listener) => mapLongClick = listener;
        /// <summary>
        /// Padding is ignored here, whereas the real map shifts its controls and camera centre by
        /// it.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) { }
        /// <summary>Taps the map at a position (long: a long press).</summary>
        public void Tap(LatLng point, bool longPress = false)
        {
            AndroidHost.Run(() =>
            {
                if (longPress) { mapLongClick?.OnMapLongClick(point); MapLongClick?.Invoke(this, new MapLongClickEventArgs(point)); }
                else { mapClick?.OnMapClick(point); MapClick?.Invoke(this, new MapClickEventArgs(point)); }
            });
        }
        /// <summary>Taps a marker: raises MarkerClick; unhandled, it shows the marker's info window.</summary>
        public void TapMarker(Marker marker)
        {
            AndroidHost.Run(() =>
            {
                var e = new MarkerClickEventArgs(true, marker);
                if (MarkerClick != null) MarkerClick(this, e); else e.Handled = false;
                if (!e.Handled) marker.ShowInfoWindow();
            });
        }
        public interface IOnCameraMoveListener { void OnCameraMove(); }
        public static class OnCameraMoveStartedListener { public const int ReasonGesture = 1, ReasonApiAnimation = 2, ReasonDeveloperAnimation = 3; }
        public interface IOnMapClickListener { void OnMapClick(LatLng point); }
        public interface IOnMapLongClickListener { void OnMapLongClick(LatLng point); }
        public interface ICancelableCallback { void OnCancel(); void OnFinish(); }
        public class MapClickEventArgs : EventArgs { public MapClickEventArgs(LatLng p) { Point = p; } public LatLng Point { get; } }
        public class MapLongClickEventArgs : EventArgs { public MapLongClickEventArgs(LatLng p) { Point = p; } public LatLng Point { get; } }
        public class CameraMoveStartedEventArgs : EventArgs { public CameraMoveStartedEventArgs(int reason) { Reason = reason; } public int Reason { get; } }
        public class MarkerClickEventArgs : EventArgs { public MarkerClickEventArgs(bool handled, Marker marker) { Handled = handled; Marker = marker; } public bool Handled { get; set; } public Marker Marker { get; } }
    }

    /// <summary>A map view: GetMapAsync hands its map to the callback once the view is created.</summary>
    public class MapView : FrameLayout
    {
        readonly GoogleMap map = new GoogleMap();
        bool created;
        readonly List<IOnMapReadyCallback> waiting = new List<IOnMapReadyCallback>();
        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MapView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        /// <summary>The map (for a test to read markers or tap it).</summary>
        public GoogleMap Map => map;
        public bool IsResumed { get; private set; }
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            if (created) AndroidHost.Post(null, () => callback.OnMapReady(map), 0);
            else waiting.Add(callback);
        }
        public void OnCreate(Bundle savedInstanceState)
        {
            created = true;
            foreach (var c in waiting.ToList()) AndroidHost.Post(null, () => c.OnMapReady(map), 0);
            waiting.Clear();
        }
        public void OnResume() => IsResumed = true;
        public void OnPause() => IsResumed = false;
        public void OnDestroy() { IsResumed = false; }
        public void OnLowMemory() { }
        public void OnStart() { }
        public void OnStop() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object, IParcelable
    {
        public LatLng(double latitude, double longitude) { Latitude = Math.Max(-90, Math.Min(90, latitude)); Longitude = longitude >= -180 && longitude < 180 ? longitude : ((longitude - 180) % 360 + 360) % 360 - 180; }
        public double Latitude { get; }
        public double Longitude { get; }
        public int DescribeContents() => 0;
        /// <summary>
        /// This writes nothing to the parcel, so a parcel round trip loses the point. The real
        /// class writes both coordinates.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { }
        public override bool Equals(object obj) => obj is LatLng l && l.Latitude == Latitude && l.Longitude == Longitude;
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public override string ToString() => "lat/lng: (" + Latitude + "," + Longitude + ")";
    }

    public sealed class LatLngBounds : Java.Lang.Object, IParcelable
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            if (northeast.Latitude < southwest.Latitude) throw new Java.Lang.IllegalArgumentException("southern latitude exceeds northern latitude (" + southwest.Latitude + " > " + northeast.Latitude + ")");
            Southwest = southwest; Northeast = northeast;
        }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);
        /// <summary>
        /// The test is a plain range check, so bounds whose west edge lies east of their east edge,
        /// crossing the 180th meridian, contain nothing here. The real class handles that wrap.
        /// </summary>
        public bool Contains(LatLng p) => p.Latitude >= Southwest.Latitude && p.Latitude <= Northeast.Latitude && p.Longitude >= Southwest.Longitude && p.Longitude <= Northeast.Longitude;
        public int DescribeContents() => 0;
        /// <summary>
        /// As with LatLng, nothing is written to the parcel here, unlike the real class.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { }
        public sealed class Builder : Java.Lang.Object
        {
            double s = double.PositiveInfinity, n = double.NegativeInfinity, w = double.PositiveInfinity, e = double.NegativeInfinity;
            public Builder() { }
            /// <summary>
            /// Longitudes are widened by plain min and max. The real builder extends across the
            /// 180th meridian when that gives the narrower bounds.
            /// </summary>
            public Builder Include(LatLng point) { s = Math.Min(s, point.Latitude); n = Math.Max(n, point.Latitude); w = Math.Min(w, point.Longitude); e = Math.Max(e, point.Longitude); return this; }
            public LatLngBounds Build()
            {
                if (double.IsInfinity(s)) throw new Java.Lang.IllegalStateException("no included points");
                return new LatLngBounds(new LatLng(s, w), new LatLng(n, e));
            }
        }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }
        public LatLng Target { get; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }
        public static Builder InvokeBuilder() => new Builder();
        public static Builder InvokeBuilder(CameraPosition camera) => new Builder().Target(camera.Target).Zoom(camera.Zoom).Tilt(camera.Tilt).Bearing(camera.Bearing);
        public sealed class Builder : Java.Lang.Object
        {
            LatLng target = new LatLng(0, 0); float zoom, tilt, bearing;
            public Builder() { }
            public Builder Target(LatLng location) { target = location; return this; }
            public Builder Zoom(float z) { zoom = z; return this; }
            public Builder Tilt(float t) { tilt = t; return this; }
            public Builder Bearing(float b) { bearing = b; return this; }
            public CameraPosition Build() => new CameraPosition(target, zoom, tilt, bearing);
        }
    }

    public sealed class BitmapDescriptor : Java.Lang.Object { internal int ResId; }
    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor { ResId = resourceId };
        public static BitmapDescriptor DefaultMarker() => new BitmapDescriptor();
    }

    public sealed class MapStyleOptions : Java.Lang.Object
    {
        MapStyleOptions(string json) { Json = json; }
        public string Json { get; }
        public static MapStyleOptions LoadRawResourceStyle(Context context, int resourceId)
        {
            using var s = context.Resources.OpenRawResource(resourceId);
            return new MapStyleOptions(new System.IO.StreamReader(s).ReadToEnd());
        }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng position; internal string title, snippet; internal BitmapDescriptor icon; internal float anchorU = 0.5f, anchorV = 1f; internal bool draggable;
        public MarkerOptions() { }
        public MarkerOptions SetPosition(LatLng latlng) { position = latlng; return this; }
        public MarkerOptions SetTitle(string t) { title = t; return this; }
        public MarkerOptions SetSnippet(string s) { snippet = s; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor i) { icon = i; return this; }
        public MarkerOptions Anchor(float u, float v) { anchorU = u; anchorV = v; return this; }
        public MarkerOptions Draggable(bool d) { draggable = d; return this; }
    }
    public sealed class Marker : Java.Lang.Object
    {
        /// <summary>
        /// The anchor and draggable options are not carried over to the marker, whereas the real
        /// marker keeps them.
        /// </summary>
        internal Marker(MarkerOptions o) { Position = o.position; Title = o.title; Snippet = o.snippet; Icon = o.icon; }
        internal bool Removed;
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public BitmapDescriptor Icon { get; private set; }
        public bool IsInfoWindowShown { get; private set; }
        public bool Visible { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }
        public string Id { get; } = "m" + System.Threading.Interlocked.Increment(ref next);
        static int next;
        public void SetIcon(BitmapDescriptor icon) => Icon = icon;
        public void ShowInfoWindow() => IsInfoWindowShown = true;
        public void HideInfoWindow() => IsInfoWindowShown = false;
        public void Remove() => Removed = true;
    }

    public class CircleOptions : Java.Lang.Object
    {
        internal LatLng center; internal double radius; internal int fill, stroke; internal float strokeWidth = 10;
        public CircleOptions() { }
        public CircleOptions InvokeCenter(LatLng c) { center = c; return this; }
        public CircleOptions InvokeRadius(double r) { radius = r; return this; }
        public CircleOptions InvokeFillColor(int c) { fill = c; return this; }
        public CircleOptions InvokeStrokeColor(int c) { stroke = c; return this; }
        public CircleOptions InvokeStrokeWidth(float w) { strokeWidth = w; return this; }
    }
    public sealed class Circle : Java.Lang.Object
    {
        /// <summary>
        /// The stroke width is dropped here, whereas the real circle keeps it.
        /// </summary>
        internal Circle(CircleOptions o) { Center = o.center; Radius = o.radius; FillColor = o.fill; StrokeColor = o.stroke; }
        internal bool Removed;
        public LatLng Center { get; set; }
        public double Radius { get; set; }
        public int FillColor { get; set; }
        public int StrokeColor { get; set; }
        public void Remove() => Removed = true;
    }

    public class PolygonOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> points = new List<LatLng>(); internal int fill, stroke; internal float strokeWidth = 10;
        public PolygonOptions() { }
        public PolygonOptions Add(LatLng point) { points.Add(point); return this; }
        public PolygonOptions Add(params LatLng[] pts) { points.AddRange(pts); return this; }
        public PolygonOptions InvokeFillColor(int c) { fill = c; return this; }
        public PolygonOptions InvokeStrokeColor(int c) { stroke = c; return this; }
        public PolygonOptions InvokeStrokeWidth(float w) { strokeWidth = w; return this; }
    }
    public sealed class Polygon : Java.Lang.Object
    {
        /// <summary>
        /// Stroke colour and width are dropped here, and the real polygon keeps them.
        /// </summary>
        internal Polygon(PolygonOptions o) { Points = o.points.ToList(); FillColor = o.fill; }
        internal bool Removed;
        public IList<LatLng> Points { get; set; }
        public int FillColor { get; set; }
        public void Remove() => Removed = true;
    }
    public class PolylineOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> points = new List<LatLng>();
        public PolylineOptions Add(LatLng point) { points.Add(point); return this; }
    }
    public sealed class Polyline : Java.Lang.Object
    {
        internal Polyline(PolylineOptions o) { Points = o.points.ToList(); }
        public IList<LatLng> Points { get; set; }
        /// <summary>
        /// Removing does nothing in this stub, since the polyline was never held by the map.
        /// </summary>
        public void Remove() { }
    }
}

namespace Firebase.Messaging
{
    /// <summary>The messaging service: a test delivers a push with <see cref="Deliver"/> or a new token with <see cref="NewToken"/>.</summary>
    public abstract class FirebaseMessagingService : Service
    {
        public override IBinder OnBind(Intent intent) => null;
        /// <summary>
        /// In this stub every delivered message reaches this method, notification messages
        /// included. On a device, a message with a notification payload that arrives while the app
        /// is in the background goes to the system tray instead.
        /// </summary>
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
        public virtual void OnDeletedMessages() { }
        /// <summary>Delivers a push message to the app's messaging service (creating it as the system would).</summary>
        public static void Deliver<T>(RemoteMessage message) where T : FirebaseMessagingService, new()
            => AndroidHost.Run(() => { var s = new T(); s.OnCreate(); s.OnMessageReceived(message); s.OnDestroy(); });
        public static void NewToken<T>(string token) where T : FirebaseMessagingService, new()
            => AndroidHost.Run(() => { var s = new T(); s.OnCreate(); s.OnNewToken(token); s.OnDestroy(); });
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;
        public RemoteMessage(string from, IDictionary<string, string> data, string title = null, string body = null)
        {
            From = from; Data = data ?? new Dictionary<string, string>();
            if (title != null || body != null) notification = new Notification(title, body);
        }
        public IDictionary<string, string> Data { get; }
        public string From { get; }
        public string MessageId { get; } = Guid.NewGuid().ToString("N");
        public Notification GetNotification() => notification;
        public sealed class Notification : Java.Lang.Object
        {
            internal Notification(string title, string body) { Title = title; Body = body; }
            public string Title { get; }
            public string Body { get; }
        }
    }

    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        public bool AutoInitEnabled { get; set; } = true;

        /// <summary>
        /// Play services when the app starts: with auto-init on, an install without a token gets one (kept in the app's
        /// data folder) and the app's messaging service (the service filtering MESSAGING_EVENT) hears of it in OnNewToken.
        /// </summary>
        public static void AppStarted()
        {
            var file = System.IO.Path.Combine(AndroidHost.DataDir, "fcm-token");
            var type = AndroidHost.ResolveType<Service>(new Intent("com.google.firebase.MESSAGING_EVENT"));
            if (!Instance.AutoInitEnabled || type == null || System.IO.File.Exists(file)) return;
            var token = "fcm-" + Guid.NewGuid().ToString("N");
            System.IO.File.WriteAllText(file, token);
            AndroidHost.Run(() => { var s = (FirebaseMessagingService)Activator.CreateInstance(type); s.OnCreate(); s.OnNewToken(token); s.OnDestroy(); });
        }
    }
}
