/*
 * XML shape of a hierarchy targeting entry: a commonname attribute followed by repeated path
 * elements. Each path's text is the path, and its isBlocked attribute is kept as a string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class RemoteHierarchyTarget
	{
		[XmlText]
		public string Path { get; set; }

		[XmlAttribute("isBlocked")]
		public string IsBlocked { get; set; }  
	}

	public class RemoteHierarchyLocation
	{
		[XmlAttribute("commonname")]
		public string CommonName { get; set; }

		[XmlElement("path")]
		public List<RemoteHierarchyTarget> TargetedPaths { get; set; }
	}
}
