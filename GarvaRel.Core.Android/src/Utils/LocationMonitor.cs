/*
 * Foreground service that streams fused-location fixes to in-process receivers through
 * LocalBroadcastManager for two independent features, tracking and silent ping. Callers drive it
 * with start commands whose action strings switch each feature on or off. The first command
 * promotes the service to the foreground. A start action connects the GoogleApiClient built in
 * OnCreate, and its OnConnected callback requests location updates. Each fix is then broadcast
 * once for every feature still active. The service stops itself when neither feature remains
 * active or when it receives the explicit stop-service action.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.OS;
using Android.Locations;
using Java.Lang;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.Core.App;
using Exception = System.Exception;
using ILocationListener = Android.Gms.Location.ILocationListener;
using LocationRequest = Android.Gms.Location.LocationRequest;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using Plugin.Geolocator.Abstractions;
using Shared.Utils;
using Res;

namespace GarvaRel.Core.Android.Source.Utils
{
    [Service(ForegroundServiceType = ForegroundService.Location)]
    public class LocationMonitor : Service, ILocationListener, GoogleApiClient.IConnectionCallbacks,
        GoogleApiClient.IOnConnectionFailedListener
    {
        /// <summary>
        /// The desired update interval is 10000 ms. The fastest interval is derived once at type
        /// initialisation as 10000 / 10 = 1000 ms, so reassigning UPDATE_INTERVAL_IN_MILLISECONDS
        /// later does not change it.
        /// </summary>
        public static long UPDATE_INTERVAL_IN_MILLISECONDS = 10000;
        public static long FASTEST_UPDATE_INTERVAL_IN_MILLISECONDS = UPDATE_INTERVAL_IN_MILLISECONDS / 10;

        /// <summary>
        /// This flag is set by RegisterForegroundService and cleared by StopService. It ensures the
        /// foreground notification is registered only once per run.
        /// </summary>
        private bool isServiceRunning;
        /// <summary>
        /// Together with isSilentPingRunning, this flag decides which broadcasts each fix produces
        /// and whether a stop action shuts the service down.
        /// </summary>
        private bool isTrackMeRunning;
        private bool isSilentPingRunning;
        private GoogleApiClient mGoogleApiClient;
        private LocationRequest mLocationRequest;
        private Location mCurrentLocation;
        private Context mContext;
        private Position lastPosition;

        public override void OnCreate()
        {
            base.OnCreate();
            BuildGoogleApiClient();
        }

        private void BuildGoogleApiClient()
        {
            mGoogleApiClient = new GoogleApiClient.Builder(this)
                .AddConnectionCallbacks(this)
                .AddOnConnectionFailedListener(this)
                .AddApi(LocationServices.API)
                .Build();
            CreateLocationRequest();
        }

        protected void CreateLocationRequest()
        {
            // This request is built once per service instance and reused by every
            // StartLocationUpdates call.
            mLocationRequest = new LocationRequest();
            mLocationRequest.SetInterval(UPDATE_INTERVAL_IN_MILLISECONDS);
            mLocationRequest.SetFastestInterval(FASTEST_UPDATE_INTERVAL_IN_MILLISECONDS);
            mLocationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // A null intent arrives when the system restarts this sticky service. The command
            // returns without registering the foreground notification or changing any flag.
            if (intent == null || intent.Action == null)
            {
                Logger.Verbose("####### LocationMonitor OnStartCommand() Called: Intent is NULL ########");
                return StartCommandResult.Sticky;
            }

            if (!isServiceRunning)
            {
                RegisterForegroundService();
                mContext = this.BaseContext;
            }

            // Action comparisons are exact and case-sensitive. Senders must match each string
            // precisely, for example "silentping.Action.start" to start silent ping but
            // "SilentPing.Action.Off" to turn it off.
            if (intent.Action.Equals("tracking.Action.start"))
            {
                // Connecting leads to OnConnected, which starts location updates. The null check
                // matters after OnDestroy has cleared the client.
                if (mGoogleApiClient != null)
                    mGoogleApiClient.Connect();
                isTrackMeRunning = true;
            }
            else if (intent.Action.Equals("silentping.Action.start"))
            {
                if (mGoogleApiClient != null)
                    mGoogleApiClient.Connect();
                isSilentPingRunning = true;
            }
            else if (intent.Action.Equals("tracking.Action.stop.service"))
            {
                StopService();
            }
            else
            {
                // Any action not matched above lands here, including unknown ones. After a
                // recognised stop clears its flag and notifies listeners, the service shuts down
                // if neither feature is left running. An unknown action also stops the service
                // when both flags are already false.
                if (intent.Action.Equals("tracking.Action.stop"))
                {
                    isTrackMeRunning = false;
                    BroadcastUpdate("tracking.Action.stopped");
                }
                
                if (intent.Action.Equals("SilentPing.Action.Off"))
                {
                    isSilentPingRunning = false;
                    BroadcastUpdate("SilentPing.Action.stopped");
                }

                if (!isTrackMeRunning && !isSilentPingRunning)
                {
                    StopService();
                }
            }

            return StartCommandResult.Sticky;
        }

        private void RegisterForegroundService()
        {
            Logger.Info("####### LocationMonitor RegisterForegroundService is Called ########");
            // Notification channels exist only from Android 8.0 (API 26), and the notification
            // below must name this channel there.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel("garvarel.location.monitor.service.channelId",
                    "LocationMonitorChannel", NotificationImportance.Default)
                {
                    Description = "Location Monitor Service Channel"
                };
                var manager = (NotificationManager)GetSystemService(NotificationService);
                manager.CreateNotificationChannel(channel);
            }
            var notification = new NotificationCompat.Builder(this, "garvarel.location.monitor.service.channelId")
                .SetContentTitle(ResourceManager.app_name)
                .SetContentText(Res.strings.your_location_is_being_shared_with_the_system)
                .SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white)
                .SetOngoing(true)
                .SetAutoCancel(false)
                .SetCategory(NotificationCompat.CategoryService)
                .SetPriority(NotificationCompat.PriorityHigh)
                .Build();
            // This call promotes the service to the foreground with an ongoing notification that
            // cannot be swiped away, using a notification ID shared through Constants.
            StartForeground(Constants.LOCATION_MONITOR_SERVICE_RUNNING_NOTIFICATION_ID, notification);
            isServiceRunning = true;
        }

        private void StopService()
        {
            Logger.Info("##### LocationMonitor StoService Called #####");
            if (mGoogleApiClient != null)
                mGoogleApiClient.Disconnect();
            // Clearing the flag makes the next start command register the foreground notification
            // again.
            isServiceRunning = false;
            StopForeground(true);
            StopSelf();
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnDestroy()
        {
            Logger.Info("OnDestroy Method");
            // StopService runs again here during destruction. Nulling the client and request
            // afterwards keeps later command handling from reconnecting this instance.
            StopService();
            mGoogleApiClient = null;
            mLocationRequest = null;
            base.OnDestroy();
        }

        public void OnConnected(Bundle connectionHint)
        {
            try
            {
                // The last known location is fetched only when no fix is cached yet.
                if (mCurrentLocation == null)
                {
                    mCurrentLocation = LocationServices.FusedLocationApi.GetLastLocation(mGoogleApiClient);
                }

                StartLocationUpdates();
            }
            catch (Java.Lang.SecurityException ex)
            {
                Logger.Error("Exception in getting current location: " + ex.Message);
            }
        }

        protected void StartLocationUpdates()
        {
            LocationServices.FusedLocationApi.RequestLocationUpdates(mGoogleApiClient, mLocationRequest, this);
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
        }

        public void OnConnectionSuspended(int cause)
        {
            // After a suspension the service reconnects, and OnConnected requests updates again.
            mGoogleApiClient.Connect();
        }

        public void OnLocationChanged(Location location)
        {
            try
            {
                mCurrentLocation = location;
                // A fresh Position is created for each fix. When both features are active, the
                // same fix produces two broadcasts with different actions.
                lastPosition = new Position();
                lastPosition.Latitude = location.Latitude;
                lastPosition.Longitude = location.Longitude;
                lastPosition.Accuracy = location.Accuracy;
                lastPosition.Altitude = location.Altitude;
                if (isTrackMeRunning)
                {
                    BroadcastData("tracking.Action.started", lastPosition);
                }

                if (isSilentPingRunning)
                {
                    BroadcastData("SilentPing.Action.started", lastPosition);
                }

            }
            catch(Exception ex)
            {
                Logger.Error("Fail in Location Update from Service: " + ex.Message);
            }

        }

        internal void BroadcastUpdate(string action)
        {
            // This broadcast carries only an action with no extras, telling receivers that a
            // feature has stopped.
            var intent = new Intent();
            intent.SetAction(action);
            LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);
        }

        /// <summary>
        /// Latitude, longitude, altitude and accuracy are sent under fixed keys, which receivers
        /// must read with the same key strings.
        /// </summary>
        internal void BroadcastData(string action, Position position)
        {
            Intent intent = new Intent(action);
            intent.PutExtra("com.garvarel.location.KEY_LOCATION_LATITUDE", position.Latitude);
            intent.PutExtra("com.garvarel.location.KEY_LOCATION_LONGITUDE", position.Longitude);
            intent.PutExtra("com.garvarel.location.KEY_LOCATION_ALTITUDE", position.Altitude);
            intent.PutExtra("com.garvarel.location.KEY_LOCATION_ACCURACY", position.Accuracy);
            LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);
        }
    }

}
