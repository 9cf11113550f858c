/*
 * XML shapes of scenario and publish data exchanged with the SDK server, mapped by XmlSerializer
 * through the names in the attributes. RemoteAlertTemplate is what ScenarioMapper reads into the
 * editable alert, and RemoteAlertData carries the same kind of content with the scenario summary
 * it belongs to. ScenarioMapper matches distribution list targets and hierarchy nodes on their
 * common name, and a node supplies a missing path.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	/// <summary>
	/// The alert content of a scenario, as the SDK server sends it.
	/// </summary>
	public class RemoteAlertTemplate
	{
		[XmlElement("header")]
		public string Header { get; set; }

		[XmlElement("body")]
		public string Body { get; set; }

		[XmlElement("url")]
		public string Url { get; set; }

		[XmlElement("type")]
		public string Type { get; set; }

		[XmlElement("severity")]
		public string Severity { get; set; }

		/// <summary>
		/// XmlElement on a list means each responseOption element repeats directly under the
		/// template with no wrapping element. A template without any gives null, which
		/// ScenarioMapper turns into an empty list.
		/// </summary>
		[XmlElement("responseOption")]
		public List<ResponseOption> ResponseOptions { get; set; }

		[XmlElement("deliverySettings")]
		public RemoteDeliverySettings DeliverySettings { get; set; }
	}

	/// <summary>
	/// The alert content of a publish request, naming its scenario.
	/// </summary>
	public class RemoteAlertData
	{
		[XmlElement("scenario")]
		public RemoteScenarioSummary Scenario { get; set; }

		[XmlElement("header")]
		public string Header { get; set; }

		[XmlElement("body")]
		public string Body { get; set; }

		[XmlElement("type")]
		public string Type { get; set; }

		[XmlElement("severity")]
		public string Severity { get; set; }

		[XmlElement("responseOption")]
		public List<ResponseOption> ResponseOptions { get; set; }

		[XmlElement("deliverySettings")]
		public RemoteDeliverySettings DeliverySettings { get; set; }
	}

	public class RemoteDeliverySettings
	{
		[XmlAttribute("type")]
		public string Type { get; set; }

		/// <summary>
		/// Each device element repeats directly under deliverySettings, unwrapped.
		/// </summary>
		[XmlElement("device")]
		public List<RemoteDevice> Device { get; set; }
	}

	/// <summary>
	/// The published alert's ids.
	/// </summary>
	public class PublishResponseData
	{
		[XmlAttribute("id")]
		public string Id { get; set; }

		[XmlAttribute("auid")]
		public string Auid { get; set; }
	}

	public class RemoteDistributionListTarget
	{
		[XmlAttribute("commonname")]
		public string CommonName { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		/// <summary>
		/// This is kept as text. ScenarioMapper treats exactly "Y" as blocked and any other value
		/// as targeted.
		/// </summary>
		[XmlAttribute("isBlocked")]
		public string IsBlocked { get; set; }

		[XmlAttribute("type")]
		public string Type { get; set; }
	}

	/// <summary>
	/// A node of the distribution list hierarchy.
	/// </summary>
	public class RemoteHierarchyNode
	{
		[XmlAttribute("commonname")]
		public string CommonName { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		/// <summary>
		/// ScenarioMapper copies this to a distribution list target whose own path is empty.
		/// </summary>
		[XmlAttribute("path")]
		public string Path { get; set; }

		[XmlAttribute("type")]
		public string Type { get; set; }
	}
}
