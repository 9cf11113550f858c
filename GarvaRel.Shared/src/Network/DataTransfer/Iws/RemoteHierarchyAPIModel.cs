/*
 * Json.NET mapping for hierarchy JSON: the ParentCommonName field fills Name and ChildCommonName
 * fills CommonName.
 */
using Newtonsoft.Json;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class RemoteHierarchyAPIModel
	{
		[JsonProperty("ParentCommonName")]
		public string Name { get; set; }

		[JsonProperty("ChildCommonName")]
		public string CommonName { get; set; }
	}
}
