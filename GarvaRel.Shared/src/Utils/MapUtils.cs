/*
 * Computes a centre for map shapes by plain averaging: the points of a ring, the ring centres of a
 * polygon, and the polygon centres of a multipolygon. Each overload calls the one below it.
 */
using System.Collections.Generic;
using GarvaRel.Shared.ViewModel.MapModel;

namespace GarvaRel.Shared.Utils
{
    public static class MapUtils
    {
        public static AHLatLng GetCenter(List<AHLatLng> points)
        {
            var center = new AHLatLng(0, 0);

            // This is the arithmetic mean of latitudes and longitudes; for example, (0,0) and
            // (2,4) give (1,2).
            foreach (var point in points)
            {
                center.Lat += point.Lat;
                center.Long += point.Long;
            }

            var pointCount = points.Count;
            center.Lat = center.Lat / pointCount;
            center.Long = center.Long / pointCount;

            return center;
        }

        public static AHLatLng GetCenter(List<List<AHLatLng>> polygon)
        {
            var center = new AHLatLng(0, 0);

            foreach (var points in polygon)
            {
                // Each ring counts equally however many points it has, so rings centred at (0,0)
                // and (4,4) give (2,2) even if one of them has far more points.
                var ringCenter = GetCenter(points);
                center.Lat += ringCenter.Lat;
                center.Long += ringCenter.Long;
            }

            // polygon is an array of array of coordinates
            var pointCount = polygon.Count;
            center.Lat = center.Lat / pointCount;
            center.Long = center.Long / pointCount;

            return center;
        }

        public static AHLatLng GetCenter(List<List<List<AHLatLng>>> multipolygons)
        {
            var center = new AHLatLng(0, 0);

            foreach (var polygons in multipolygons)
            {
                // Polygons likewise count equally, whatever their size or number of rings.
                var polygonCenter = GetCenter(polygons);
                center.Lat += polygonCenter.Lat;
                center.Long += polygonCenter.Long;
            }

            var pointCount = multipolygons.Count;
            center.Lat = center.Lat / pointCount;
            center.Long = center.Long / pointCount;

            return center;
        }
    }
}
