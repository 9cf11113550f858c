using Plugin.Connectivity;
using Newtonsoft.Json;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json.Linq;

namespace GarvaRel.Shared.Model.Iws
{
    /// <summary>
    /// The AlertData contains the alert id of the provided alert
    /// </summary>
    public class AlertData
    {
        /// <summary>
        /// Id and Auid are both kept as strings exactly as received.
        /// </summary>
        public string Id { get; set; }
        public string Auid { get; set; }
    }

    public class ResponseCount
    {
        public string Id { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Count is the number of responses recorded for the option named by Text.
        /// </summary>
        public int Count { get; set; }
    }
}
