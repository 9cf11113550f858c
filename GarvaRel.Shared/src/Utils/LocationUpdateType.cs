/*
 * How location updates are sent: track me, silent ping or none.
 */
namespace GarvaRel.Shared.Utils
{
    public enum LocationUpdateType
    {
        TrackMe,
        SilentPing,
        None
    }
}
