/*
 * The action asked of a schedule: none, start, delete or update.
 */
namespace GarvaRel.Shared.Model
{
    public enum ScheduleState
    {
        None,
        Start,
        Delete,
        Update
    }
}
