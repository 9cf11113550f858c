/*
 * Defines the JSON body that lists which devices, users and distribution groups an alert targets
 * or blocks. Newtonsoft attributes fix each member's JSON name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Shared.Network.DataTransfer.Iws
{
    public class AlertTargetedUsersAPIModel
    {
        [JsonProperty("AlertDevices")]
        public List<string> AlertDevices { get; set; }
        [JsonProperty("TargetAllUserBase")]
        public bool TargetAllUserBase { get; set; }
        /// <summary>
        /// TargetCriteria and BlockCriteria are left out of the JSON when null. Every other member
        /// here is written even when null.
        /// </summary>
        [JsonProperty("TargetCriteria", NullValueHandling = NullValueHandling.Ignore)]
        public string TargetCriteria { get; set; }
        [JsonProperty("TargetUsers")]
        public string[] TargetUsers { get; set; }
        [JsonProperty("BlockCriteria", NullValueHandling = NullValueHandling.Ignore)]
        public string BlockCriteria { get; set; }
        [JsonProperty("BlockUsers")]
        public string[] BlockUsers { get; set; }
        /// <summary>
        /// Group entries use the distribution-list models that carry ValueCommonNames alongside
        /// CommonName and Type.
        /// </summary>
        [JsonProperty("TargetGroups")]
        public RemoteDistributionListTargetAPIModel[] TargetGroups { get; set; }
        [JsonProperty("BlockGroups")]
        public RemoteDistributionListBlockedAPIModel[] BlockGroups { get; set; }
    }

    public class RemoteDLTargetAPIModel
    {
        [JsonProperty("CommonName")]
        public string CommonName { get; set; }
        [JsonProperty("Type")]
        public string Type { get; set; }
    }

    public class RemoteDLBlockedAPIModel
    {
        [JsonProperty("CommonName")]
        public string CommonName { get; set; }
        [JsonProperty("Type")]
        public string Type { get; set; }
    }
}
