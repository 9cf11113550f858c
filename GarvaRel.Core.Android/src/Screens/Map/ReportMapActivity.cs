/*
 * Lets the user pick a location on a full-screen map and hands it back to the caller. The initial
 * user location and map center arrive as LatLng parcelables in the intent. The view model, toolbar
 * and initial marker and camera are all set up inside the map view's CreateViewModel handler, so
 * viewModel stays null until the map view raises that event. A long press moves the marker and
 * stores the point in the view model. Leaving by back or the home arrow returns the point as the
 * UserLocation extra with Result.Ok. Lifecycle events are forwarded to the map view.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.MapModel;
using Newtonsoft.Json;
using S=Shared.Utils;
using Shared.Utils;
using AndroidX.AppCompat.Widget;
using Android.Graphics;
using AndroidX.Core.Content;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
namespace GarvaRel.Core.Android.Source.Screens.Map
{
    [global::Android.App.Activity(Label = "ReportMapActivity", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class ReportMapActivity : BaseActivity
    {
        /// <summary>
        /// Zoom 15 is used when a user location is known; otherwise zoom 3 shows a wide area.
        /// </summary>
        private const int DefaultZoom = 15;
        private const int GlobalZoom = 3;

        public const string UserLocation = "UserLocation";
        public const string MapCenter = "MapCenter";
        public const int PickLocationRequest = 21;

        ComposeReportMapViewModel viewModel;
        AHMapViewFull aHMapView;
        AHTextView pressAndHoldText;
        LatLng userMarker;
        LatLng mapCenter;
        Toolbar toolbar;

        protected override void ManageOnCreate(global::Android.OS.Bundle bundle)
        {
            ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);
            SetContentView(Resource.Layout.activity_show_map);

            aHMapView = FindViewById<AHMapViewFull>(Resource.Id.ahMapView);
            pressAndHoldText = FindViewById<AHTextView>(Resource.Id.pressAndHoldText);
            // Either extra may be missing and then comes back null. The handler below converts
            // only non-null values.
            userMarker = (LatLng)Intent.GetParcelableExtra(UserLocation);
            mapCenter = (LatLng)Intent.GetParcelableExtra(MapCenter);
            // The handler gets three arguments but uses only openLocationSettings. It must return
            // the view model it builds.
            aHMapView.CreateViewModel += (drawer, updateMapCoordinates, openLocationSettings) =>
                {
                    var mapCenterCoorinates = mapCenter != null ? new AHLatLng(mapCenter.Latitude, mapCenter.Longitude) : null;
                    var userLocationCoorinates = userMarker != null ? new AHLatLng(userMarker.Latitude, userMarker.Longitude) : null;
                    viewModel = new ComposeReportMapViewModel(mapCenterCoorinates, userLocationCoorinates);
                    viewModel.OpenLocationSettings = openLocationSettings;
                    toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
                    // The toolbar setup reads viewModel.Title, so it has to run after viewModel is
                    // assigned, as it does here.
                    SetUpActionBar(toolbar);
                    SetNewLocationView();
                    return viewModel;
                };
            // The handler is attached before the map view is created.
            aHMapView.OnCreate(bundle);
        }
        private void SetUpActionBar(Toolbar toolbar)
        {
            SetSupportActionBar(toolbar);
            var actionBar = SupportActionBar;
            actionBar.SetHomeAsUpIndicator(Resource.Drawable.abc_ic_ab_back_material);
            actionBar.SetDisplayHomeAsUpEnabled(true);
            actionBar.Title = "";
            var toolBarTitle = (TextView)toolbar.FindViewById(Resource.Id.titleText);
            toolBarTitle.Text = viewModel.Title;
            toolBarTitle.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.textHeadingColor)));
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The home arrow goes through OnBackPressed so that the result is set on that exit as
            // well.
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                this.OnBackPressed();
            }
            return base.OnOptionsItemSelected(item);
        }
        public override void OnBackPressed()
        {
            var data = new Intent();
            // Sets Result.Ok even when no location was chosen. In that case the UserLocation extra
            // is null.
            var loc = viewModel.UserLocation != null ? MapHelper.ConvertToLatLong(viewModel.UserLocation) : null;
            data.PutExtra(UserLocation, loc);
            SetResult(Result.Ok, data);
            base.OnBackPressed();
        }
        public void SetNewLocationView()
        {          
            pressAndHoldText.Visibility = global::Android.Views.ViewStates.Visible;
            pressAndHoldText.Text = Res.strings.press_and_hold_map_to_change_location;

            // A known location gets a marker and a close zoom. Otherwise the camera only centers
            // on MapCenter at the global zoom.
            if (viewModel.UserLocation != null)
            {                
                aHMapView.DrawMarker(viewModel.UserLocation);
                aHMapView.SetCameraPosition(viewModel.MapCenter, DefaultZoom, false);
            }
            else
            {
                aHMapView.SetCameraPosition(viewModel.MapCenter, GlobalZoom, false);
            }
            // Subscribes long presses. This method runs once, from the CreateViewModel handler.
            aHMapView.OnMapLongPress += SetNewPosition;
        }
        async void SetNewPosition(LatLng point)
        {
            var marker = new AHLatLng(point.Latitude, point.Longitude);
            // The point is stored before the address lookup, so leaving while the lookup is
            // pending still returns it.
            viewModel.UserLocation = marker;
            var address = await MapHelper.ReverseGeocode(this, marker);
            // The title is set before the marker is drawn, which lets the new marker carry the
            // address.
            aHMapView.SetMarkerTitle(address);
            aHMapView.DrawMarker(marker);
            aHMapView.SetCameraPosition(marker);
        }

        protected override void OnResume()
        {
            base.OnResume();
            aHMapView.OnResume();
        }
        
        protected override void OnPause()
        {
            aHMapView.OnPause();   
            base.OnPause();
        }

        protected override void ManageOnDestroy()
        {
            aHMapView.OnDestroy();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // The map view's state is saved into the bundle before the base call.
            aHMapView.OnSaveInstanceState(outState);   
            base.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            aHMapView.OnLowMemory();   
            base.OnLowMemory();
        }

        protected override void ManageThemeChange()
        {
            // ignored
        }
    }
}
