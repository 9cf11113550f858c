/*
 * Thin wrapper over the IGeolocationManager resolved from DiContainer, plus an exception type and
 * a Position formatter for logs. Each call goes straight to the manager. StartListening and
 * StopListening choose among its three update modes by LocationUpdateType and run under a
 * per-instance lock.
 */
using Plugin.Geolocator.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared;

namespace GarvaRel.Source.Utils
{
    public class GetPositionTimeoutException : Exception
    {
        public GetPositionTimeoutException(String message)
            : base(message)
        {
        }
    }
    
    public static class PositionExtensions
    {
        /// <summary>
        /// Returns "null" for a missing position, so log lines need no check first.
        /// </summary>
        public static string ToLogString(this Position position)
        {
            if (position == null)
            {
                return "null";
            }
            return string.Format("lat={0}, lng={1}, alt={2}, accuracy={3}, timestamp={4}", position.Latitude, position.Longitude, position.Altitude, position.Accuracy, position.Timestamp);
        }
    }

    public class GeolocatorWrapper
    {
        /// <summary>
        /// Resolved once in the constructor; every member here forwards to it.
        /// </summary>
        private readonly IGeolocationManager geolocator;
        private readonly object geolocatorLocker = new object();

        public GeolocatorWrapper()
        {
            geolocator = DiContainer.Default.Resolve<IGeolocationManager>();            
        }

        public async Task<Position> GetPositionAsync(TimeSpan timeOut, CancellationToken cancelToken = default(CancellationToken))
        {
            return await geolocator.GetCurrentLocation(timeOut, cancelToken);        
        }

        public bool IsGeolocationEnabled
        {
            get
            {
                return geolocator.LocationServicesEnabled();
            }
        }

        /// <summary>
        /// Each read calls the manager again and returns a new task.
        /// </summary>
        public Task<bool> IsAppLevelLocationPermissionEnabledAsync
        {
            get
            {
                return geolocator.IsAppLevelLocationPermissionEnabledAsync();
            }
        }

        public double DesiredAccuracy
        {
            get
            {                
                return geolocator.DesiredAccuracy;
            }
            set
            {                
                geolocator.DesiredAccuracy = value;                
            }
        }

        public void StopLocationService()
        {
            geolocator.StopLocationService();
        }
                
        /// <summary>
        /// None starts tracking, SilentPing starts silent pings, and any other value starts plain
        /// listening; the handler receives each position update.
        /// </summary>
        public void StartListening(Action<object, PositionEventArgs> handleUpdateLocationEventAction, LocationUpdateType locationUpdateType = LocationUpdateType.None)
        {
            // The lock belongs to this instance, so it orders only calls made through the same
            // wrapper.
            lock (geolocatorLocker)
            {

                if (locationUpdateType == LocationUpdateType.None)
                    geolocator.StartTrackingLocation(handleUpdateLocationEventAction);
                else if (locationUpdateType == LocationUpdateType.SilentPing)
                    geolocator.StartSilentPingLocation(handleUpdateLocationEventAction);
                else
                    geolocator.StartListening(handleUpdateLocationEventAction);
            }
        }

        /// <summary>
        /// Pass the same LocationUpdateType used to start, because each mode has its own stop call:
        /// SilentPing stops pings, None stops tracking, others stop listening.
        /// </summary>
        public void StopListening(LocationUpdateType locationUpdateType = LocationUpdateType.None)
        {
            lock (geolocatorLocker)
            {
                if (geolocator != null)
                {
                    if(locationUpdateType == LocationUpdateType.SilentPing)
                        geolocator.StopSilentPing();
                    else if(locationUpdateType == LocationUpdateType.None)
                        geolocator.StopTracking();
                    else
                        geolocator.StopListening();
                }
            }
        }       
    }
}
