using System.Xml.Serialization;

namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	/// <summary>
	/// The payload of an SDK request: the operation it asks for and that operation's argument.
	/// </summary>
	public abstract class RequestPayload
	{
		[XmlAttribute("operation")]
		public string Operation { get; set; }

		[XmlAttribute("arg")]
		public string Arg { get; set; }

		protected RequestPayload(string operation, string arg)
		{
			Operation = operation;
			Arg = arg;
		}

		protected RequestPayload()
		{
		}
	}
}
