/*
 * Acquires a device position for a map and hands it to the onLocationAcquired callback, using
 * GeolocatorWrapper set to the requested accuracy. Start runs at most one acquisition at a time,
 * guarded by hasStartedAcquiringLocation, which each exit path clears. Start,
 * getUserCurrentLocation, Cancel and SetStaticLocation all share one cancellation source, so once
 * it is cancelled it stays cancelled for this instance. SetStaticLocation cancels any lookup and
 * reports the given point instead.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using Plugin.Geolocator.Abstractions;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    class MapLocationRequest
    {
        readonly CancellationTokenSource cancelSource = new CancellationTokenSource();
        private readonly Action<LocationPod> onLocationAcquired;
        private readonly GeolocatorWrapper geolocator;
        private TimeSpan timeout;

        /// <summary>
        /// Set before the first await, so a second Start during a lookup returns early.
        /// </summary>
        bool hasStartedAcquiringLocation = false;

        public MapLocationRequest(int desiredAccuracy, TimeSpan timeout, Action<LocationPod> onLocationAcquired)
        {
            this.timeout = timeout;
            this.onLocationAcquired = onLocationAcquired;
            this.geolocator = new GeolocatorWrapper();
            this.geolocator.DesiredAccuracy = desiredAccuracy;

        }

        /// <summary>
        /// This is async void, so every exception is caught here. Cancellation is logged verbosely
        /// and other failures as errors, and the callback is not invoked in either case.
        /// </summary>
        public async void Start()
        {
            if (hasStartedAcquiringLocation)
            {
                Logger.Verbose("Return from here as location acquring is in progress. No need to start acquireding location again.");
                return;
            }
            try
            {
                hasStartedAcquiringLocation = true;
                Logger.Verbose("MapLocationRequest - start acquiring location");
                Position position = await geolocator.GetPositionAsync(
                     this.timeout,
                     cancelSource.Token);

                Logger.Verbose(string.Format(
                    "MapLocationRequest - location acquired: {0}",
                    position.ToLogString()));
                onLocationAcquired(new LocationPod(position));
                hasStartedAcquiringLocation = false;
            }
            catch (OperationCanceledException)
            {
                Logger.Verbose("MapLocationRequest - cancelled");
                hasStartedAcquiringLocation = false;
            }
            catch (Exception ex)
            {
                Logger.Error("MapLocationRequest - Start : failed acquiring location" + ex.Message);
                hasStartedAcquiringLocation = false;
            }
        }

        /// <summary>
        /// Returns null on any failure, cancellation included, instead of throwing. It passes a
        /// zero timeout to GetPositionAsync.
        /// </summary>
        public async Task<LocationPod> getUserCurrentLocation()
        {
            LocationPod loc = null;
            try
            {
                Logger.Verbose("MapLocationRequest - start acquiring location");
                Position pos = await geolocator.GetPositionAsync(System.TimeSpan.Zero, cancelSource.Token);


                Logger.Verbose(string.Format(
                    "MapLocationRequest - location acquired: {0}",
                    pos.ToLogString()));
                loc = new LocationPod(pos);
            }
            catch (Exception ex)
            {
                Logger.Error("MapLocationRequest - failed: " + ex.Message);
            }
            return loc;
        }

        /// <summary>
        /// Any exception raised while cancelling is swallowed.
        /// </summary>
        public void Cancel()
        {
            Logger.Verbose("MapLocationRequest - cancel requested");
            try
            {
                cancelSource.Cancel();
            }
            catch { }
        }

        /// <summary>
        /// The shared token is cancelled before the callback runs, so a lookup still in progress is
        /// asked to stop rather than report after the static point.
        /// </summary>
        public void SetStaticLocation(LocationPod location)
        {
            Logger.Verbose(string.Format(
                "MapLocationRequest - changed to static location: {0}",
                location.ToString()));

            try
            {
                cancelSource.Cancel();
            }
            catch { }
            onLocationAcquired(location);
        }
    }
}
