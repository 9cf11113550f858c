/*
 * Generic key and value pair used for the settings lists.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
	public class ResultPair<T>
	{
		public string Key { get; set; }

		public T Value { get; set; }
	}
}
