/*
 * Running state of a schedule: still to be processed, started, stopped or paused.
 */
namespace GarvaRel.Shared.Model
{
    public enum ScheduleRunningState
    {
        TOBEPROCESSED,
        STARTED,
        STOPPED,
        PAUSED
    }
}
