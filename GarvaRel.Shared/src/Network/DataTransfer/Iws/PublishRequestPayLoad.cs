/*
 * Builds the ALERTSCENARIO publish request from a scenario id, an alert template and response
 * options, and defines the reply read back. The full constructor also adds targeting user data and
 * delivery settings built from the selected devices. The short constructor sends only the alert
 * content.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Iws;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class PublishRequestPayLoad: RequestPayload
	{
		[XmlElement("infocasting")]
		public PublishInfocasting Infocasting { get; set; }

		public PublishRequestPayLoad(
			string scenarioId, 
			AlertTemplate alertTemplate,
			RemoteUserData remoteUserData,
			List<ResponseOption> responses,
			bool ShouldSendResponse,
			Dictionary<string, TargetDevice> devices) : base("INFOCASTING", "")
		{
			// Only the response text is copied, so CallBridgeNumber and PassCode stay null and
			// XmlSerializer leaves them out. When ShouldSendResponse is false the list stays empty
			// and no response options are published.
			List<ResponseOption> respOptions = new List<ResponseOption>();
			if (ShouldSendResponse)
			{
				for (int i = 0; i < responses.Count; ++i)
				{
					respOptions.Add(new ResponseOption()
					{
						ResponseText = responses[i].ResponseText
					});
				}
			}
			List<RemoteDevice> alertDevices = new List<RemoteDevice>();
			// Only devices flagged Selected are sent, and the dictionary keys are not used. For
			// example, three devices with two selected yield two device entries.
			var selectedDevices = devices.Values.Where((t) => t.Selected).ToList();
			foreach(var d in selectedDevices)
            {
				RemoteDevice rd = new RemoteDevice();
				rd.CommonName = d.DeviceCommonName;
				// A priority is copied only when it is non-empty; otherwise the RemoteDevice keeps
				// its own default.
				if(!string.IsNullOrEmpty(d.DeliveryPriority))
                {
					rd.DeliveryPriority = d.DeliveryPriority;
                }
				alertDevices.Add(rd);
            }

			// The delivery type is fixed to OPR for every device list built here.
			RemoteDeliverySettings deliverySetting = new RemoteDeliverySettings()
			{
				Type= "OPR",
				Device = alertDevices
			};

			Infocasting  =  new PublishInfocasting()
			{
				AlertData = new RemoteAlertData()
				{
					Scenario = new RemoteScenarioSummary()
					{
						Id = scenarioId
					},
					Header = alertTemplate.Title,
					Body = alertTemplate.Body,
					Type = alertTemplate.Type,
					Severity = alertTemplate.Severity,
					ResponseOptions = respOptions,
					DeliverySettings = deliverySetting
				},
				UserData = remoteUserData
			};
		}

		public PublishRequestPayLoad(string scenarioId,
			AlertTemplate alertTemplate,
			List<ResponseOption> responses) : base("INFOCASTING", "")
		{
			List<ResponseOption> respOptions = new List<ResponseOption>();
			// Unlike the full constructor, this one always copies the response options. It sets no
			// delivery settings or user data, so those elements are omitted.
			for (int i = 0; i < responses.Count; ++i)
			{
				respOptions.Add(new ResponseOption()
				{
					ResponseText = responses[i].ResponseText
				});
			}
			Infocasting  =  new PublishInfocasting()
			{
				AlertData = new RemoteAlertData()
				{
					Scenario = new RemoteScenarioSummary()
					{
						Id = scenarioId
					},
					Header = alertTemplate.Title,
					Body = alertTemplate.Body,
					Type = alertTemplate.Type,
					Severity = alertTemplate.Severity,
					ResponseOptions = respOptions
				}
			};
		}

		public PublishRequestPayLoad()
		{
		}
	}

	public class PublishInfocasting
	{
		[XmlAttribute("type")]
		public string Type { get { return "ALERTSCENARIO"; } set { } }

		[XmlElement("alertData")]
		public RemoteAlertData AlertData { get; set; }

		[XmlElement("userData")]
		public RemoteUserData UserData { get; set; }
	}

	public class PublishResponsePayload
	{
		[XmlElement("alert")]
		public PublishResponseData Alert { get; set; }
	}
}
