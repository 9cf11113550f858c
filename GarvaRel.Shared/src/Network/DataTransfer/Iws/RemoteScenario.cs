/*
 * XML shape of a scenario: its summary, the alert template under alertData, and the targeting
 * under userData.
 */
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class RemoteScenario
	{
		[XmlElement("scenario")]
		public RemoteScenarioSummary Summary { get; set; }

		[XmlElement("alertData")]
		public RemoteAlertTemplate AlertTemplate { get; set; }

		[XmlElement("userData")]
		public RemoteUserData UserData { get; set; }
	}
}
