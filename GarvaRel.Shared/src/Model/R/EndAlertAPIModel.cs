/*
 * Carries an alert duration as a string, written under the JSON key ":AlertDuration", including
 * its leading colon.
 */
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.R
{
    public class EndAlertAPIModel
    {
        [JsonProperty( ":AlertDuration" )]
        public string AlertDuration { get; set; }
    }
}
