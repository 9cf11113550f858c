/*
 * Holds a condition element's child elements and attributes as raw XML, so XmlSerializer passes
 * them through without a fixed schema.
 */
using System.Xml;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class RemoteTargetingElement
	{
		[XmlAnyElement]
		public XmlElement[] Elements { get; set; }
		[XmlAnyAttribute]
		public XmlAttribute[] Attributes { get; set; }
	}
}
