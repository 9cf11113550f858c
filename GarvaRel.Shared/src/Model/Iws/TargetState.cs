/*
 * Marks a target as blocked, targeted or neither.
 */
namespace GarvaRel.Shared.Model.Iws
{
    public enum TargetState
    {
        Blocked,
        Targeted,
        None
    }
}
