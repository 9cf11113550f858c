/*
 * One response choice of an alert. Only responseText has an explicit XML name; the other two
 * serialize under their property names when set.
 */
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class ResponseOption
	{
		[XmlElement("responseText")]
		public string ResponseText { get; set; }

		public string CallBridgeNumber { get; set; }

		public string PassCode { get; set; }
	}
}
