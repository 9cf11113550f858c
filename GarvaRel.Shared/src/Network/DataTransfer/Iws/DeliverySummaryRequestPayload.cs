/*
 * Builds the INFOCASTING request that asks for one alert's delivery summary. The alert id becomes
 * the id attribute of an infocasting element, and that element's type and includeTracking values
 * are fixed.
 */
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class DeliverySummaryRequestPayload : RequestPayload
	{
		[XmlElement("infocasting")]
		public DeliverySummaryInfocasting Infocasting { get; set; }

		public DeliverySummaryRequestPayload(string alertId) : base("INFOCASTING", "")
		{
			Infocasting = new DeliverySummaryInfocasting(alertId);
		}

		public DeliverySummaryRequestPayload()
		{
		}
	}

	public class DeliverySummaryInfocasting
	{
		[XmlAttribute("id")]
		public string Id { get; set; }

		[XmlAttribute("type")]
		public string Type { get { return "ALERT-LIST"; } set { } }

		[XmlElement("includeTracking")]
		public string IncludeTracking { get { return "Y"; } set { } }

		public DeliverySummaryInfocasting(string alertId)
		{
			Id = alertId;
		}

		public DeliverySummaryInfocasting()
		{
		}
	}
}
