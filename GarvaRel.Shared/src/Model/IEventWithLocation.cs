/*
 * Optional location data for an event: a LocationPod and a flag saying whether one exists.
 */
using GarvaRel.Shared.Location;

namespace GarvaRel.Shared.Model
{
    public interface IEventWithLocation
    {
        bool HasLocation { get; }
        LocationPod Location { get; set; }
    }
}
