using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	/// <summary>
	/// An error the SDK server answers with.
	/// </summary>
	public class ErrorResponse
	{
		[XmlAttribute("id")]
		public int Id { get; set; }

		[XmlElement("description")]
		public string Description { get; set; }

		[XmlElement("moreData")]
		public string MoreData { get; set; }
	}
}
