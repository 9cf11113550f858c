/*
 * Shows a full-screen interactive map with user-location tracking, map-type switching and a
 * refresh of the view model's geojson objects. The real view model is built in OnMapReady through
 * the CreateViewModel delegate, registered, and then used to set the first visibility of the
 * button bar, the hint and the no-objects banner. Tracking buttons call OnTracking: Follow goes
 * through permission and device-location checks before position updates start, and each fix moves
 * the user marker and the camera; None, a position error or a user pan stops the updates. Refresh
 * clears the map, reloads the objects and then fits the camera to all drawn shapes.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Util;
using Android.Views;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.MapModel;
using GarvaRel.Source.Utils;
using Plugin.Geolocator.Abstractions;
using Shared.ViewModel.MapModel;
using ResourceManager = Shared.Utils.ResourceManager;

namespace GarvaRel.Core.Android.Source.Views
{
	public class AHMapViewFull : AHMapView, IMapButtonAction, IDrawer, GoogleMap.IOnCameraMoveListener, IView
	{
		AHTextView pressAndHoldText;

		MapButtonsView mapButton;

		/// <summary>
		/// Cancellation source shared by resume, pause, refresh, tracking-off and OnGetPosition;
		/// OnResume and OnGetPosition replace it with a new one.
		/// </summary>
		CancellationTokenSource cts;

		AHTextView noSsaObjectsText;

		/// <summary>
		/// Supplied by the host. OnMapReady invokes it with this view as the drawer, the banner
		/// callback and the settings opener, so it must be set before the map is ready.
		/// </summary>
		public Func<IDrawer, Action<bool>, Action, MapViewModel> CreateViewModel;

		MarshmallowPermission.PermissionStatus statusLocation;

		/// <summary>
		/// Holds the last fix. When it is non-null a position is known, which OnCameraMove and
		/// Clear check before dropping tracking or re-adding the user marker.
		/// </summary>
		public LocationPod UserLocation { get; set; }

		/// <summary>
		/// A placeholder instance, so OnResume and OnPause have an object to call before OnMapReady
		/// swaps in the real one.
		/// </summary>
		MapViewModel viewModel = new MapViewModel();

		readonly GeolocatorWrapper geolocator = new GeolocatorWrapper();

		/// <summary>
		/// Lets ShowMap refresh the objects on its first call only; later calls reapply the current
		/// tracking mode.
		/// </summary>
		bool firstRun = true;

		/// <summary>
		/// Written by CameraMoveStarted from the move reason, so OnCameraMove can tell a user pan
		/// from a programmatic animation.
		/// </summary>
		bool cameraMovedByGesture;

		public AHMapViewFull(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public AHMapViewFull(Context context, EventType type) : base(context, type)
		{
		}

		/// <summary>
		/// Inflates the full-map layout into this view. The hint starts visible and the banner gone
		/// until OnMapReady applies the view model's flags. Setting ButtonsAction routes tracking,
		/// refresh and map-type presses back to this class.
		/// </summary>
		protected override void InitScreenMode()
		{
			inflatedView = LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_detail_full_map, this);
			pressAndHoldText = inflatedView.FindViewById<AHTextView>(Resource.Id.pressAndHoldText);
			pressAndHoldText.Text = Res.strings.press_and_hold_map_to_change_location;
			pressAndHoldText.Visibility = ViewStates.Visible;

			noSsaObjectsText = inflatedView.FindViewById<AHTextView>(Resource.Id.noSsaObjectsText);
			noSsaObjectsText.Text = Res.strings.no_ssa_objects;
			noSsaObjectsText.Visibility = ViewStates.Gone;

			mapButton = inflatedView.FindViewById<MapButtonsView>(Resource.Id.buttonsContainer);
			mapButton.ButtonsAction = this;
			UseAnimation = true;
		}

		public override void OnResume()
		{
			base.OnResume();
			// A fresh source is needed because OnPause cancels the previous one, and a cancelled
			// source can't be reset.
			cts = new CancellationTokenSource();
			viewModel.OnResume();
		}

		public override void OnPause()
		{
			viewModel.OnPause();
			cts.Cancel();
			base.OnPause();
		}

		public override void OnMapReady(GoogleMap map)
		{
			base.OnMapReady(map);
			map.UiSettings.SetAllGesturesEnabled(true);

			// Any tap hides the press-and-hold hint for good and closes an open marker info
			// window.
			map.MapClick += (sender, e) =>
			{
				if (pressAndHoldText != null && pressAndHoldText.Visibility != ViewStates.Gone)
				{
					pressAndHoldText.Visibility = ViewStates.Gone;
				}

				MapMarker?.HideInfoWindow();
			};

			// The view model receives this view as IDrawer plus callbacks for the banner and for
			// opening GPS settings, then is registered and initialised.
			viewModel = CreateViewModel(this, UpdateGeojsonAccessBannerVisibility, OpenSettings);

			ViewExtensions.Register(this, viewModel, null);
			viewModel.Init();

			map.SetOnCameraMoveListener(this);
			// The reason is recorded when a move starts, before OnCameraMove fires, so animations
			// from UpdateUserLocation do not end tracking.
			map.CameraMoveStarted += (sender, e) => cameraMovedByGesture = e.Reason == GoogleMap.OnCameraMoveStartedListener.ReasonGesture;

			mapButton.Visibility = viewModel.ShowButtons() ? ViewStates.Visible : ViewStates.Invisible;

			pressAndHoldText.Visibility = viewModel.ShowPressAndHoldText() ? ViewStates.Visible : ViewStates.Gone;

			// A hidden banner uses Invisible here and keeps its layout space, while
			// UpdateGeojsonAccessBannerVisibility uses Gone.
			noSsaObjectsText.Visibility = viewModel.ShowNoObjectMessage() ? ViewStates.Visible : ViewStates.Invisible;
		}

		/// <summary>
		/// A camera move made by a user gesture while a position is known drops tracking mode and stops location
		/// updates, so the user's pan is not overridden by the next fix.
		/// </summary>
		public void OnCameraMove()
		{
			if (UserLocation != null && cameraMovedByGesture)
			{
				mapButton?.ResetTrackingMode();
				StopListening();
			}

			// Info windows close on every camera move, programmatic ones included.
			MapMarker?.HideInfoWindow();
		}

		/// <summary>
		/// Handles each fix from the position listener. It stores the fix, moves the existing user
		/// marker or creates one once the map is available, then centres the camera at zoom 15 with
		/// bearing off. Null fixes are ignored, and exceptions are logged because an async void
		/// method can't pass them to a caller.
		/// </summary>
		async void UpdateUserLocation(Plugin.Geolocator.Abstractions.Position location)
		{
			try
			{
				if (location == null)
					return;

				UserLocation = new LocationPod(location);
				int zoom = 15;

				// Moving the existing marker avoids stacking a new user marker on every fix.
				if (UserMarker != null && UserMarker.Position != null)
				{
					UserMarker.Position = new LatLng(location.Latitude, location.Longitude);
				}
				else
				{
					UserMarker = MapHelper.AddUserLocationToMap(await WaitForMapAsync(), UserLocation);
				}

				OpenMapOnLocation(UserLocation, MapHelper.Bering.Off, zoom, true);
			}
			catch (Exception ex)
			{
				Logger.Verbose(new LoggerParams().WithExcpetion(ex));
			}
		}

		public async void ShowUserLocation()
		{
			int minDistance = 40;
			await StartGettingLocation(TimeSpan.FromMinutes(1), minDistance);
		}

		/// <summary>
		/// Keeps the current target and zoom but sets bearing and tilt to 0, animated on the UI
		/// thread, which returns the map to a flat, north-up view.
		/// </summary>
		async void NormalizeMap()
		{
			try
			{
				var map = await WaitForMapAsync();
				var builder = CameraPosition.InvokeBuilder();
				builder.Target(map.CameraPosition.Target);
				builder.Zoom(map.CameraPosition.Zoom);
				builder.Bearing(0);
				builder.Tilt(0);
				var cameraPosition = builder.Build();
				var cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);
				(Context as Activity).RunOnUiThread(() => map.AnimateCamera(cameraUpdate));
			}
			catch (Exception ex)
			{
				Logger.Verbose(new LoggerParams().WithExcpetion(ex));
			}
		}

		/// <summary>
		/// A position error ends tracking: updates stop, the button leaves tracking mode, and the
		/// error is logged.
		/// </summary>
		void OnListeningError(object sender, PositionErrorEventArgs e)
		{
			StopListening();
			mapButton?.ResetTrackingMode();
			Logger.Error("Failed to Get Location: " + e.Error);
		}

		void StopListening()
		{
			geolocator.StopListening(LocationUpdateType.TrackMe);
		}

		void OnPositionChanged(object sender, PositionEventArgs e)
		{
			UpdateUserLocation(e.Position);
		}

		/// <summary>
		/// Uses a separate GeolocatorWrapper from the field; StopListening goes through the field
		/// with the same LocationUpdateType.TrackMe.
		/// </summary>
		public async Task StartGettingLocation(TimeSpan minTime, double minDistance)
		{
			var locator = new GeolocatorWrapper();
			// When device location is off, the settings dialog is awaited and the button reset, so
			// the UI does not show tracking without any updates.
			if (!locator.IsGeolocationEnabled)
			{
				await viewModel.ShowSettingsDialog();
				mapButton.ResetTrackingMode();
				return;
			}

			locator.StartListening(OnPositionChanged, LocationUpdateType.TrackMe);
		}

		/// <summary>
		/// One-shot position request; a default span becomes 10 seconds. It replaces cts, so a
		/// later Cancel stops this request. Failures or cancellation are logged and give null.
		/// </summary>
		async Task<Plugin.Geolocator.Abstractions.Position> OnGetPosition(TimeSpan span = default)
		{
			if (span == default(TimeSpan))
			{
				span = TimeSpan.FromSeconds(10);
			}

			cts = new CancellationTokenSource();
			try
			{
				return await geolocator.GetPositionAsync(span, cts.Token);
			}
			catch (Exception ex)
			{
				Logger.Error(new LoggerParams().WithMessage("Failed to GetPositionAsync ").WithExcpetion(ex));
				return null;
			}
		}

		/// <summary>
		/// Also called by ShowMap to reapply the current mode. None cancels any pending request,
		/// stops updates and removes the user marker.
		/// </summary>
		public void OnTracking(TrackType type)
		{
			switch (type)
			{
				case TrackType.Follow:
					checkLocationPermissions();
					break;
				case TrackType.None:
					cts.Cancel();
					mapButton.ResetTrackingMode();
					StopListening();
					RemoveUserMarker();
					break;
				case TrackType.FollowWithHeading:
					(Context as Activity).RunOnUiThread(() => NormalizeMap());
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Asks the activity for location permission. When it is granted and device location is on,
		/// tracking starts on the UI thread. When device location is off, the device dialog is
		/// shown and the button reset. When permission is refused and the activity says a custom
		/// dialog is due, a dialog pointing to app settings is shown. Context must be a
		/// BaseActivity, or the cast throws.
		/// </summary>
		async void checkLocationPermissions()
		{
			var activity = (BaseActivity)Context;
			statusLocation = await activity.GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType.Location, MarshmallowPermission.Permission.Location);

			if (statusLocation == MarshmallowPermission.PermissionStatus.Granted)
			{
				Logger.Verbose("Check Device Location Settings Status");
				if (!new GeolocatorWrapper().IsGeolocationEnabled)
				{
					activity.CustomDeviceLocationDialog(null);
					mapButton.ResetTrackingMode();
					return;
				}

				activity.RunOnUiThread(() =>
				{
					Logger.Info("Device Location Enabled ShowUserLocation");
					ShowUserLocation();
				});
			}
			else if (activity.ShouldShowCustomDialog(MarshmallowPermission.Permission.Location))
			{
				activity.CustomPermissionDialog(Res.errors.location_services_disabled_title, activity.GoToAppDetailsSettings, ResourceManager.enable_app_location_permission, Res.strings.cancel, null);
				mapButton.ResetTrackingMode();
			}
		}

		public void ShowMap()
		{
			if (firstRun)
			{
				firstRun = false;
				// The first display loads the objects and fits the camera to them.
				OnRefreshButtonPress();
			}
			else
			{
				OnTracking(mapButton.TrackingType);
			}
		}

		/// <summary>
		/// Passed as the refresh callback. The camera is fitted to all objects with 100 px padding.
		/// LatLngBounds.Builder.Build throws when nothing was included, and in that case the camera
		/// falls back to the US centre at zoom 3.
		/// </summary>
		public async void SetZoomToFitAll()
		{
			GoogleMap map;
			try
			{
				map = await WaitForMapAsync();
			}
			catch (Exception ex)
			{
				Logger.Verbose(new LoggerParams().WithExcpetion(ex));
				return;
			}

			(Context as Activity).RunOnUiThread(() =>
			{
				CameraUpdate cameraUpdate;
				try
				{
					cameraUpdate = CameraUpdateFactory.NewLatLngBounds(CalculatePositionAndZoom(), 100);
				}
				catch
				{
					cameraUpdate = CameraUpdateFactory.NewLatLngZoom(MapHelper.ConvertToLatLong(MapHelper.MapCenterUS), 3);
				}
				map.AnimateCamera(cameraUpdate);
			});
		}

		/// <summary>
		/// Gathers the user marker, each marker position, each circle centre, and every polyline
		/// and polygon vertex into one bounds. Circle radii are not counted, so a large circle can
		/// reach past the fitted area.
		/// </summary>
		public LatLngBounds CalculatePositionAndZoom()
		{
			var builder = new LatLngBounds.Builder();
			if (UserMarker != null)
				builder.Include(UserMarker.Position);

			MarkersList.ForEach(m => builder.Include(m.Position));

			CircleList.ForEach(circle => builder.Include(circle.Center));

			PolylineList.ForEach(pLine => pLine.Points.ToList().ForEach(line => builder.Include(line)));

			PolygonsList.ForEach(pGons => pGons.Points.ToList().ForEach(line => builder.Include(line)));

			return builder.Build();
		}

		void OpenSettings()
		{
			(Context as Activity).RunOnUiThread(() =>
			{
				DeviceUtils.OpenGpsSettings(Context);
			});
		}

		public void OnRefreshButtonPress()
		{
			// Clear Map before refresh alerts
			cts.Cancel();
			ClearObjects();
			// Clearing is posted to the UI thread first, and SetZoomToFitAll is handed to the view
			// model as its completion callback.
			viewModel.RefreshGeojsonObjectsAsync(SetZoomToFitAll);
		}

		public async void OnMapTypeChange(bool isSelected)
		{
			try
			{
				(await WaitForMapAsync()).MapType = isSelected ? GoogleMap.MapTypeHybrid : GoogleMap.MapTypeNormal;
			}
			catch (Exception ex)
			{
				Logger.Verbose(new LoggerParams().WithExcpetion(ex));
			}
		}

		public void ClearObjects()
		{
			if (Context == null)
				return;

			(Context as Activity).RunOnUiThread(Clear);
		}

		/// <summary>
		/// After the base clear, a user marker is re-added from UserLocation when a fix is known,
		/// so a refresh keeps showing the user's position.
		/// </summary>
		public override async void Clear()
		{
			base.Clear();
			try
			{
				if (UserLocation != null)
				{
					UserMarker = MapHelper.AddUserLocationToMap(await WaitForMapAsync(), UserLocation);
				}
			}
			catch (Exception ex)
			{
				Logger.Verbose(new LoggerParams().WithExcpetion(ex));
			}
		}

		public void RunOnUiThread(Action action)
		{
			UiScheduler.Run(action);
		}

		public object ContextObject => Context;

		/// <summary>
		/// The banner callback given to the view model; here a hidden banner is Gone and frees its
		/// space.
		/// </summary>
		void UpdateGeojsonAccessBannerVisibility(bool isShowing)
		{
			noSsaObjectsText.Visibility = isShowing ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
