/*
 * Models for scenario and distribution-list data. ScenarioListItems and the two APIModel classes
 * read JSON through Newtonsoft key mappings, while ScenarioSummary, AlertTemplate and Scenario are
 * plain objects with no attributes. Scenario combines an alert template with per-method Targeting
 * sets kept in a dictionary, and exposes each method through a named property.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.Iws
{
    public class ScenarioListItems
    {
        /// <summary>
        /// The list arrives under the JSON key "Data".
        /// </summary>
        [JsonProperty(PropertyName = "Data")]
        public List<ScenarioListAPIModel> ScenarioList { set; get; }
    }

    public class ScenarioListAPIModel
    {
        [JsonProperty(PropertyName = "Name")]
        public string Name { set; get; }
        [JsonProperty(PropertyName = "CommonName")]
        public string CommonName { set; get; }
        [JsonProperty(PropertyName = "Description")]
        public string Description { set; get; }
        [JsonProperty(PropertyName = "AlertTitle")]
        public string AlertTitle { set; get; }
        [JsonProperty(PropertyName = "IsReadyForPublish")]
        public bool IsReadyForPublish { set; get; }
    }

    public class DistributionListAPIModel
    {
        [JsonProperty(PropertyName = "Name")]
        public string Name { set; get; }
        [JsonProperty(PropertyName = "CommonName")]
        public string CommonName { set; get; }
        [JsonProperty(PropertyName = "Description")]
        public string Description { set; get; }
        /// <summary>
        /// The JSON keys ListType and Folder land in Type and Path, so the C# names here do not
        /// match the wire names.
        /// </summary>
        [JsonProperty(PropertyName = "ListType")]
        public string Type { set; get; }
        [JsonProperty(PropertyName = "Folder")]
        public string Path { set; get; }
    }

    /// <summary>
    /// Has the same names as ScenarioListAPIModel plus an Id, but no IsReadyForPublish and no JSON
    /// attributes.
    /// </summary>
    public class ScenarioSummary
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CommonName { get; set; }
        public string Description { get; set; }
        public string AlertTitle { get; set; }
    }

    public class AlertTemplate
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public string Type { get; set; }
        public string Severity { get; set; }
        public List<Network.DataTransfer.Iws.ResponseOption> Responses { get; set; }
        public string Url { get; set; }
        public bool ShouldSendResponse { get; set; }
        public Dictionary<string, Network.DataTransfer.Iws.TargetDevice> Devices { get; set; }
        public bool TargetAllUsers { get; set; }

        public bool TargetLocation { get; set; }
    }

    public class Scenario
    {
        public string Id { get; set; }
        public AlertTemplate AlertTemplate { get; set; }
		/// <summary>
		/// Targets must hold an entry for each TargetMethod read below. Each named property indexes
		/// the dictionary directly, so it throws KeyNotFoundException when its key is missing, or
		/// NullReferenceException when Targets itself is null.
		/// </summary>
		public	Dictionary<TargetMethod, Targeting> Targets { get; set; }

		public Targeting DistributionLists { get { return Targets[TargetMethod.DistributionLists]; } }
		public Targeting Attributes { get { return Targets[TargetMethod.Attributes]; } }
		public Targeting OrganizationHierarchy { get { return Targets[TargetMethod.OrganizationHierarchy]; } }
		public Targeting Users { get { return Targets[TargetMethod.Users]; } }

		public Network.DataTransfer.Iws.RemoteAlertUserData TotalTargetedUsers { get; set; }
	}
}
