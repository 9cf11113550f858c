/*
 * Forwards tracking and silent-ping start and stop broadcasts to the GeolocationManager given to
 * the constructor. The two start actions also pass latitude, longitude, altitude and accuracy read
 * from intent extras. IntentFilter builds a filter that matches exactly these four actions.
 */
using Android.Content;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Implementation.Location
{
    [BroadcastReceiver]
    public class LocationMonitorBR : BroadcastReceiver
    {
        private GeolocationManager parent;

        /// <summary>
        /// This constructor leaves parent unset. Only the other constructor gives OnReceive a
        /// manager to call.
        /// </summary>
        public LocationMonitorBR()
        { }

        public LocationMonitorBR(GeolocationManager parent)
        {
            this.parent = parent;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;

            if ("tracking.Action.started".Equals(action))
            {
                // Any extra that is absent from the intent reads as 0 instead of failing.
                double latitude = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_LATITUDE", 0);
                double longitude = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_LONGITUDE", 0);
                double altitude = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_ALTITUDE", 0);
                double accuracy = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_ACCURACY", 0);

                parent.TrackingStarted(latitude, longitude, altitude, accuracy);
            }
            else if ("tracking.Action.stopped".Equals(action))
            {
                // The stop actions carry no location extras. The manager is only told that the
                // state changed.
                parent.TrackingStopped();
            }
            else if ("SilentPing.Action.started".Equals(action))
            {
                double latitude = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_LATITUDE", 0);
                double longitude = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_LONGITUDE", 0);
                double altitude = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_ALTITUDE", 0);
                double accuracy = intent.GetDoubleExtra("com.garvarel.location.KEY_LOCATION_ACCURACY", 0);

                parent.SilentPingStarted(latitude, longitude, altitude, accuracy);
            }
            else if ("SilentPing.Action.stopped".Equals(action))
            {
                // Actions other than the four listed fall through every branch and are ignored.
                parent.SilentPingStopped();
            }
        }

        /// <summary>
        /// Any new action handled in OnReceive must also be added here, or the receiver will never
        /// get it.
        /// </summary>
        internal IntentFilter IntentFilter()
        {
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction("tracking.Action.started");
            intentFilter.AddAction("tracking.Action.stopped");
            intentFilter.AddAction("SilentPing.Action.started");
            intentFilter.AddAction("SilentPing.Action.stopped");
            return intentFilter;
        }
    }
}
