using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Model.AO
{
    /// <summary>
    /// A page of the users of a personnel accountability event, as the API sends it.
    /// </summary>
    public class APIUserListModel
    {
        [JsonProperty(PropertyName = "TotalRecords")]
        public int TotalRecords { get; set; }

        [JsonProperty(PropertyName = "EventUsers")]
        public List<AOUser> UserList { get; set; } = new List<AOUser>();
    }

    /// <summary>
    /// A user of an accountability event with the status the user reported. Two entries are the
    /// same user when their login ids match.
    /// </summary>
    public class AOUser
    {
        [JsonProperty(PropertyName = "LOGIN_ID")]
        public string LoginId { get; set; }

        [JsonProperty(PropertyName = "UserProperties")]
        public AOUserProperties UserProperties { get; set; }

        [JsonProperty(PropertyName = "EventUserStatus")]
        public AOEventUserStatus EventUserStatus { get; set; }

        public override bool Equals(object obj)
        {
            return obj is AOUser other && string.Equals(LoginId, other.LoginId);
        }

        public override int GetHashCode()
        {
            return LoginId == null ? 0 : LoginId.GetHashCode();
        }
    }

    public class AOUserProperties
    {
        [JsonProperty(PropertyName = "DISPLAYNAME")]
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// The status a user reported for an event, and when.
    /// </summary>
    public class AOEventUserStatus
    {
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "CommonName")]
        public string CommonName { get; set; }

        [JsonProperty(PropertyName = "UpdatedOn")]
        public string UpdatedOn { get; set; }

        [JsonProperty(PropertyName = "Comments")]
        public string Comments { get; set; }

        [JsonProperty(PropertyName = "UpdatedByAO")]
        public AOUpdatedBy UpdatedByAO { get; set; }
    }

    /// <summary>
    /// The accountability officer who set a user's status.
    /// </summary>
    public class AOUpdatedBy
    {
        [JsonProperty(PropertyName = "AODisplayName")]
        public string AODisplayName { get; set; }
    }

    /// <summary>
    /// One user's status in an event, with the user properties asked for.
    /// </summary>
    public class UserHistoryDetails
    {
        [JsonProperty(PropertyName = "EventUserStatus")]
        public AOEventUserStatus EventUserStatus { get; set; }

        [JsonProperty(PropertyName = "UserProperties")]
        public Dictionary<string, string> UserProperties { get; set; } = new Dictionary<string, string>();
    }
}
