/*
 * Request payload asking for the hierarchy filtered to distribution lists. The constructor always
 * creates the filter, so every request writes a hierarchy element with type DISTLIST.
 */
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class HierarchyRequestPayload : RequestPayload
	{
		public class HierarchyFilter
		{
			[XmlAttribute("type")]
			public string Type { get { return "DISTLIST"; } set { } }
		}

		[XmlElement("hierarchy")]
		public HierarchyFilter hierarchy { get; set; }

		public HierarchyRequestPayload() : base("GET-HIERARCHY", "")
		{
			hierarchy = new HierarchyFilter();
		}
	}
}
