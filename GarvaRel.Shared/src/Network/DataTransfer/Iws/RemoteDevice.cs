/*
 * Data shapes for remote devices and alert recipients. RemoteDevice maps two XML attributes,
 * commonname in all lowercase and deliveryPriority in camel case. Its public DeviceType field has
 * no attribute, so XmlSerializer writes it as an element named after the field.
 * RemoteAlertUserData is one JSON page of recipient results: reachable and unreachable counts,
 * paging numbers, and per-login STATUS rows in UsersDataTable.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
    public class RemoteDevice
    {
        public DeviceType DeviceType;
        
        [XmlAttribute("commonname")]
        public string CommonName { get; set; }
        
        [XmlAttribute("deliveryPriority")]
        public string DeliveryPriority { get; set; }
    }

    public class RemoteAlertUserData
    {
        [JsonProperty("ReachableUsers")]
        public int ReachableUsers { get; set; }
        [JsonProperty("UnreachableUsers")]
        public int UnreachableUsers { get; set; }
        [JsonProperty("UsersDataTable")]
        public List<UsersDataTable> UsersDataTable { get; set; }
        [JsonProperty("PageNo")]
        public int PageNo { get; set; }
        [JsonProperty("UserPerPage")]
        public int UserPerPage { get; set; }
        [JsonProperty("TotalUser")]
        public int TotalUser { get; set; }
    }

    public class UsersDataTable
    {
        [JsonProperty("LOGIN_ID")]
        public string LOGIN_ID { get; set; }
        [JsonProperty("STATUS")]
        public string STATUS { get; set; }
    }
}
