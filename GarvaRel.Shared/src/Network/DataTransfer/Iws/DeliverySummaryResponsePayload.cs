/*
 * Gives XmlSerializer the shape of a delivery summary reply. An alerts list holds alert entries,
 * and each carries its response options and a tracking summary. The summary has targeted, sent,
 * acknowledged and no-response counts plus a tally per response.
 */
using GarvaRel.Shared.Model.Iws;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class DeliverySummaryResponsePayload
	{
		[XmlArray("alerts"), XmlArrayItem("alert")]
		public List<RemoteAlertTracking> Alerts { get; set; }
	}

	public class RemoteAlertTracking
	{
		[XmlArray("responseOptions"), XmlArrayItem("responseOption")]
		public List<ResponseOption> ResponseOptions { get; set; }

		[XmlElement("trackingSummary")]
		public RemoteTrackingSummary TrackingSummary { get; set; }
	}

	public class RemoteTrackingSummary
	{
		[XmlArray("responses"), XmlArrayItem("response")]
		public List<RemoteResponseTracking> ResponseCounts { get; set; }

		[XmlElement("targeted")]
		public int Targeted { get; set; }

		[XmlElement("sent")]
		public int Sent { get; set; }

		[XmlElement("ack")]
		public int Acknowledged { get; set; }

		[XmlElement("noResponse")]
		public int NoResponse { get; set; }
	}

	public class RemoteResponseTracking
	{
		[XmlAttribute("index")]
		public int Index { get; set; }

		/// <summary>
		/// The element text is the count and the index attribute is the key. A response element
		/// with index attribute 2 and text 5 reads as Index 2, Count 5.
		/// </summary>
		[XmlText]
		public int Count { get; set; }
	}
}
