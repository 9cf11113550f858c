using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Utils;
using AHLatLng = GarvaRel.Shared.ViewModel.MapModel.AHLatLng;
using System.Collections.Generic;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared.ViewModel.MapModel;
using Color = Android.Graphics.Color;
using Android.Provider;
using Android.Content.Res;


namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// Hosts a MapView whose lifecycle calls must be forwarded by the owner (OnCreate, OnResume,
    /// OnPause, OnDestroy, OnSaveInstanceState, OnLowMemory). Drawing and camera calls wait for the
    /// GoogleMap through futureMap, which is cancelled if the map is not ready 5 seconds after
    /// OnResume.
    /// </summary>
    public class AHMapView : RelativeLayout, IMapLifeCycleCallbacks, IOnMapReadyCallback, GoogleMap.IOnMapClickListener, GoogleMap.IOnMapLongClickListener
    {
        /// <summary>
        /// The map view.
        /// </summary>
        private MapView mapView;

        /// <summary>
        /// MapMarker.
        /// </summary>
        protected Marker MapMarker;
        /// <summary>
        /// The single movable marker placed by DrawMarker; it is moved, not re-added, on later
        /// calls.
        /// </summary>
        protected Marker UserMarker;

        /// <summary>
        /// The map central location of device.
        /// </summary>
        protected AHLatLng SouthWest;

        /// <summary>
        /// The map central location of device.
        /// </summary>
        protected AHLatLng NorthEast;

        /// <summary>
        /// The inflated view.
        /// </summary>
        protected View inflatedView;

        /// <summary>
        /// The map on resume load.
        /// </summary>
        private CancellationTokenSource mapLoadedWait = new CancellationTokenSource();

        /// <summary>
        /// The futureMap.
        /// </summary>
        private FutureInstance<GoogleMap> futureMap;

        /// <summary>
        /// The default zoom.
        /// </summary>
        protected const int DefaultZoom = 15;

        /// <summary>
        /// The density.
        /// </summary>
        private readonly float density;

        /// <summary>
        /// Values are in dp and converted to pixels when applied.
        /// </summary>
        private int padding = 12;
        private int smallPadding = 5;

        /// <summary>
        /// Gets the markers list.
        /// </summary>
        /// <value>The markers list.</value>
        protected List<Marker> MarkersList { get; private set; }

        /// <summary>
        /// Gets the polygons list.
        /// </summary>
        /// <value>The polygons list.</value>
        protected List<Polygon> PolygonsList { get; private set; }

        /// <summary>
        /// Gets the polyline list.
        /// </summary>
        /// <value>The polyline list.</value>
        protected List<Polyline> PolylineList { get; private set; }

        /// <summary>
        /// Gets the circle list.
        /// </summary>
        /// <value>The circle list.</value>
        protected List<Circle> CircleList { get; private set; }

        /// <summary>
        /// UseAnimation.
        /// </summary>
        /// <value><c>true</c> if use animation; otherwise, <c>false</c>.</value>
        protected bool UseAnimation { get; set; }

        /// <summary>
        /// Callback to tell the external context to show a fullscreen
        /// version of the AHMapView.
        /// </summary>
        /// <value>The open map on marker.</value>
        public Action<LatLng, LatLng> OpenMapOnMarker { get; set; }

        /// <summary>
        /// Receives the pressed point of a long press on the map; null means long presses are
        /// ignored.
        /// </summary>
        public Action<LatLng> OnMapLongPress { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarvaRel.Core.Android.Source.Views.AHMapView"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        public AHMapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Every constructor calls an Initialize overload; the lists and futureMap are set up
            // only there, so a new constructor must call one too.
            density = context.Resources.DisplayMetrics.Density;
            Initialize();
        }

        public AHMapView(Context context, IAttributeSet attrs, EventType EventType) : base(context, attrs)
        {
            density = context.Resources.DisplayMetrics.Density;
            Initialize(EventType);
        }


        public AHMapView(Context context, EventType EventType) : base(context)
        {
            density = context.Resources.DisplayMetrics.Density;
            Initialize(EventType);
        }

        /// <summary>
        /// Inits the screenMode.
        /// </summary>
        protected virtual void InitScreenMode()
        {
            inflatedView = LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_detail_map, this, true);
            
        }

        /// <summary>
        /// Initialize the specified EventType.
        /// </summary>
        /// <param name="EventType">Event type.</param>
        private void Initialize(EventType EventType)
        {
            MarkersList = new List<Marker>(8);
            PolygonsList = new List<Polygon>(8);
            PolylineList = new List<Polyline>(8);
            CircleList = new List<Circle>(8);

            UseAnimation = false;

            InitScreenMode();

            mapView = FindViewById<MapView>(Resource.Id.mapView);
            // Alert maps, which draw polygon and circle areas, get 12 dp padding on every side, so the shapes stay clear
            // of the edges.
            if (EventType == Shared.Model.EventType.Alert)
            {
                mapView.SetPadding((int)Context.ConvertDpToPixel(padding), (int)Context.ConvertDpToPixel(padding), (int)Context.ConvertDpToPixel(padding), (int)Context.ConvertDpToPixel(padding));
            }
            else if(EventType == Shared.Model.EventType.Checkin || EventType == Shared.Model.EventType.Checkout)
            {
                int padding = (int)Context.ConvertDpToPixel(smallPadding);
                mapView.SetPadding(padding, padding, padding, padding);
            }
            else
            {
                // Every other event type gets 5 dp on three sides and no bottom padding.
                mapView.SetPadding((int)Context.ConvertDpToPixel(smallPadding),
                    (int)Context.ConvertDpToPixel(smallPadding), (int)Context.ConvertDpToPixel(smallPadding), 0);
            }
               // All awaits on the map share this token, so one cancel fails every pending wait.
               futureMap = new FutureInstance<GoogleMap>(mapLoadedWait.Token);            

        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        private void Initialize()
        {
            MarkersList = new List<Marker>(8);
            PolygonsList = new List<Polygon>(8);
            PolylineList = new List<Polyline>(8);
            CircleList = new List<Circle>(8);

            UseAnimation = false;

            InitScreenMode();
            mapView = FindViewById<MapView>(Resource.Id.mapView);
            futureMap = new FutureInstance<GoogleMap>(mapLoadedWait.Token);
        }

        /// <summary>
        /// Remove Marker from map and clean up resources.
        /// </summary>
        protected void RemoveUserMarker()
        {
            if (UserMarker != null)
            {
                UserMarker.Remove();
                // Remove takes the marker off the map; Dispose then frees the managed peer, after
                // which the object must not be used.
                UserMarker.Dispose();
                UserMarker = null;
                mapView.Invalidate();
            }

        }

        /// <summary>
        /// Adds the marker open map on marker.
        /// </summary>
        /// <param name="markerLocation">Marker location.</param>
        /// <param name="useAnimation">If set to <c>true</c> use animation.</param>
        public void AddMarkerOpenMapOnMarker(LocationPod markerLocation, bool useAnimation)
        {
            DrawMarker(markerLocation);
            OpenMapOnLocation(markerLocation, MapHelper.Bering.Off, DefaultZoom, useAnimation);
        }

        /// <summary>
        /// Opens map on location.
        /// </summary>
        /// <param name="mapCenter">Map center.</param>
        /// <param name="useBering">Use bering.</param>
        /// <param name="zoom">Zoom.</param>
        /// <param name="useAnimation">Use animation.</param>
        public void OpenMapOnLocation(LocationPod mapCenter, MapHelper.Bering useBering, int zoom, bool useAnimation)
        {
            ((Activity)Context).RunOnUiThread(async () =>
            {
                try
                {
                    // If the map never loads, the wait is cancelled and the move is only logged.
                    var map = await WaitForMapAsync();
                    MapHelper.MoveCameraToLatLng(Context, map, mapCenter, useBering, zoom, useAnimation);
                }
                catch (Exception ex)
                {
                    Logger.Verbose(new LoggerParams()
                                   .WithExcpetion(ex));
                }
            });
        }


        /// <summary>
        /// Draws the marker.
        /// </summary>
        /// <param name="locationpod">Locationpod.</param>
        public void DrawMarker(LocationPod locationpod)
        {
            if (locationpod != null)
            {
                DrawMarker(new AHLatLng(locationpod));
            }
        }

        /// <summary>
        /// Sets the marker title.
        /// </summary>
        /// <param name="title">Title.</param>
        public void SetMarkerTitle(string title)
        {
            if (UserMarker == null)
                return;

            if (!string.IsNullOrEmpty(title))
            {
                UserMarker.Title = title;
                UserMarker.ShowInfoWindow();
            }
            else
            {
                UserMarker.Title = string.Empty;
                UserMarker.HideInfoWindow();
            }
        }

        /// <summary>
        /// Draws the marker.
        /// </summary>
        /// <param name="ahLatLong">Ah lat long.</param>
        public async void DrawMarker(AHLatLng ahLatLong)
        {
            try
            {
                var map = await WaitForMapAsync();
                // The null check comes after the wait, so a null position still waits for the map
                // before returning.
                if (ahLatLong == null)
                    return;
                
                // Only one user marker exists: the first call adds it, later calls move it.
                if (UserMarker == null)
                {
                    var markerLocation = new MarkerOptions();
                    markerLocation.SetPosition(MapHelper.ConvertToLatLong(ahLatLong));
                    UserMarker = map.AddMarker(markerLocation);
                }

                else
                {
                    UserMarker.Position = MapHelper.ConvertToLatLong(ahLatLong);
                }
            }
            catch (OperationCanceledException cancelledException)
            {
                Logger.Verbose(new LoggerParams()
                               .WithExcpetion(cancelledException));
            }
        }

        /// <summary>
        /// Sets the camera on marker.
        /// </summary>
        public async void SetCameraOnMarker()
        {
            try
            {
                var map = await WaitForMapAsync();
                if (UserMarker == null)
                    return;

                // Zoom is fixed at 15, the same as DefaultZoom.
                MapHelper.MoveCameraToLatLng(Context, map, UserMarker.Position, MapHelper.Bering.Off, 15, false);
            }
            catch (Exception ex)
            {
                Logger.Verbose(new LoggerParams()
                               .WithExcpetion(ex));
            }
        }

        /// <summary>
        /// Sets the camera position.
        /// </summary>
        /// <param name="locationPod">Location pod.</param>
        /// <param name="zoom">Zoom.</param>
        public void SetCameraPosition(LocationPod locationPod, int zoom)
        {
            if (locationPod == null)
                return;

            // Requests animation, but the three-argument overload still animates only when
            // UseAnimation is also true.
            SetCameraPosition(new AHLatLng(locationPod), zoom, true);
        }
        /// <summary>
        /// Sets the camera position.
        /// </summary>
        /// <param name="ahLatLong">Ah lat long.</param>
        public async void SetCameraPosition(AHLatLng ahLatLong)
        {
            
            try
            {
                var map = await WaitForMapAsync();
                // Keeps the current zoom level; the float is truncated, so 15.7 becomes 15.
                var zoom = (int)map.CameraPosition.Zoom;
                if (ahLatLong == null)
                    return;

                MapHelper.MoveCameraToLatLng(Context, map, new LocationPod(ahLatLong), MapHelper.Bering.Off, zoom, UseAnimation);
            }
            catch (Exception ex)
            {
                Logger.Verbose(new LoggerParams()
                               .WithExcpetion(ex));
            }
            
        }

        /// <summary>
        /// Sets the camera position.
        /// </summary>
        /// <param name="ahLatLong">Ah lat long.</param>
        /// <param name="zoom">Zoom.</param>
        /// <param name="animation">If set to <c>true</c> animation.</param>
        public async void SetCameraPosition(AHLatLng ahLatLong, int zoom, bool animation)
        {
            try
            {
                var map = await WaitForMapAsync();
                if (ahLatLong == null)
                    return;

                // Animation needs both the argument and UseAnimation; UseAnimation starts false.
                MapHelper.MoveCameraToLatLng(Context, map, new LocationPod(ahLatLong), MapHelper.Bering.Off, zoom, animation && UseAnimation);
            }
            catch (Exception ex)
            {
                Logger.Verbose(new LoggerParams()
                               .WithExcpetion(ex));
            }
        }

        /// <summary>
        /// Waits for the map to be setup asynchronously.
        /// </summary>
        /// <returns>Google Map.</returns>
        protected async Task<GoogleMap> WaitForMapAsync()
        {
            var instance = await futureMap.Instance;
            return instance;
        }

        /// <summary>
        /// Draws the circle.
        /// </summary>
        /// <param name="center">Center.</param>
        /// <param name="radius">Radius.</param>
        public async Task DrawCircle(LatLng center, int radius)
        {
            // Zero radius is accepted; only negative values throw.
            if (center == null)
                throw new Exception("center position is null");
            if (radius < 0)
                throw new Exception("radius is too small");

            var circleOptions = new CircleOptions()
                               .InvokeCenter(center)
                               .InvokeRadius(radius);
            // The shape is added on the UI thread because map objects must be changed there; the
            // circle enters CircleList only when that runs.
            var map = await WaitForMapAsync();
            ((Activity)Context).RunOnUiThread(() => { CircleList.Add(map.AddCircle(circleOptions)); });
        }

        /// <summary>
        /// Draws the polygon.
        /// </summary>
        /// <param name="polygon">Polygon.</param>
        /// <param name="strokeColor">Stroke color.</param>
        /// <param name="fillColor">Fill color.</param>
        /// <param name="strokeWidth">Stroke width.</param>
        private void DrawPolygon(GoogleMap map, List<List<AHLatLng>> polygon, int strokeColor, int fillColor, int strokeWidth)
        {
            var polyOptionsList = new List<PolygonOptions>();
            // Each inner list becomes its own polygon; its points are not closed or checked here.
            foreach (var data2 in polygon)
            {
                var polyoptions = new PolygonOptions();
                foreach (var data in data2)
                {
                    polyoptions.Add(new LatLng(data.Lat, data.Long));
                }
                polyOptionsList.Add(polyoptions);
            }

            foreach (PolygonOptions options in polyOptionsList)
            {
                options.InvokeStrokeColor(strokeColor);
                options.InvokeFillColor(fillColor);
                // Stroke width is given in dp and converted to pixels.
                options.InvokeStrokeWidth(Context.ConvertDpToPixel(strokeWidth));
                ((Activity)Context).RunOnUiThread(() => { PolygonsList.Add(map.AddPolygon(options)); });
            }
        }

        /// <summary>
        /// Draws the polygon.
        /// </summary>
        /// <param name="polygon">Polygon.</param>
        public async Task DrawPolygon(List<List<AHLatLng>> polygon)
        {
            DrawPolygon(await WaitForMapAsync(), polygon, AlertDrawer.StrokeColor, AlertDrawer.FillColor, AlertDrawer.StrokeWidth);
        }

        public async void PositionCamera(AHLatLng southwest, AHLatLng northeast)
        {
            try
            {
                SouthWest = southwest;
                NorthEast = northeast;
                var map = await WaitForMapAsync();
                // Fits the bounds into the map view's size with 100 px padding. The bounds are
                // stored before the wait, so they are kept even if the wait is cancelled.
                CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(MapHelper.ConvertToLatLong(southwest), MapHelper.ConvertToLatLong(northeast)), mapView.Width, mapView.Height, 100);
                map.AnimateCamera(cameraUpdate);
            }
            catch (Exception ex)
            {
                Logger.Verbose(new LoggerParams()
                               .WithExcpetion(ex));
            }

        }
        /// <summary>
        /// Clear the specified feature list.
        /// </summary>
        public async virtual void Clear()
        {
            try
            {
                // Markers are dropped from the list before the wait, so it empties even if the map
                // never loads.
                MarkersList.Clear();
                var map = await WaitForMapAsync();
                // map.Clear removes every shape and marker from the map, so UserMarker and
                // MapMarker are dropped as well.
                map.Clear();
                UserMarker = null;
                MapMarker = null;
                CircleList.Clear();
                PolylineList.Clear();
                PolygonsList.Clear();
            }
            catch (Exception ex)
            {
                Logger.Verbose(new LoggerParams()
                               .WithExcpetion(ex));
            }
        }

        /// <summary>
        /// Raises the map ready event.
        /// </summary>
        /// <param name="map">Map.</param>
        public virtual void OnMapReady(GoogleMap map)
        {
            try
            {   // customised map style
                var success = map.SetMapStyle (MapStyleOptions.LoadRawResourceStyle (Application.Context, Resource.Raw.map_style));
                if (!success)
                {
                    Logger.Error ("AHMapView :: OnMapReady :: Style parsing failed");
                }
            }
            catch (Resources.NotFoundException e)
            {
                Logger.Error ("AHMapView :: OnMapReady :: Style parsing failed. Error: " + e);
            }
            // The guard keeps listeners from being added twice if the ready callback arrives
            // again.
            if (futureMap.IsReady == false)
            {
                map.MarkerClick += MapOnMarkerClick;
                // All gestures are off, so the map is static and taps reach OnMapClick.
                map.UiSettings.SetAllGesturesEnabled(false);
                map.UiSettings.ZoomControlsEnabled = false;
                MapsInitializer.Initialize(Application.Context);
                // Completing the future here releases every pending WaitForMapAsync call.
                futureMap.SetInstance(map);
                map.SetOnMapClickListener(this);
                map.SetOnMapLongClickListener(this);
            }
        }

        public void SetLastComponentView()
        {
            // Looks up the mapView id as a FrameLayout; this works only if that view is a
            // FrameLayout or a subclass of one.
            FindViewById<FrameLayout>(Resource.Id.mapView).SetBackgroundResource(Resource.Drawable.listcell_alert_bottom);
        }

        public void OnMapClick(LatLng point)
        {
            if (OpenMapOnMarker != null)
            {
                // When a marker exists, both arguments are its position; otherwise the tapped
                // point is sent with null as the second.
                if (UserMarker != null && UserMarker.Position != null)
                {
                    OpenMapOnMarker(UserMarker.Position, UserMarker.Position);
                }
                else
                {
                    OpenMapOnMarker(point, null);
                }
            }
        }

        void GoogleMap.IOnMapLongClickListener.OnMapLongClick(LatLng point)
        {
            if (OnMapLongPress != null)
            {
                OnMapLongPress(point);
            }
        }

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public virtual void OnCreate(Bundle savedInstanceState)
        {
            mapView.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Raises the resume event.
        /// </summary>
        public virtual async void OnResume()
        {
            mapView.OnResume();
            // After 5 seconds without a ready map the waits so far are cancelled; a new wait
            // then takes the map once it is ready.
            if (futureMap.IsReady == false)
            {
                Logger.Verbose("Getting Map From GoogleMaps");
                mapView.GetMapAsync(this);
                await Task.Delay(TimeSpan.FromSeconds(5));
                if (futureMap.IsReady == false)
                {
                    mapLoadedWait.Cancel();
                    mapLoadedWait = new CancellationTokenSource();
                    futureMap = new FutureInstance<GoogleMap>(mapLoadedWait.Token);
                }
            }
        }

        /// <summary>
        /// Raises the pause event.
        /// </summary>
        public virtual void OnPause()
        {
            mapView.OnPause();
        }

        /// <summary>
        /// Raises the destroy event.
        /// </summary>
        public void OnDestroy()
        {
            mapView.OnDestroy();
            mapView.Dispose();
            mapView = null;
            // inflatedView is disposed but left set, so these lifecycle methods must not run again
            // after OnDestroy.
            inflatedView.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Raises the save instance state event.
        /// </summary>
        public void OnSaveInstanceState(Bundle outState)
        {
            mapView.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Raises the low memory event.
        /// </summary>
        public void OnLowMemory()
        {
            mapView.OnLowMemory();
        }

        private void MapOnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            // Marking the click handled stops the default camera move, so only the info window is
            // shown.
            markerClickEventArgs.Handled = true;
            MapMarker = markerClickEventArgs.Marker;
            MapMarker.ShowInfoWindow();
        }
    }
}
