/*
 * Reads a reply whose hierarchy element wraps repeated node elements into a list of hierarchy
 * nodes.
 */
using GarvaRel.Shared.Model;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class HierarchyResponsePayload
	{
		[XmlArray("hierarchy"), XmlArrayItem("node")]
		public List<RemoteHierarchyNode> Hierarchy { get; set; }
	}
}
