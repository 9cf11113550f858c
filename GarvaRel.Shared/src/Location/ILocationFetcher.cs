/*
 * Delivers a location asynchronously to the supplied callback.
 */
using System;
namespace GarvaRel.Shared.Location
{
    public interface ILocationFetcher
    {
        void fetchLocation(Action<LocationPod> locationCallback);
    }
}
