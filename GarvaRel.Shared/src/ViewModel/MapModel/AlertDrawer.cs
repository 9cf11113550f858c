/*
 * Finds the alert with the given id among the connection's events and walks each feature's GeoJSON
 * geometry. The converted points, lines and polygons go to an IMapDrawer. Every converted position
 * is also recorded, so MinPoint and MaxPoint give the bounding box of the last Draw. Geometry
 * collections are walked recursively, and unknown geometry types are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json.Linq;

namespace GarvaRel.Shared.ViewModel.MapModel
{
    /// <summary>
    /// Draws the GeoJSON shapes of an alert through a map drawer, and keeps the bounds of what it
    /// drew. GeoJSON positions are [longitude, latitude].
    /// </summary>
    public class AlertDrawer
    {
        /// <summary>Colours as ARGB, width in pixels, of the alert areas.</summary>
        public const int StrokeColor = unchecked((int)0xFFD32F2F);
        /// <summary>
        /// StrokeColor needs the unchecked cast because its literal exceeds int.MaxValue, so it
        /// becomes a negative int with the same bits; this literal fits as it is.
        /// </summary>
        public const int FillColor = 0x40D32F2F;
        public const int StrokeWidth = 4;

        private readonly IMapDrawer drawer;
        private readonly int eventId;
        /// <summary>
        /// Every position Point converted since the last Draw began; Draw clears it first.
        /// </summary>
        private readonly List<AHLatLng> drawn = new List<AHLatLng>();

        public AlertDrawer(IMapDrawer drawer, int eventId)
        {
            this.drawer = drawer;
            this.eventId = eventId;
        }

        /// <summary>
        /// Corners are taken per axis, e.g. points (10,5) and (2,8) give min (2,5) and max (10,8);
        /// both are null before anything is drawn.
        /// </summary>
        public AHLatLng MinPoint => drawn.Count == 0 ? null : new AHLatLng(drawn.Min(p => p.Lat), drawn.Min(p => p.Long));

        public AHLatLng MaxPoint => drawn.Count == 0 ? null : new AHLatLng(drawn.Max(p => p.Lat), drawn.Max(p => p.Long));

        /// <summary>
        /// Draws every feature of the alert; false when the alert has none.
        /// </summary>
        public bool Draw()
        {
            drawn.Clear();
            var alert = OrganizationConnection.Instance?.Events.All.OfType<Alert>().FirstOrDefault(a => a.Id == eventId);
            if (alert == null || !alert.HasMap)
            {
                return false;
            }
            foreach (var geometry in alert.GeoJson.Features.Select(f => f.Geometry).Where(g => g != null))
            {
                DrawGeometry(geometry);
            }
            // True only when at least one position was converted.
            return drawn.Count > 0;
        }

        private void DrawGeometry(JObject geometry)
        {
            var coordinates = geometry["coordinates"];
            switch ((string)geometry["type"])
            {
                case "Point":
                    drawer.DrawPoint(Point(coordinates));
                    break;
                case "MultiPoint":
                    var points = Points(coordinates);
                    drawer.DrawMultiPoint(points, MapUtils.GetCenter(points));
                    break;
                case "LineString":
                    drawer.DrawMultiLineString(new List<List<AHLatLng>> { Points(coordinates) });
                    break;
                case "MultiLineString":
                    drawer.DrawMultiLineString(coordinates.Select(Points).ToList());
                    break;
                case "Polygon":
                    // Each ring of the polygon becomes its own point list; in GeoJSON the first
                    // ring is the outer boundary.
                    var polygon = coordinates.Select(Points).ToList();
                    drawer.DrawPolygon(polygon, MapUtils.GetCenter(polygon));
                    break;
                case "MultiPolygon":
                    var polygons = coordinates.Select(p => p.Select(Points).ToList()).ToList();
                    drawer.DrawMultiPolygon(polygons, MapUtils.GetCenter(polygons));
                    break;
                case "GeometryCollection":
                    foreach (var child in geometry["geometries"].OfType<JObject>())
                    {
                        DrawGeometry(child);
                    }
                    break;
            }
        }

        private AHLatLng Point(JToken position)
        {
            // GeoJSON gives longitude first, so index 1 becomes Lat and index 0 Long; e.g. [13.4,
            // 52.5] gives Lat 52.5, Long 13.4.
            var point = new AHLatLng((double)position[1], (double)position[0]);
            drawn.Add(point);
            return point;
        }

        private List<AHLatLng> Points(JToken positions) => positions.Select(Point).ToList();
    }
}
