/*
 * Tells entry rows apart from header rows in distribution lists.
 */
namespace GarvaRel.Shared.ViewModel
{
    public enum DistributionListRowType
    {
        ListEntry,
        Header
    }
}
