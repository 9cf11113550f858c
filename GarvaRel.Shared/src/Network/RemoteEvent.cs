/*
 * Defines the JSON body for posting a mobile event. PostEventBody wraps one RemoteEvent, which
 * carries identifiers, text and a RemoteLocation. The attachment count itself is kept out of the
 * JSON and is sent instead as a Key/Value entry in EventParameters, which is omitted from the
 * output while it is null.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GarvaRel.Shared.Network
{
    internal class PostEventBody
    {
        public RemoteEvent MobileEvent { get; set; }
    }

    internal class RemoteLocation
    {
        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public double Altitude { get; set; }

        public long TimeStamp { get; set; }

    }

    internal class RemoteEvent
    {
        public string PhoneNumber { get; set; }

        public string PanicId { get; set; }

        public string Message { get; set; }

        public RemoteLocation Location { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public string UserId { get; set; }

        [JsonIgnore]
        private UInt16 _numberOfAttachments = 0;

        [JsonIgnore]
        public UInt16 NumberOfAttachments
        {
            // Zero is ignored, so the count keeps its previous value and EventParameters is not
            // touched. For example, setting 3 stores 3 and yields one entry with Key
            // "NumberOfAttachments" and Value "3".
            set
            {
                if (value > 0)
                {
                    _numberOfAttachments = value;
                    addToDictionary("NumberOfAttachments", _numberOfAttachments.ToString());
                }
            }
            get
            {
                return _numberOfAttachments;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Dictionary<string, string>> EventParameters { get; set; }

        private void addToDictionary(string key, string value)
        {
            // Each call starts a new list, so EventParameters holds only the single Key/Value pair
            // from the latest call.
            EventParameters = new List<Dictionary<string, string>>();
            Dictionary<string, string> events = new Dictionary<string, string>();
            if (events != null)
            {
                events.Add("Key", key);
                events.Add("Value", value);
            }
            EventParameters.Add(events);
        }
    }
}
