/*
 * Shows an alert's shapes on a full-screen map. The event id from the launching intent goes,
 * together with this activity, into an AlertDrawer, which is built inside the view-model factory
 * that the map view invokes. The drawer calls back through the IMapDrawer methods, and of these
 * only points and polygons reach the map view here. When the view model reports that drawing has
 * finished, the camera is fitted to its min and max points. Each lifecycle callback is forwarded
 * to the map view so the embedded map follows the activity's state.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;

using GarvaRel.Shared.ViewModel.MapModel;
using System.Collections.Generic;
using GarvaRel.Shared;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.Map
{
    /// <summary>
    /// Orientation, screen size and keyboard changes are declared as handled, so rotating the
    /// device does not recreate the activity and the drawn map is kept.
    /// </summary>
    [Activity(Label = "AlertMapActivity", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.KeyboardHidden)]
    public class AlertMapActivity : BaseActivity, IMapDrawer
    {
        /// <summary>
        /// Intent extra key under which the caller passes the alert's event id.
        /// </summary>
        public const string EventId = "EventId";

        private int eventId;
        private AHMapViewFull aHMapView;

        AHTextView networkWarning;

        protected override void ManageOnCreate(Bundle bundle)
        {
            ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);
            SetContentView(Resource.Layout.activity_show_map);

            var toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);

            aHMapView = FindViewById<AHMapViewFull>(Resource.Id.ahMapView);

            FindViewById<TextView>(Resource.Id.warning).Text = Res.strings.no_network_connectivity;
            FindViewById<TextView>(Resource.Id.pressAndHoldText).Text = Res.strings.press_and_hold_map_to_change_location;

            // Falls back to -1 when the extra is missing, and that value is still passed on to
            // AlertDrawer.
            eventId = this.Intent.GetIntExtra(EventId, -1);


            // The factory is attached before aHMapView.OnCreate(bundle) runs. Its first argument
            // is handed to the view model and its third becomes OpenLocationSettings.
            aHMapView.CreateViewModel += (i, u, o) =>
            {
                var viewModel = new AlertMapViewModel(i, new AlertDrawer(this, eventId))
                {
                    OpenLocationSettings = o
                };
                // The camera is positioned only after drawing finishes, because MinPoint and
                // MaxPoint are read from the view model at that moment.
                viewModel.OnFinishedDrawing = () =>
                {
                    aHMapView.PositionCamera(viewModel.MinPoint, viewModel.MaxPoint);
                };
                return viewModel;
            };
            SetUpActionBar(toolbar, Res.strings.map, true, false);
            aHMapView.OnCreate(bundle);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void OnResume()
        {
            base.OnResume();
            aHMapView.OnResume();
        }

        protected override void OnPause()
        {
            // The map is paused before the base pause, which is the reverse of the resume order.
            aHMapView.OnPause();
            base.OnPause();
        }

        protected override void ManageOnDestroy()
        {
            aHMapView.OnDestroy();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // The map view writes its state into the same bundle that ManageOnCreate later passes
            // back to aHMapView.OnCreate.
            aHMapView.OnSaveInstanceState(outState);
            base.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            aHMapView.OnLowMemory();
            base.OnLowMemory();
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        protected override void ManageThemeChange()
        {
        }

        /// <summary>
        /// As an async void interface method, its exceptions could not reach the caller, so they
        /// are caught here and logged at verbose level. The point is drawn as a circle with radius
        /// 1.
        /// </summary>
        async void IMapDrawer.DrawPoint(AHLatLng point)
        {
            try
            {
                await aHMapView.DrawCircle(MapHelper.ConvertToLatLong((point)), 1);
            }
            catch (Exception e)
            {
                Logger.Verbose(LoggerParams.Create("Failed to draw circle on map")
                    .WithExcpetion(e));
            }
        }

        /// <summary>
        /// The center argument is not used. The polygon's rings are passed to the map view
        /// unchanged, and failures are logged like the point case.
        /// </summary>
        async void IMapDrawer.DrawPolygon(List<List<AHLatLng>> polygon, AHLatLng center)
        {
            try
            {
                await aHMapView.DrawPolygon(polygon);
            }
            catch (Exception e)
            {
                Logger.Verbose(LoggerParams.Create("Failed to draw polygon on map")
                    .WithExcpetion(e));
            }
        }

        void IMapDrawer.DrawMultiPoint(List<AHLatLng> points, AHLatLng center)
        {
        }

        void IMapDrawer.DrawMultiLineString(List<List<AHLatLng>> lines)
        {
        }

        void IMapDrawer.DrawMultiPolygon(List<List<List<AHLatLng>>> polygons, AHLatLng center)
        {
        }
    }
}
