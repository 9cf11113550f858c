/*
 * Lists the kinds of data a target selection can draw on: hierarchy, users, lists, queries,
 * location and attributes.
 */
namespace GarvaRel.Shared.Model.Iws
{
    public enum TargetMethod
    {
        OrganizationHierarchy,
        Users,
        DistributionLists,
        Query,
        Location,
        DistributionListsHierarchy,
        Attributes
    }
}
