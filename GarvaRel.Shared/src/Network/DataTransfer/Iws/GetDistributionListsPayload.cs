/*
 * Request payload for fetching distribution lists; it carries nothing beyond the two strings
 * passed to the base.
 */
namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
	public class GetDistributionListsPayload : RequestPayload
	{
		public GetDistributionListsPayload() : base("GET-DISTRIBUTION-LISTS", "")
		{ }
	}
}
