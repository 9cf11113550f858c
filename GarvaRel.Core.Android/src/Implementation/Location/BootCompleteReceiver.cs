/*
 * Restarts location reporting after the device boots. OnReceive opens the local database and loads
 * the primary organization and its in-progress tracking-started event into fields, restarts
 * tracking through the view model when the organization has it marked as running, and then
 * subscribes a GeolocationManager to position changes. Each position callback reads those fields.
 * While OrganizationConnection.Instance is null, a callback either records a stop event and sends
 * one last position once the scheduled finish time has passed, or posts the position when the
 * tracking interval has elapsed since the last report.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Plugin.Geolocator.Abstractions;
using GarvaRel.Source.Utils;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Implementation.Location
{
    /// <summary>
    /// Responsible for monitoring Boot events on the device, in order to be able to resume location sharing if the device
    /// was switched off.
    /// </summary>
    [BroadcastReceiver(Exported = true)]
    [IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" }, Categories = new[] { "android.intent.category.DEFAULT" })]
    public class BootCompleteReceiver : BroadcastReceiver
    {
        // This is the scheduled finish time of the active event, which HasDurationElapsed compares
        // against DateTime.UtcNow.
        private DateTime dtStopDateTime;
        private TimeSpan trackingInterval;
        private DateTime trackingLastUpdated;
        private Position lastPosition;
        private AuthorizedPssServer server;
        private TrackingEvent activeTrackingEvent;
        private Organization activeOrganization;
        // Set once by StopTracking, so that later position callbacks after the finish time cannot
        // insert a second stop event.
        private bool trackingStopped;

        // async void returns to the system at the first await, so the broadcast is kept pending
        // through GoAsync until the database load completes.
        public override async void OnReceive(Context context, Intent intent)
        {
            var pendingResult = GoAsync();
            try
            {
                await LoadDataAndStartServiceAsync();
            }
            finally
            {
                // This runs in finally, so the pending broadcast is released even when the load or
                // the tracking restart throws.
                pendingResult.Finish();
            }
        }

        private async Task LoadDataAndStartServiceAsync()
        {
            Logger.Verbose("###BootCompleteReceiver LoadDataAndStartServiceAsync");
            try
            {
                DbContext.InitDbPath(new DbInit().DatabaseFilePath);
                IDao dao = DiContainer.Default.Resolve<IDao>();

                // The loads run in order, and each assignment sticks when a later step throws. For
                // example, if no in-progress event exists, activeTrackingEvent is set to null and
                // the next line throws. The catch logs this, activeOrganization stays loaded, and
                // the code reaches the "No Active tracking event" branch with server and
                // trackingInterval left unset.
                activeOrganization = await dao.Find<Organization>(Settings.Instance.PrimaryOrganizationId);
                var activeEvent = await dao.Find<TrackingEvent>(te => te.TrackingEventType == TrackingEventType.TrackingStarted && te.Status == UserEventStatus.InProgress);
                activeTrackingEvent = activeEvent;
                dtStopDateTime = activeTrackingEvent.ScheduledFinishTime;
                trackingLastUpdated = activeTrackingEvent.LastReportedLocationTime;
                server = new AuthorizedPssServer(activeOrganization.RemotePssUrl, activeOrganization.User, activeOrganization.Id);
                trackingInterval = TimeSpan.FromSeconds(activeOrganization.TrackingInterval);
            }
            catch (Exception e)
            {
                Logger.Error("###BootCompleteReceiver Reading database values: " + e.Message);
            }
            // activeOrganization can be non-null even when a later database step failed, because
            // the catch above does not clear it.
            if (activeOrganization != null)
            {
                if (activeOrganization.LocationTrackingRunning)
                {
                    await LocationTrackingViewModel.Instance.StartOrStopLocationTrackingAsync(activeOrganization, true);
                }
                if (activeTrackingEvent != null)
                {
                    //Setup Location Manager
                    GeolocationManager geolocationManager = new GeolocationManager();
                    // Every position update from now on arrives at HandlePositionChanged on this
                    // receiver instance.
                    geolocationManager.StartTrackingLocation(HandlePositionChanged);
                }
                else
                {
                    Logger.Verbose("###BootCompleteReceiver: No Active tracking event for connected organization");
                }
            }
            else
            {
                Logger.Verbose("###BootCompleteReceiver: No Active organization");
            }
        }

        private void HandlePositionChanged(object sender, PositionEventArgs e)
        {
            lastPosition = e.Position;
            // lastPosition is always stored, but no stop or send happens while an
            // OrganizationConnection instance exists.
            if (OrganizationConnection.Instance == null)
            {
                // For example, with a finish time of 10:00 UTC, an update at 10:01 gives a
                // durationLeft of minus one minute, so tracking stops.
                if (HasDurationElapsed())
                {
                    StopTracking();
                }
                else
                {
                    Logger.Info("###BootCompleteReceiver: Check Tracking Interval");
                    if (HasTrackingIntervalElapsed())
                    {
                        SendTrackingPosition();
                    }
                }
            }
        }

        private void SendTrackingPosition()
        {
            Logger.Verbose("###BootCompleteReceiver Tracking Service: SendPosition");
            Position position = lastPosition;
            if (position == null)
            {
                Logger.Verbose(new LoggerParams()
                     .WithMessage("###Tracking - asked to update position but there is no position")
                     .WithParam("method", "SendPosition"));
            }
            else
            {
                // The timestamp is set before sending. HasTrackingIntervalElapsed reads it only
                // when there is no active event, and CreateStopEvent uses it as the stop time.
                trackingLastUpdated = DateTime.UtcNow;
                Logger.Verbose(new LoggerParams()
                     .WithMessage("###Tracking - updating position")
                     .WithParam("method", "SendPosition")
                     .WithParam("position", position.ToLogString()));
                UpdatePosition(lastPosition);
            }
        }

        private void StopTracking()
        {
            Logger.Verbose("##### BootCompleteReceiver tracking finished. Will send this location update and stop. #####");
            if (OrganizationConnection.Instance == null && !trackingStopped)
            {
                trackingStopped = true;
                // CreateStopEvent builds its event before its first await, so it captures
                // trackingLastUpdated before SendTrackingPosition overwrites it. The database
                // writes are not awaited here.
                CreateStopEvent();
                SendTrackingPosition();
            }
        }

        private async void CreateStopEvent()
        {
            Logger.Verbose("###BootCompleteReceiver CreateStopEvent");
            TrackingEvent trackingEvent = new TrackingEvent(activeOrganization.Id, trackingLastUpdated)
            {
                Location = lastPosition != null ? new LocationPod(lastPosition) : null
            };
            IDao dao = DiContainer.Default.Resolve<IDao>();
            await dao.Insert(trackingEvent);
            activeTrackingEvent.Status = UserEventStatus.Completed;
            await dao.Update(activeTrackingEvent);
        }

        private async void UpdatePosition(Position position)
        {
            Logger.Verbose("###BootCompleteReceiver UpdatePosition");
            if (activeTrackingEvent != null)
            {
                bool firstUpdate = false;
                if (!activeTrackingEvent.HasLocation)
                {
                    firstUpdate = true;
                }

                Logger.Info("###Tracking :- Sending User Location");

                // This is not awaited, so the local event is updated even if the post to the
                // server fails.
                SendLocation(DateTime.UtcNow, position);

                LocationPod location = position != null ? new LocationPod(position) : null;

                if (firstUpdate)
                {
                    activeTrackingEvent.Location = location;
                    // triggers event update so should only happen on first update and then if user changes tracking interval
                    activeOrganization.TrackingInterval = activeOrganization.TrackingInterval;
                }
                // Persisting this time moves the baseline that HasTrackingIntervalElapsed measures
                // from on the next callback.
                activeTrackingEvent.LastReportedLocationTime = DateTime.UtcNow;
                activeTrackingEvent.LastRecoredLocation = location;
                try
                {
                    await DiContainer.Default.Resolve<IDao>().InsertOrReplace(activeTrackingEvent);
                }
                catch (Exception ex)
                {
                    Logger.Warn("User Location Tracking update failure: " + ex);
                }
            }
        }

        private async void SendLocation(DateTime time, Position position)
        {
            Logger.Verbose("###BootCompleteReceiver SendLocation");
            try
            {
                // Uses the server built during the boot load. A failure is reported to
                // ErrorHandler and not rethrown.
                await new EventService(server, true).PostTrackingEventAsync(position, time, activeOrganization.Id);
                Logger.Info("###BootCompleteReceiver location Sent");
            }
            catch (Exception e)
            {
                ErrorHandler.LoggingErrorHandler.Handle(e, Error.PssPostUserTrackingFail);
            }
        }

        private bool HasDurationElapsed()
        {
            bool durationElapsed = false;
            TimeSpan durationLeft = dtStopDateTime - DateTime.UtcNow;
            if (durationLeft < TimeSpan.Zero)
            {
                durationElapsed = true;
            }
            return durationElapsed;
        }

        private bool HasTrackingIntervalElapsed()
        {
            bool trackingIntervalTimerElapsed = false;
            // The comparison is strict. For example, with a 60 second interval and a last report
            // at 10:00:00, an update at 10:01:05 gives 65 seconds and sends, but one at exactly
            // 10:01:00 does not.
            TimeSpan timeSinceLast = DateTime.UtcNow - (activeTrackingEvent != null ? activeTrackingEvent.LastReportedLocationTime : trackingLastUpdated);
            if (timeSinceLast > trackingInterval)
            {
                trackingIntervalTimerElapsed = true;
            }
            return trackingIntervalTimerElapsed;
        }
    }
}
