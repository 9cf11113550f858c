/*
 * Defines the JSON shapes for an alert report summary (its recipients, Auid and status) and for a
 * response entry with an id, text and count. Explicit JsonProperty names keep the wire keys fixed
 * even if the properties are renamed in C#.
 */
using System.Collections.Generic;
using SQLite;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.Reporting
{
    public class AlertReportSummary
    {
        [JsonProperty("Recipient")]
        public List<Recipient> Recipient { get; set; }
        [JsonProperty("Auid")]
        public string Auid { get; set; }
        [JsonProperty("AlertStatus")]
        public string AlertStatus { get; set; }

    }

    public class Respons
    {
        [JsonProperty("Id")]
        public string Id { get; set; }
        [JsonProperty("Response")]
        public string Response { get; set; }
        [JsonProperty("Count")]
        public int Count { get; set; }


    }
}
