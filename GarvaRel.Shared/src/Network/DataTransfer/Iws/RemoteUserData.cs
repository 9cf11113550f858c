/*
 * Targeting data for a publish request: a mode attribute plus lists of hierarchy locations,
 * distribution lists, attribute targets, and raw attribute and device conditions. The lists marked
 * with XmlElement are written as repeated elements without a wrapper. Members with no XML
 * attribute fall back to XmlSerializer defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class RemoteUserData
	{
		[XmlAttribute("mode")]
		public string Mode { get; set; }

		[XmlElement("hierarchyLocation")]
		public List<RemoteHierarchyLocation> HierarchyLocations { get; set; }

		[XmlElement("distributionList")]
		public List<RemoteDistributionListTarget> DistributionLists { get; set; }

		[XmlElement("attributes")]
		public List<RemoteAttributeTarget> Attributes { get; set; }

		/// <summary>
		/// With no attribute, this list is written inside an OrgHierarchy wrapper element, and its
		/// items are named after the item type.
		/// </summary>
		public List<RemoteOrgHierarchyTarget> OrgHierarchy { get; set; }

		[XmlElement("attributeCondition")]
		public List<RemoteTargetingElement> AttributeConditions { get; set; }

		[XmlElement("deviceCondition")]
		public List<RemoteTargetingElement> DeviceConditions { get; set; }

        public List<RemoteUserTarget> Users { get; set; }
		public List<string> AlertDevices { get; set; }

		/// <summary>
		/// XmlSerializer also serializes public fields, so both flags are always written as
		/// elements, false unless set.
		/// </summary>
		public bool TargetAllUsers = false;

		public bool TargetLocation = false;
	}

	public class RemoteAttributeTarget
	{
		public string CommonName { get; set; }

		public string Type { get; set; }

		public List<string> ValueCommonNames { get; set; }

		public string IsBlocked { get; set; }
	}

	public class RemoteOrgHierarchyTarget
	{
		public string CommonName { get; set; }

		public string Type { get; set; }

		public List<string> ValueCommonNames { get; set; }

		public string IsBlocked { get; set; }
	}

    public class RemoteUserTarget
    {
        public string CommonName { get; set; }

        public string IsBlocked { get; set; }
    }
}
