/*
 * Two JSON shapes for device data. Devices holds a status and names, and nests one DeviceGroup
 * under the "DeviceGroup" key; that group carries its own names and an integer sort order, with
 * all keys fixed by JsonProperty.
 */
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.Common
{
	public class DeviceGroup
	{
        [JsonProperty(PropertyName = "CommonName")]
		public string CommonName { get; set; }

        [JsonProperty(PropertyName = "Name")]
		public string Name { get; set; }

        [JsonProperty(PropertyName = "SortOrder")]
		public int SortOrder { get; set; }
	}

    public class Devices
    {
        [JsonProperty(PropertyName = "Status")]
        public string Status { get; set; }
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "CommonName")]
        public string CommonName { get; set; }
        [JsonProperty(PropertyName = "DeviceGroup")]
        public DeviceGroup deviceGroup { get; set; }
    }

}
