/*
 * Runs one timed location-tracking session. StartTracking subscribes a position callback and then
 * waits on a completion source that only StopTracking finishes, by cancelling it. Each position
 * event stores the latest fix. If the scheduled stop time returned by the supplied delegate has
 * passed, the event ends the session; otherwise it forwards the fix through the update delegate at
 * most once per heartbeat interval. StopTracking unsubscribes, posts the last fix, reports it to
 * the stop delegate and releases the waiting caller, whose await then ends with a cancellation
 * exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Model
{
    public class LocationTrackingRequest
    {
        private readonly GeolocatorWrapper geolocator;
        private DateTime startTrackingTime = DateTime.MinValue;
        private DateTime stopTrackingTime = DateTime.MinValue;

        private readonly Action<Position> updatePositionAction;
        private readonly Action<Position> stopEvent;
        private readonly Func<DateTime> scheduledStopTime;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first position event always passes the interval
        /// check: UtcNow minus MinValue is far larger than any heartbeat interval.
        /// </summary>
        private DateTime lastUpdate;
        /// <summary>
        /// Stays null until the first position event, and SendPosition skips posting while it is
        /// null. Events between posts only overwrite it, so only the newest fix is ever sent.
        /// </summary>
        private Position lastPosition;

        private int locationChangedEventOccuredCount;
        private int locationPostedOnServerCount;

        private float batteryLevelAtStartTracking;
        private float batteryLevelAtStopTracking;

        private readonly TimeSpan trackingInterval;
        private readonly TimeSpan throttlingInterval;

        private readonly CancellationTokenSource stopCts = new CancellationTokenSource();
        /// <summary>
        /// Never given a result. Its only completion is TrySetCanceled in StopTracking, which is
        /// what ends the await in StartTracking.
        /// </summary>
        private readonly TaskCompletionSource<int> tcs = new TaskCompletionSource<int>();


        /// <summary>
        /// heartbeatInterval becomes the minimum gap between posts. scheduledStopTime is a delegate
        /// that is re-evaluated on every position event, so a changed stop time takes effect on the
        /// next event.
        /// </summary>
        public LocationTrackingRequest(TimeSpan heartbeatInterval, TimeSpan throttlingInterval, Func<DateTime> scheduledStopTime,
                                       Action<Position> updatePositionAction,
                                       Action<Position> StopEvent)
        {
            stopEvent = StopEvent;
            this.updatePositionAction = updatePositionAction;
            this.throttlingInterval = throttlingInterval;
            trackingInterval = heartbeatInterval;
            geolocator = new GeolocatorWrapper();
            lastUpdate = DateTime.MinValue;
            this.scheduledStopTime = scheduledStopTime;
        }

        public async Task StartTracking()
        {
            locationChangedEventOccuredCount = 0;
            locationPostedOnServerCount = 0;
            geolocator.DesiredAccuracy = 1;
            geolocator.StartListening(HandlePositionChanged, LocationUpdateType.TrackMe);
            // Blocks until StopTracking cancels the completion source, so callers awaiting
            // StartTracking see a TaskCanceledException rather than a normal return.
            await tcs.Task;
        }

        /// <summary>
        /// Listening is stopped before the final SendPosition, so no late callback can post after
        /// the final send. The stop delegate receives lastPosition, which is null if no event ever
        /// arrived. TrySetCanceled does not throw if the source is already cancelled, as it would
        /// be on a second call.
        /// </summary>
        public void StopTracking()
        {
            Logger.Verbose("Tracking - stop tracking called");
            stopCts.Cancel();
            geolocator.StopListening(LocationUpdateType.TrackMe);
            SendPosition();
            stopEvent.Invoke(lastPosition);
            stopTrackingTime = DateTime.UtcNow;
            Logger.Info("Stop Time: " + stopTrackingTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"));
            tcs.TrySetCanceled();
        }

        private void TrackingSummaryLog()
        {
            Logger.Info("**********Tracking Summary**********");
            Logger.Info("Start Time: " + startTrackingTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"));
            Logger.Info("Stop Time: " + stopTrackingTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"));
            Logger.Info("Interval: " + trackingInterval.ToString());
            Logger.Info("Location Posted on server: " + locationPostedOnServerCount.ToString());
            Logger.Info("Location Changed Events Occured: " + locationChangedEventOccuredCount.ToString());
            Logger.Info("Battery Level At Start: " + batteryLevelAtStartTracking.ToString() + "%");
            Logger.Info("Battery Level At Stop: " + batteryLevelAtStopTracking.ToString() + "%");
            // The consumption rate divides the battery drop by the elapsed hours. For example, 80%
            // at start and 70% at stop over 2 hours logs 5%.
            Logger.Info("Battery consumed per hour: " + ((batteryLevelAtStartTracking - batteryLevelAtStopTracking) / (stopTrackingTime - startTrackingTime).TotalHours).ToString() + "%");
            Logger.Info("************************************");
        }
        /// <summary>
        /// The duration check runs before the interval check, so the final fix is posted once by
        /// StopTracking instead of also by the interval branch.
        /// </summary>
        private void HandlePositionChanged(object sender, PositionEventArgs e)
        {
            locationChangedEventOccuredCount++;
            lastPosition = e.Position;
            if (HasDurationElapsed())
            {
                // finished tracking
                Logger.Verbose("SendLocation: tracking finished. Will send this location update and stop.");
                StopTracking();
                return;
            }
            if (HasTrackingIntervalElapsed())
            {
                SendPosition();
            }
        }

        private void HandlePositionError(object sender, PositionErrorEventArgs e)
        {
            Logger.Warn("No Available Location for Tracking");
        }

        public bool HasDurationElapsed()
        {
            bool result = false;
            // For a stop time of 10:00:00, an event at 10:00:01 gives -1s and ends tracking. An
            // event at exactly 10:00:00 gives zero and does not, because the test is strictly
            // below zero.
            TimeSpan timeLeft = scheduledStopTime.Invoke() - DateTime.UtcNow;
            Logger.Verbose("Preparing to send location. Time left: " + timeLeft);
            if (timeLeft < TimeSpan.Zero)
            {
                result = true;
            }
            return result;
        }

        private bool HasTrackingIntervalElapsed()
        {
            bool result = false;
            // The gap must strictly exceed the interval, measured from the last post rather than
            // the last event. With 60s and a last post at 10:00:00, an event at 10:00:59 is not
            // sent and one at 10:01:01 is.
            if ((DateTime.UtcNow - lastUpdate) > trackingInterval)
            {
                result = true;
            }
            return result;
        }

        private void SendPosition()
        {
            // Reads the field once into a local, so the null check and the log line see the same
            // value.
            var position = lastPosition;
            if (position == null) {
                Logger.Verbose(new LoggerParams()
                               .WithMessage("Tracking - asked to update position but there is no position")
                               .WithParam("method", "SendPosition"));
                return;
            }
            // lastUpdate advances before the update delegate runs, so the next interval is timed
            // from this post. The persisted LastUpdateTime uses DateTime.ToString(), which follows
            // the current culture.
            lastUpdate = DateTime.UtcNow;
            DiContainer.Default.Resolve<IDeviceUtils>().WriteValueInStorage("LastUpdateTime",lastUpdate.ToString());
            Logger.Verbose(new LoggerParams()
                           .WithMessage("Tracking - updating position")
                           .WithParam("method", "SendPosition")
                           .WithParam("position", position.ToLogString()));
            updatePositionAction.Invoke(lastPosition);
            // Incremented only after the update delegate returns, so a throwing delegate leaves
            // the count unchanged.
            locationPostedOnServerCount++;
        }
    }
}
