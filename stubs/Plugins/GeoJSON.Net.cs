// Stand-in for the GeoJSON.Net package: the FeatureCollection / Feature shapes read from an alert's GeoJSON.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeoJSON.Net.Feature
{
    public class Feature
    {
        [JsonProperty("type")] public string Type { get; set; } = "Feature";
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)] public string Id { get; set; }
        /// <summary>
        /// The geometry stays raw JSON, unlike GeoJSON.Net, which parses it into typed geometry
        /// objects.
        /// </summary>
        [JsonProperty("geometry")] public JObject Geometry { get; set; }
        [JsonProperty("properties")] public Dictionary<string, object> Properties { get; set; }
    }

    public class FeatureCollection
    {
        [JsonProperty("type")] public string Type { get; set; } = "FeatureCollection";
        [JsonProperty("features")] public List<Feature> Features { get; set; } = new List<Feature>();
    }
}
