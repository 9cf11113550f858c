/*
 * Request and response payload types for scenario and device queries. Each request class passes a
 * command name (GET-SCENARIOS, GET-SCENARIO or GET-DEVICES) and an empty string to RequestPayload,
 * and adds its filter or selector as a child element. The public parameterless constructors are
 * there because XmlSerializer needs them to create instances. Response classes map the
 * scenarios/scenario and devices/device XML lists, and APIOrgDevices with APIDeviceGroup maps JSON
 * device records.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
    public class RemoteScenarioSummary
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }
        [XmlElement("commonName")]
        public string CommonName { get; set; }
        [XmlElement("description")]
        public string Description { get; set; }
        [XmlElement("alertTitle")]
        public string AlertTitle { get; set; }
    }

    public class ScenariosRequestPayload : RequestPayload
    {
        [XmlElement("scenarios")]
        public ScenariosFilter Scenarios { get; set; }

        public ScenariosRequestPayload(ScenariosFilter filter) : base("GET-SCENARIOS", "")
        {
            Scenarios = filter;
        }

        public ScenariosRequestPayload()
        {

        }
    }

    public class ScenariosFilter
    {
        /// <summary>
        /// The getter always returns "Y" and the private setter discards any value, so the filter
        /// cannot be changed from outside. MobileScenariosFilter works the same way, with
        /// availableForMobile in place of availableInHomePage.
        /// </summary>
        [XmlElement("readyForPublish")]
        public string ReadyForPublish
        {
            get
            {
                return "Y";
            }
            private set { }
        }

        [XmlElement("availableInHomePage")]
        public string AvailableInHomePage
        {
            get
            {
                return "Y";
            }
            private set { }
        }
    }

    public class MobileScenariosRequestPayload : RequestPayload
    {
        [XmlElement("scenarios")]
        public MobileScenariosFilter Scenarios { get; set; }

        /// <summary>
        /// Uses the same GET-SCENARIOS command as ScenariosRequestPayload; only the filter element
        /// differs.
        /// </summary>
        public MobileScenariosRequestPayload(MobileScenariosFilter filter) : base("GET-SCENARIOS", "")
        {
            Scenarios = filter;
        }

        public MobileScenariosRequestPayload()
        {

        }
    }

    public class MobileScenariosFilter
    {
        [XmlElement("readyForPublish")]
        public string ReadyForPublish
        {
            get
            {
                return "Y";
            }
            private set { }
        }

        [XmlElement("availableForMobile")]
        public string AvailableForMobile
        {
            get
            {
                return "Y";
            }
            private set { }
        }
    }
    public class ScenarioRequestPayload : RequestPayload
    {
        [XmlElement("scenario")]
        public ScenarioSelector Scenario { get; set; }

        public ScenarioRequestPayload(string id) : base("GET-SCENARIO", "")
        {
            // Only Id is set, so CommonName stays null and XmlSerializer leaves the commonName
            // attribute out.
            Scenario = new ScenarioSelector()
            {
                Id = id
            };
        }

        public ScenarioRequestPayload()
        {
        }
    }

    public class ScenarioSelector
    {
        [XmlAttribute("commonName")]
        public string CommonName { get; set; }

        [XmlAttribute("id")]
        public string Id { get; set; }
    }

    public class ScenariosResponsePayload
    {
        /// <summary>
        /// Items are scenario elements inside a scenarios element. Each is read as a
        /// RemoteScenarioSummary, with id as an attribute and the other fields as child elements.
        /// </summary>
        [XmlArray("scenarios")]
        [XmlArrayItem("scenario")]
        public List<RemoteScenarioSummary> Scenarios { get; set; }
    }

    public class ScenarioResponsePayload
    {
        [XmlElement("scenarioResponse")]
        public RemoteScenario ScenarioResponse { get; set; }
    }

    public class TargetDevicesRequestPayload : RequestPayload
    {
        /// <summary>
        /// There is no filter element; the command name alone asks for the device list.
        /// </summary>
        public TargetDevicesRequestPayload() : base("GET-DEVICES", "")
        { }
    }

    public class TargetDevicesResponsePayload
    {
        [XmlArray("devices")]
        [XmlArrayItem("device")]
        public List<TargetDevice> Devices { get; set; }
    }

    public class TargetDevice
    {
        [XmlElement("deviceGroupName")]
        public string DeviceGroupName { get; set; }

        [XmlElement("deviceGroupCommonName")]
        public string DeviceGroupCommonName { get; set; }

        [XmlElement("deviceName")]
        public string DeviceName { get; set; }

        [XmlElement("deviceCommonName")]
        public string DeviceCommonName { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }
        /// <summary>
        /// DeliveryPriority and Selected have no XML attributes, so XmlSerializer treats them as
        /// elements named after the properties.
        /// </summary>
        public string DeliveryPriority { get; set; }

        public bool Selected { get; set; }
    }


    public class APIOrgDevices
    {
        /// <summary>
        /// The JSON key Name maps to DeviceName and CommonName maps to DeviceCommonName, here and
        /// in APIDeviceGroup, so the C# names differ from the names on the wire.
        /// </summary>
        [JsonProperty("Name")]
        public string DeviceName { get; set; }
        [JsonProperty("CommonName")]
        public string DeviceCommonName { get; set; }
        [JsonProperty("Status")]
        public string Status { get; set; }
        [JsonProperty("DeviceGroup")]
        public APIDeviceGroup DeviceGroup { get; set; }
        [JsonProperty("Type")]
        public string Type { get; set; }
    }

    public class APIDeviceGroup 
    {
        [JsonProperty("Name")]
        public string DeviceGroupName { get; set; }
        [JsonProperty("CommonName")]
        public string DeviceGroupCommonName { get; set; }
    }
}
