/*
 * Marks whether a tracking event began or ended tracking.
 */
namespace GarvaRel.Shared.Model
{
    public enum TrackingEventType
    {
        TrackingStarted,
        TrackingStopped
    }
}
