/*
 * Draws geometry on the map from AHLatLng points. Polygons are lists of point lists, and
 * multipolygons are lists of those. A center is passed for polygons, multipoints and
 * multipolygons, but not for lines or single points.
 */
using System.Collections.Generic;

namespace GarvaRel.Shared.ViewModel.MapModel
{
    public interface IMapDrawer
    {
        void DrawPoint(AHLatLng point);
        void DrawPolygon(List<List<AHLatLng>> polygon, AHLatLng center);
        void DrawMultiPoint(List<AHLatLng> points, AHLatLng center);
        void DrawMultiLineString(List<List<AHLatLng>> lines);
        void DrawMultiPolygon(List<List<List<AHLatLng>>> polygons, AHLatLng center);
    }
}
