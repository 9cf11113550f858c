/*
 * A mutable latitude/longitude pair, built from raw degrees or from a LocationPod's coordinates.
 */
using GarvaRel.Shared.Location;

namespace GarvaRel.Shared.ViewModel.MapModel
{
    /// <summary>
    /// A point on a map, in degrees.
    /// </summary>
    public class AHLatLng
    {
        public double Lat { get; set; }

        public double Long { get; set; }

        /// <summary>
        /// Takes latitude first, then longitude.
        /// </summary>
        public AHLatLng(double lat, double lng)
        {
            Lat = lat;
            Long = lng;
        }

        public AHLatLng(LocationPod location) : this(location.Latitude, location.Longitude)
        {
        }

        public override string ToString()
        {
            // Numbers are formatted with the current culture's conventions.
            return $"[AHLatLng: Lat={Lat}, Long={Long}]";
        }
    }
}
