/*
 * Provides location data in two ways. It reads directly from a Plugin.Geolocator instance for
 * one-shot reads and foreground listening. For tracking and silent ping it starts the
 * LocationMonitor service with an action string and takes positions back through a
 * LocalBroadcastManager receiver built with this instance. The internal ...Started methods turn
 * reported coordinates into PositionEventArgs for the callback stored by the matching Start call,
 * and the ...Stopped methods clear that callback. Either Start call registers the receiver once;
 * it is unregistered when both callbacks are null or when StopLocationService runs.
 */
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;
using AndroidX.LocalBroadcastManager.Content;
using GarvaRel.Core.Android.Source.Implementation.Location;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using MarshmallowPermission;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class GeolocationManager : IGeolocationManager
    {
        /// <summary>
        /// Created in the constructor and used for every direct read, listening session and
        /// availability check; DesiredAccuracy passes straight through to it.
        /// </summary>
        private readonly IGeolocator geolocator;
        private LocationMonitorBR locationBroadCastReciever;
        /// <summary>
        /// Checked by RegisterBroadCastReciever and UnRegisterBroadCastReciever, so repeated
        /// sequential calls register or unregister the receiver only once. Being volatile, a write
        /// from one thread is visible to others.
        /// </summary>
        private volatile bool isRecieverregistered;
        /// <summary>
        /// Set by StartSilentPingLocation, invoked by SilentPingStarted and cleared by
        /// SilentPingStopped; HandleTrackingPositionChanged follows the same cycle for tracking.
        /// </summary>
        private Action<object, PositionEventArgs> HandleSilentPingPositionChanged;
        private Action<object, PositionEventArgs> HandleTrackingPositionChanged;
        /// <summary>
        /// Holds the exact delegate added to PositionChanged so it can be removed later, because a
        /// newly built lambda would not match it.
        /// </summary>
        private EventHandler<PositionEventArgs> listeningPositionChangedHandler;

        public GeolocationManager()
        {
            geolocator = new GeolocatorImplementation();
            locationBroadCastReciever = new LocationMonitorBR(this);
        }

        public double DesiredAccuracy { get => geolocator.DesiredAccuracy; set => geolocator.DesiredAccuracy = value; }

        public Task<Position> GetCurrentLocation(TimeSpan timeOut, CancellationToken cancelToken = default(CancellationToken))
        {
            return GetPositionAsync(timeOut, cancelToken);
        }

        public bool LocationServicesEnabled()
        {
            return geolocator.IsGeolocationAvailable && geolocator.IsGeolocationEnabled;
        }

        public void StartTrackingLocation(Action<object, PositionEventArgs> handleUpdateLocationEventAction)
        {
            // The callback is stored and the receiver registered before the start action goes out,
            // so a position reported right after the service starts already finds a handler.
            HandleTrackingPositionChanged = handleUpdateLocationEventAction;
            RegisterBroadCastReciever();
            SendMessageToService("tracking.Action.start");
            Logger.Info("##### Start Location Monitor service for Tracking #####");
        }

        public void StartSilentPingLocation(Action<object, PositionEventArgs> handleUpdateLocationEventAction)
        {
            HandleSilentPingPositionChanged = handleUpdateLocationEventAction;
            RegisterBroadCastReciever();
            SendMessageToService("silentping.Action.start");
            Logger.Info("##### Start Location Monitor service for Silent Ping #####");
        }

        public async void StartListening(Action<object, PositionEventArgs> handleUpdateLocationEventAction)
        {
            // Detaches the handler from an earlier call, so calling StartListening again replaces
            // the callback instead of adding a second one.
            if (listeningPositionChangedHandler != null)
            {
                geolocator.PositionChanged -= listeningPositionChangedHandler;
            }

            listeningPositionChangedHandler = (sender, e) => handleUpdateLocationEventAction(sender, e);
            geolocator.PositionChanged += listeningPositionChangedHandler;
            try
            {
                // Listening starts only once; a later call swaps the handler while the running
                // session keeps its settings.
                if (!geolocator.IsListening)
                {
                    // new TimeSpan(10000) is 10,000 ticks, one millisecond, passed as the minimum
                    // time between updates, with 0 as the minimum distance.
                    await geolocator.StartListeningAsync(new TimeSpan(10000), 0);
                }
            }
            catch (Exception ex)
            {
                // The method is async void, so failures are logged here instead of reaching the
                // caller.
                Logger.Error("GeolocationManager: Error in Start Listening : " + ex.Message);
            }
        }

        public void StopListening()
        {
            if (listeningPositionChangedHandler != null)
            {
                geolocator.PositionChanged -= listeningPositionChangedHandler;
                listeningPositionChangedHandler = null;
            }

            // The handler is detached first, so no callback runs even if one more position arrives
            // while listening stops.
            geolocator.StopListeningAsync();
        }

        public void StopTracking()
        {
            // Only asks the service to stop; the callback and the receiver remain until
            // TrackingStopped runs.
            SendMessageToService("tracking.Action.stop");
            Logger.Info("##### Stop Location Monitor service for Tracking #####");
        }

        public void StopSilentPing()
        {
            SendMessageToService("SilentPing.Action.Off");
            Logger.Info("##### Stop Location Monitor service for Silent Ping #####");
        }

        public async Task<bool> IsAppLevelLocationPermissionEnabledAsync()
        {
            // Above API 29 only the when-in-use status is read, and Restricted counts as allowed
            // just as Granted does.
            if ((int)Build.VERSION.SdkInt > (int)BuildVersionCodes.Q)
            {
                var permissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                return permissionStatus == PermissionStatus.Granted || permissionStatus == PermissionStatus.Restricted;
            }
            else
            {
                return await CheckLocationPermissionAsync();
            }
       }

        public Task<bool> CheckLocationPermissionAsync()
        {
            List<string> requiredPermissions = new List<string>();
            // Fills the list with the manifest permission names that the permission library maps
            // to Location; if the list is empty, the result is false.
            requiredPermissions.AddRange(AndroidPermissionUtil.Instance.GetManifestNames(Permission.Location));

            if (requiredPermissions == null)
            {
                return Task.FromResult(true);
            }

            if (requiredPermissions.Count == 0)
            {
                return Task.FromResult(false);
            }

            if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.Q)
            {
                foreach (var permission in requiredPermissions)
                {
                    if (ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == global::Android.Content.PM.Permission.Denied)
                    {
                        return Task.FromResult(false);
                    }
                }
            }
            else
            {
                // From API 29, a granted background-location permission is enough by itself;
                // otherwise each listed permission must be not denied, as on older versions.
                if (ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, global::Android.Manifest.Permission.AccessBackgroundLocation) == global::Android.Content.PM.Permission.Denied)
                {
                    foreach (var permission in requiredPermissions)
                    {
                        if (ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == global::Android.Content.PM.Permission.Denied)
                        {
                            return Task.FromResult(false);
                        }
                    }
                }
            }

            return Task.FromResult(true);
        }

        private async Task<Position> GetPositionAsync(TimeSpan time, CancellationToken cancelToken)
        {
            try
            {
                // A zero timeout passes null, which leaves the geolocator's own default timeout in
                // effect.
                if (time == TimeSpan.Zero)
                {
                    return await geolocator.GetPositionAsync(null, cancelToken);
                }

                return await geolocator.GetPositionAsync(time, cancelToken);
            }
            catch (OperationCanceledException)
            {
                // If the caller's token was cancelled, this rethrows OperationCanceledException.
                // Otherwise the cancellation came from the timeout and becomes a
                // GetPositionTimeoutException, e.g. "Failed to get location in 15 seconds" for a
                // 15-second timeout.
                cancelToken.ThrowIfCancellationRequested();
                throw new GetPositionTimeoutException("Failed to get location in " + time.TotalSeconds + " seconds");
            }
            catch (Exception ex)
            {
                Logger.Error("GeolocationManager: Error in getting location : " + ex.Message);
                // Any other failure is logged and yields a null position, so callers must handle
                // null.
                return null;
            }
        }

        /// <summary>
        /// Returns true for Granted or Restricted; any other status is read once more, and only a
        /// second non-allowed result gives false.
        /// </summary>
        private async Task<bool> CheckWhenInUsePermission()
        {
            var permissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            if (permissionStatus != PermissionStatus.Granted && permissionStatus != PermissionStatus.Restricted)
            {
                Logger.Info("Currently does not have Location permissions");
                permissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                if (permissionStatus != PermissionStatus.Granted && permissionStatus != PermissionStatus.Restricted)
                {
                    Logger.Info("Location permission denied, can not get positions async.");
                    return false;
                }
            }

            return true;
        }

        private void RegisterBroadCastReciever()
        {
            if (!isRecieverregistered)
            {
                LocalBroadcastManager.GetInstance(global::Android.App.Application.Context).RegisterReceiver(locationBroadCastReciever, locationBroadCastReciever.IntentFilter());
                isRecieverregistered = true;
            }
        }

        private void UnRegisterBroadCastReciever()
        {
            if (isRecieverregistered)
            {
                LocalBroadcastManager.GetInstance(global::Android.App.Application.Context).UnregisterReceiver(locationBroadCastReciever);
                isRecieverregistered = false;
            }
        }

        private static void SendMessageToService(string action)
        {
            Logger.Info("GeolocationManager:SendMessageToService :" + action);
            // Each call sends a new intent to LocationMonitor; start, stop and shutdown requests
            // differ only by their action string.
            var intent = new Intent(global::Android.App.Application.Context, typeof(LocationMonitor));
            intent.SetAction(action);
            {
                // From API 26 the service is started as a foreground service, and Android then
                // expects it to call StartForeground soon after.
                if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
                {
                    global::Android.App.Application.Context.StartForegroundService(intent);
                }
                else
                {
                    global::Android.App.Application.Context.StartService(intent);
                }
            }
        }

        internal void TrackingStarted(double latitudeVal, double longitudeval, double altitudeVal, double accuracyVal)
        {
            Logger.Info("GeolocationManager:TrackingStarted");
            var position = new Position();
            position.Latitude = latitudeVal;
            position.Longitude = longitudeval;
            position.Accuracy = accuracyVal;
            position.Altitude = altitudeVal;
            HandleTrackingPositionChanged?.Invoke(null, new PositionEventArgs(position));
        }

        internal void TrackingStopped()
        {
            Logger.Info("GeolocationManager:TrackingStopped");
            // Once its own callback is cleared, the receiver is unregistered only if silent ping
            // is not still using it; SilentPingStopped mirrors this for tracking.
            HandleTrackingPositionChanged = null;
            if (HandleSilentPingPositionChanged == null)
            {
                UnRegisterBroadCastReciever();
            }
        }

        internal void SilentPingStarted(double latitudeVal, double longitudeval, double altitudeVal, double accuracyVal)
        {
            Logger.Info("GeolocationManager:SilentPingStarted");
            var position = new Position();
            position.Latitude = latitudeVal;
            position.Longitude = longitudeval;
            position.Accuracy = accuracyVal;
            position.Altitude = altitudeVal;
            HandleSilentPingPositionChanged?.Invoke(null, new PositionEventArgs(position));
        }

        internal void SilentPingStopped()
        {
            Logger.Info("GeolocationManager:SilentPingStopped");
            HandleSilentPingPositionChanged = null;
            if (HandleTrackingPositionChanged == null)
            {
                UnRegisterBroadCastReciever();
            }
        }

        public void StopLocationService()
        {
            Logger.Info("GeolocationManager:StopLocationService");
            // Unregisters the receiver whatever callbacks are still set, then asks the service to
            // shut down; the stored callbacks are left unchanged.
            UnRegisterBroadCastReciever();
            SendMessageToService("tracking.Action.stop.service");
        }
    }
}
