/*
 * Plain data shapes for event, user-status and token payloads, converted to and from JSON through
 * Newtonsoft where attributes are present. Where a class uses JsonProperty, the wire key is
 * pinned, so a C# property can be renamed without changing the JSON. Editing a PropertyName
 * string, however, changes which key is read or written. Classes without attributes use their
 * property names as keys. None of these types hold logic or shared state; callers fill and read
 * them directly.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.AO
{
    public class APIAccessTokenDetails
    {
        // TOKEN DETAILS
        public int Nbf { get; set; }
        public int Exp { get; set; }
        public string Iss { get; set; }
        public List<string> Aud { get; set; }
        public string ClientId { get; set; }
        public string Sub { get; set; }
        public int AuthTime { get; set; }
        public string Idp { get; set; }

        // User Details
        public string OrgCode { get; set; }
        public List<string> Role { get; set; }

         // Constant Details
        public List<string> Scope { get; set; }
        public List<string> Amr { get; set; }

    }

    /// <summary>
    /// Has the same fields as APIAccessTokenDetails except Role, which here is one string instead
    /// of a list, so this shape fits a payload that carries a single role value.
    /// </summary>
    public class APIAccessTokenDetailsSingleRole
    {
        // TOKEN DETAILS
        public int Nbf { get; set; }
        public int Exp { get; set; }
        public string Iss { get; set; }
        public List<string> Aud { get; set; }
        public string ClientId { get; set; }
        public string Sub { get; set; }
        public int AuthTime { get; set; }
        public string Idp { get; set; }

        // User Details
        public string OrgCode { get; set; }
        public string Role { get; set; }

        // Constant Details
        public List<string> Scope { get; set; }
        public List<string> Amr { get; set; }

    }

    public class APIEventDetailsDTO
    {
        [JsonProperty(PropertyName = "Name")]
        public string Name { set; get; }
        [JsonProperty(PropertyName = "Description")]
        public string Description { set; get; }
        [JsonProperty(PropertyName = "EventStatus")]
        public string EventStatus { set; get; }
        /// <summary>
        /// The JSON key is PublishedBy while the property is PublishedByDetails; the nested object
        /// is read from the LOGIN_ID and DISPLAYNAME keys.
        /// </summary>
        [JsonProperty(PropertyName = "PublishedBy")]
        public PublishedBy PublishedByDetails { set; get; }
        [JsonProperty(PropertyName = "EventUserStatusValues")]
        public List<UserStatus> UserStatusList { set; get; }
    }

    public class UserStatus
    {
        [JsonProperty(PropertyName = "Name")]
        public string Name { set; get; } // StatusValue
        [JsonProperty(PropertyName = "CommonName")]
        public string CommonName { set; get; } // CommonName
        [JsonProperty(PropertyName = "SortOrder")]
        public long SortOrder { set; get; } // SortOrder

    }

    public class PublishedBy
    {
        [JsonProperty(PropertyName = "LOGIN_ID")]
        public string LoginId { set; get; }
        [JsonProperty(PropertyName = "DISPLAYNAME")]
        public string Displayname { set; get; }
    }

    public class APIEventSummary
    {
        public string StatusDescription { get; set; } // StatusDescription
        public string CommonName { get; set; } // CommonName
        public int UsersCount { get; set; } // Users
    }

    /// <summary>
    /// Pairs per-status counts with an overall UsersCount; no code here keeps that total equal to
    /// the sum of the eventSummaryList entries.
    /// </summary>
    public class APIEventSummaryModel
    {
        /// <summary>
        /// With no JsonProperty, this lower-case name is itself the JSON key.
        /// </summary>
        public List<APIEventSummary> eventSummaryList { get; set; }
        public int UsersCount { get; set; }
    }

    public class APIEventUsersSummaryDTO
    {
        [JsonProperty(PropertyName = "AffectedUsers")]
        public int AffectedUsers { set; get; }
        [JsonProperty(PropertyName = "EventUserStatusSummary")]
        public List<UserStatusSummary> UserStatusSummaryList { set; get; }
    }

    public class UserStatusSummary
    {
        [JsonProperty(PropertyName = "CommonName")]
        public string CommonName { set; get; }
        [JsonProperty(PropertyName = "Users")]
        public int UsersCount { set; get; }
    }

    public class APIUpdateStatusModel
    {
		[JsonProperty(PropertyName = "LOGIN_ID")]
		public string LOGIN_ID { set; get; }
        public string EventUserStatusValue { set; get; }
        public string Comments { set; get; }
        /// <summary>
        /// These outgoing keys carry a leading colon (":SyncStatus", ":SyncDetails"), unlike the
        /// other properties here, which use LOGIN_ID or their own names.
        /// </summary>
        [JsonProperty(PropertyName = ":SyncStatus")]
        public string UpdatedStatus { set; get; }
        [JsonProperty(PropertyName = ":SyncDetails")]
        public string UpdatedStatusDetails { set; get; }
    }
}
