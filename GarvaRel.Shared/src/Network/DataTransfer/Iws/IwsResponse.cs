/*
 * Envelope for replies, read by XmlSerializer from a GarvaRelSdkResponse root. An error can appear
 * at top level or inside the payload. A successful payload holds an ok element with the server's
 * system date and the typed response body, such as a HierarchyResponsePayload.
 */
using System;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	[XmlRoot("GarvaRelSdkResponse")]
	public class IwsResponse<TResponsePayload>
	{
		[XmlElement("payload")]
		public ResponsePayload<TResponsePayload> Payload { get; set; }

		[XmlElement("error")]
		public ErrorResponse Error { get; set;} 
	}

	public class OkResponse<TResponsePayload>
	{
		[XmlElement("systemDate")]
		public DateTime SystemDate { get; set; }

		[XmlElement("responsePayload")]
		public TResponsePayload ResponsePayload { get; set;} 
	}

	public class ResponsePayload<TResponsePayload>
	{ 
		[XmlAttribute("type")]
		public string Type { get; set; }

		[XmlAttribute("trackId")]
		public string TrackId { get; set; }

		[XmlElement("ok")]
		public OkResponse<TResponsePayload> Ok { get; set; }

		[XmlElement("error")]
		public ErrorResponse Error { get; set; }
	}

}
