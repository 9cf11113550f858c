/*
 * A blocked flag held as an enum, with the two members YES and NO.
 */
namespace GarvaRel.Shared.Model.Publish
{
    public enum BlockedStatus
    {
        YES,
        NO
    }
}
