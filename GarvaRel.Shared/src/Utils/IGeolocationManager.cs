/*
 * Location access for the app: a check on whether location services are on, and a check on the
 * app-level permission.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Utils
{
    public interface IGeolocationManager
    {
        bool LocationServicesEnabled();
        /// <summary>
        /// Three start methods take the same position callback, each paired with its own stop:
        /// StartListening with StopListening, StartTrackingLocation with StopTracking, and
        /// StartSilentPingLocation with StopSilentPing.
        /// </summary>
        void StartListening(Action<object, PositionEventArgs> handleUpdateLocationEventAction);
        void StartTrackingLocation(Action<object, PositionEventArgs> handleUpdateLocationEventAction);
        void StartSilentPingLocation(Action<object, PositionEventArgs> handleUpdateLocationEventAction);
        void StopListening();
        void StopSilentPing();
        void StopTracking();
        /// <summary>
        /// Gets a single fix, bounded by both a timeout and a cancellation token.
        /// </summary>
        Task<Position> GetCurrentLocation(TimeSpan timeOut, CancellationToken cancelToken);
        double DesiredAccuracy { get; set; }
        Task<bool> IsAppLevelLocationPermissionEnabledAsync();
        void StopLocationService();
    }
}
