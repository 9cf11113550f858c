/*
 * Defines the JSON models for publishing content: severity and type lists, scenario content with
 * its template details, target users, mass-device groups and response options. Several members are
 * sent under JSON names that differ from their C# names, for example Header goes out as Title and
 * Url as InfoLink. Whether a null member appears in the output depends on per-member
 * NullValueHandling attributes and on ShouldSerialize methods.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Shared.Network.DataTransfer.Iws
{
    public class PublishingAPISeverityType
    {
        /// <summary>
        /// Both lists use SeverityAPIModel, so type entries are read through SeverityCommonName and
        /// SeverityDisplayName as well.
        /// </summary>
        public List<SeverityAPIModel> SeverityList { get; set; }
        public List<SeverityAPIModel> TypeList { get; set; }
    }

    public class SeverityAPIModel
    {
        /// <summary>
        /// Bound to the JSON names CommonName and Name, not to the C# property names.
        /// </summary>
        [JsonProperty("CommonName")]
        public string SeverityCommonName { get; set; }
        [JsonProperty("Name")]
        public string SeverityDisplayName { get; set; }
    }

    public class TypeAPIModel
    {
        [JsonProperty("CommonName")]
        public string TypeCommonName { get; set; }
        [JsonProperty("Name")]
        public string TypeDisplayName { get; set; }
    }

    public class ScenarioContentAPIModel
    {
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty("CommonName")]
        public string CommonName { get; set; }
        [JsonProperty("TemplateCommonName")]
        public string TemplateCommonName { get; set; }
        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
        [JsonProperty("TargetUsers", NullValueHandling = NullValueHandling.Ignore)]
        public RemoteTargetUsersAPIModel TargetUsers { get; set; }
        /// <summary>
        /// Sent under "Content" and left out when null.
        /// </summary>
        [JsonProperty("Content", NullValueHandling = NullValueHandling.Ignore)]
        public RemoteAlertTemplateContentAPIModel AlertTemplateDetails { get; set; }
        [JsonProperty("TargetMassDevices", NullValueHandling = NullValueHandling.Ignore)]
        public RemoteTargetMassDevicesAPIModel TargetMassDevices { get; set; }
    }

    public class RemoteAlertTemplateContentAPIModel
    {
        /// <summary>
        /// Header is written as "Title" and Url as "InfoLink". Url is dropped when null.
        /// </summary>
        [JsonProperty("Title")]
        public string Header { get; set; }
        [JsonProperty("Body")]
        public string Body { get; set; }
        [JsonProperty("InfoLink", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }
        /// <summary>
        /// Delivery settings reuse the target-users shape.
        /// </summary>
        [JsonProperty("DeliverySettings", NullValueHandling = NullValueHandling.Ignore)]
        public RemoteTargetUsersAPIModel DeliverySettings { get; set; }
        [JsonProperty("ResponseOptions")]
        public ResponseOptionAPIModel[] ResponseOptions { get; set; }
        [JsonProperty("Type")]
        public string Type { get; set; }
        [JsonProperty("Severity")]
        public string Severity { get; set; }
    }

    public class ResponseOptionAPIModel
    {
        [JsonProperty("ResponseText")]
        public string ResponseText { get; set; }
        [JsonProperty("CallBridgeNumber")]
        public string CallBridgeNumber { get; set; }
        [JsonProperty("PassCode")]
        public string PassCode { get; set; }
    }

    public class RemoteTargetUsersAPIModel
    {
        /// <summary>
        /// These bool fields cannot be null, so the null-handling setting never drops them. They
        /// are written on every serialization and are false unless set.
        /// </summary>
        [JsonProperty("TargetAllUsers", NullValueHandling = NullValueHandling.Ignore)]
        public bool TargetAllUsers = false;
        [JsonProperty("TargetLocation", NullValueHandling = NullValueHandling.Ignore)]
        public bool TargetLocation = false;
        [JsonProperty("PersonalDevices")]
        public PersonalDevicesAPIModel PersonalDevices { get; set; }
        [JsonProperty("TargetGroups")]
        public RemoteDistributionListTargetAPIModel[] TargetGroups { get; set; }
        /// <summary>
        /// Json.NET calls a ShouldSerialize method named after the property. Returning false for
        /// null leaves TargetGroups out of the output instead of writing null.
        /// </summary>
        public bool ShouldSerializeTargetGroups()
        {
            return (TargetGroups != null); 
        }
        [JsonProperty("BlockGroups")]
        public RemoteDistributionListBlockedAPIModel[] BlockGroups { get; set; }
        /// <summary>
        /// Same convention as for TargetGroups, applied to BlockGroups.
        /// </summary>
        public bool ShouldSerializeBlockGroups()
        {
            return (BlockGroups != null);
        }
        /// <summary>
        /// These two arrays have neither null handling nor a ShouldSerialize method, so null values
        /// are written as JSON null.
        /// </summary>
        [JsonProperty("TargetUserNames")]
        public string[] TargetUserNames { get; set; }
        [JsonProperty("BlockUserNames")]
        public string[] BlockUserNames { get; set; }
    }

    public class RemoteTargetMassDevicesAPIModel
    {
        [JsonProperty("DeviceGroupOptions")]
        public MassDeviceGroupOptionsAPIModel[] MassDevicesGroup { get; set; }
    }

    public class PersonalDevicesAPIModel
    {
        [JsonProperty("Devices")]
        public List<DeviceAPIModel> Devices { get; set; }
    }

    public class DeviceAPIModel
    {
        [JsonProperty("DeviceCommonName")]
        public string DeviceCommonName { get; set; }
        [JsonProperty("Options")]
        public List<OptionAPIModel> Options { get; set; }
    }

    public class OptionAPIModel
    {
        [JsonProperty("Key")]
        public string Key { get; set; }
        [JsonProperty("Value")]
        public string Value { get; set; }
    }

    public class MassDeviceGroupOptionsAPIModel
    {
        /// <summary>
        /// Only DeviceName has an explicit JSON name, "DeviceGroupCommonName". DeviceCommonName and
        /// Type are serialized under their own names.
        /// </summary>
        [JsonProperty("DeviceGroupCommonName")]
        public string DeviceName { get; set; }
        public string DeviceCommonName { get; set; }
        public string Type { get; set; }
    }

    public class DeliveryPriorityAPIModel
    {
        /// <summary>
        /// The single string is sent under the JSON name "Options".
        /// </summary>
        [JsonProperty("Options")]
        public string DeliveryPriority { get; set; }
    }
}
