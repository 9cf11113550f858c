/*
 * Helpers for Google Maps on Android. They convert the app's coordinate types to LatLng, widen
 * bounds to a minimum latitude span, add a user-position marker, move or animate the camera, and
 * reverse-geocode a point into a one-line address. The camera methods build their update on the
 * calling thread and apply it on the UI thread through the activity's RunOnUiThread. Because the
 * context is cast with "as", a non-Activity context becomes null, and the resulting exception is
 * caught and logged. Errors are logged rather than thrown, except in AddUserLocationToMap.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using GarvaRel.Shared;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.ViewModel.MapModel;

namespace GarvaRel.Core.Android.Source.Utils
{
    public static class MapHelper
    {
        /// <summary>
        /// On forces a north-up bearing of 0. Off keeps whatever bearing the map currently has.
        /// </summary>
        public enum Bering
        {
            On,
            Off
        }
        /// <summary>
        /// This is the fallback target, latitude 38 and longitude -97, that MoveCameraToLatLng uses
        /// when it has no position.
        /// </summary>
        public static AHLatLng MapCenterUS = new AHLatLng(38, -97);

        public const int DefaultZoom = 8;
        public const int EmergencyZoom = 15;

        public static LatLng ConvertToLatLong(AHLatLng latlong)
        {
            return new LatLng(latlong.Lat, latlong.Long);
        }

        public static LatLng CreateLatLong(LocationPod location)
        {
            // A null pod yields a null LatLng, which MoveCameraToLatLng treats as a request to
            // fall back to the US centre.
            if (location == null)
                return null;
            else
                return new LatLng(location.Latitude, location.Longitude);
        }

        public static LatLng CreateLatLong(Location location)
        {
            return new LatLng(location.Latitude, location.Longitude);
        }

        /// <summary>
        /// Only latitude is widened, symmetrically about the centre, and longitudes are kept. For
        /// example, with southwest latitude 40.0, northeast latitude 40.2 and a minimum of 1.0, the
        /// span 0.2 is below 1.0. The centre 40.1 then gives a new southwest of 39.6 and a new
        /// northeast of 40.6.
        /// </summary>
        public static LatLngBounds AdjustBoundsForMinimumLatitudeDegrees(LatLngBounds bounds, double minLatitudeDegrees)
        {
            var sw = bounds.Southwest;
            var ne = bounds.Northeast;
            if (Math.Abs(sw.Latitude - ne.Latitude) < minLatitudeDegrees)
            {
                var center = bounds.Center;
                sw = new LatLng(center.Latitude - minLatitudeDegrees / 2.0f, sw.Longitude);
                ne = new LatLng(center.Latitude + minLatitudeDegrees / 2.0f, ne.Longitude);
                bounds = new LatLngBounds(sw, ne);
            }

            return bounds;
        }

        public static Marker AddUserLocationToMap(GoogleMap googleMap, LocationPod location)
        {
            try
            {
                var mm = new MarkerOptions();
                mm.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_maps_indicator_current_position));
                mm.SetPosition(CreateLatLong(location));
                // Anchoring at (0.5, 0.5) centres the icon on the position instead of placing its
                // bottom edge there.
                mm.Anchor(0.5f, 0.5f);
                return googleMap.AddMarker(mm);
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to AddMarkerToMap: ").WithExcpetion(ex));
                // The original exception is only logged, and the caller receives a new Exception
                // with a fixed message.
                throw new Exception("Can't add Marker");
            }
        }

        /// <summary>
        /// Padding is in pixels around the bounds. LatLngBounds throws if the southwest latitude is
        /// above the northeast latitude, and that exception is caught and logged.
        /// </summary>
        public static void PositionCamera(Context context, GoogleMap googleMap, AHLatLng southwest, AHLatLng northeast, int padding = 100)
        {
            if (googleMap == null)
                return;
            try
            {
                var latLng = new LatLngBounds(ConvertToLatLong(southwest), ConvertToLatLong(northeast));
                var update = CameraUpdateFactory.NewLatLngBounds(latLng, padding);
                var activity = context as global::Android.App.Activity;
                activity.RunOnUiThread(() =>
                {
                    googleMap.AnimateCamera(update);
                });
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to Position camera: ").WithExcpetion(ex));
            }
        }

        public static void PositionCamera(Context context, GoogleMap googleMap, AHLatLng center, int zoom)
        {
            try
            {
                var update = CameraUpdateFactory.NewLatLngZoom(ConvertToLatLong(center), zoom);
                var activity = context as global::Android.App.Activity;
                activity.RunOnUiThread(() =>
                {
                    googleMap.AnimateCamera(update);
                });
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to Psition camera: ").WithExcpetion(ex));
            }
        }

        public static void MoveCameraToLatLng(Context context, GoogleMap googleMap, LocationPod locationPod, Bering bering, float zoom, bool animation)
        {
            MoveCameraToLatLng(context, googleMap, CreateLatLong(locationPod), bering, zoom, animation);
        }

        public static void MoveCameraToLatLng(Context context, GoogleMap googleMap, LatLng latLng, Bering bering, float zoom, bool animation)
        {
            try
            {
                // With no target, the camera goes to the US centre at zoom 3, overriding any zoom
                // passed in.
                if (latLng == null)
                {
                    latLng = ConvertToLatLong(MapCenterUS);
                    zoom = 3.0f;
                }
                CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
                builder.Target(latLng);
                // A zoom of 0 or below leaves zoom unset on the builder.
                if (zoom > 0)
                {
                    builder.Zoom(zoom);
                }
                if (bering == Bering.On)
                {
                    builder.Bearing(0);
                }
                // Tilt is always reset to 0, whatever the bearing option.
                builder.Tilt(0);
                CameraPosition cameraPosition = builder.Build();
                CameraUpdate cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);
                var activity = context as global::Android.App.Activity;
                activity.RunOnUiThread(() =>
                {
                    // With bearing Off, the current bearing is read from the map on the UI thread,
                    // and the position is rebuilt from the same builder so the map keeps its
                    // rotation.
                    if (bering == Bering.Off)
                        cameraUpdate = CameraUpdateFactory.NewCameraPosition(builder.Bearing(googleMap.CameraPosition.Bearing).Build());
                    if (animation)
                        googleMap.AnimateCamera(cameraUpdate);
                    else
                        googleMap.MoveCamera(cameraUpdate);
                });
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to Move camera: ").WithExcpetion(ex));
            }
        }

        /// <summary>
        /// Only one result is requested. An empty string is returned when the location is null, the
        /// geocoder finds nothing, or the lookup throws.
        /// </summary>
        public static async Task<string> ReverseGeocode(Context context, AHLatLng location)
        {
            try
            {
                if (location != null)
                {
                    var addresses = await new Geocoder(context).GetFromLocationAsync(location.Lat, location.Long, 1);
                    if (addresses.Any())
                        return ReverseGeocode(addresses.First());
                }
            }
            catch (Exception ex)
            {
                Logger.Error(new LoggerParams().WithMessage("Failed to get location: ").WithExcpetion(ex));
            }
            return string.Empty;
        }

        /// <summary>
        /// Null parts become empty strings, and the newline added by AppendLine is removed so the
        /// result is one line. For example, the parts "12", "Main St", "12345", "Springfield", "IL"
        /// and "USA" give "12 Main St 12345 Springfield IL USA". Trim strips only the ends, so
        /// missing middle parts leave doubled spaces.
        /// </summary>
        private static string ReverseGeocode(Address address)
        {
            StringBuilder stringBuilder = new StringBuilder();
            var subThoroughfare = address.SubThoroughfare == null ? "" : address.SubThoroughfare;
            var thoroughfare = address.Thoroughfare == null ? "" : address.Thoroughfare;
            var postalCode = address.PostalCode == null ? "" : address.PostalCode;
            var city = address.Locality == null ? "" : address.Locality;
            var state = address.AdminArea == null ? "" : address.AdminArea;
            var country = address.CountryName == null ? "" : address.CountryName;
            stringBuilder.AppendLine(subThoroughfare + " " + thoroughfare + " " + postalCode + " ");
            stringBuilder.Append(city + " " + state + " " + country);
            return stringBuilder.ToString().Replace(Environment.NewLine, "").Trim();
        }
    }
}
