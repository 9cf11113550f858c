/*
 * Newtonsoft.Json fills each property from the JSON key of the same name, giving counts per
 * recipient type for targeted, sent, unanswered and responded, plus the individual responses.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.Reporting
{
    /// <summary>
    /// Recipient model, Extract from Notification JSON  
    /// </summary>
    public class Recipient
    {
        /// <summary>
        /// Common recipient property
        /// </summary>
        [JsonProperty("RecipientType")]
        public string RecipientType { get; set; }

        [JsonProperty("Targeted")]
        public int Targeted { get; set; }

        [JsonProperty("Sent")]
        public int Sent { get; set; }

        [JsonProperty("NoResponse")]
        public int NoResponse { get; set; }

        [JsonProperty("Responded")]
        public int Responded { get; set; }

        /// <summary>
        /// This list has no initial value, so it stays null when the JSON omits the key.
        /// </summary>
        [JsonProperty("Responses")]
        public List<Respons> Responses { get; set; }
    }
}
