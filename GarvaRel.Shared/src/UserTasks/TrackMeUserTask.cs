/*
 * Tracks the user's location for a set duration, either starting a new TrackingEvent or continuing
 * one already stored. ExecuteAsync builds a LocationTrackingRequest from the heartbeat and
 * throttle intervals and the event's scheduled finish time, and passes UpdatePosition and
 * CreateStopEvent to it as callbacks. UpdatePosition posts each position through EventService and
 * saves it on the event through the updateEvent callback stored in ExecuteAsync. ExecuteAsync must
 * therefore run before any position arrives. Platform background-task calls bracket the whole run.
 */
using System;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Utils;
using static GarvaRel.Shared.Utils.OrganizationConnection;
using SQLite;
using System.Reactive.Disposables;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using Shared.Interface;
using static Res.strings;
using static Res.dimen;
using GarvaRel.Source.Utils;

namespace GarvaRel.Shared.UserTasks
{
    public class TrackMeUserTask : IUserTask
    {
        private readonly TrackingEvent trackingEvent;
        private Func<Task> updateEvent;
        private const int distanceMinChange = 100;
        private readonly OrganizationConnection orgConnection;
        private readonly EventService eventsService;

        /// <summary>
        /// Read from the TrackingInterval of Instance's primary organization, in seconds, when the
        /// task is constructed; e.g. an interval of 60 gives a one-minute heartbeat.
        /// </summary>
        private TimeSpan heartbeat = TimeSpan.FromSeconds(Instance.PrimaryOrganization.TrackingInterval);
        private TimeSpan throttle = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Creates a new TrackingEvent for the given duration; the other constructor resumes an
        /// existing event instead.
        /// </summary>
        public TrackMeUserTask(OrganizationConnection orgConnection, TimeSpan duration)
        {
            Logger.Info("Start Tracking Event");
            this.orgConnection = orgConnection;
            // The AuthorizedPssServer is built from the primary organization's URL, user and id,
            // and EventService is told whether location updates are allowed.
            var pss = new AuthorizedPssServer(orgConnection.PrimaryOrganization.RemotePssUrl,
                orgConnection.PrimaryOrganization.User,
                orgConnection.PrimaryOrganization.Id);
            eventsService = new EventService(pss, orgConnection.PrimaryOrganization.IsUpdateLocationAllowed);
            trackingEvent = new TrackingEvent(Settings.Instance.PrimaryOrganizationId, duration);
            Logger.Info("TrackMe event started");
        }

        public TrackMeUserTask(OrganizationConnection orgConnection, TrackingEvent ev)
        {
            Logger.Info("Continue Tracking Event");
            this.orgConnection = orgConnection;
            var pss = new AuthorizedPssServer(orgConnection.PrimaryOrganization.RemotePssUrl,
                orgConnection.PrimaryOrganization.User,
                orgConnection.PrimaryOrganization.Id);
            eventsService = new EventService(pss, orgConnection.PrimaryOrganization.IsUpdateLocationAllowed);
            // The existing event is reused as it is, so its scheduled finish time and stored
            // location carry over.
            trackingEvent = ev;
        }

        private void Log(string message, TimeSpan timeLeft)
        {
            Logger.Verbose(new LoggerParams()
                .WithMessage(message)
                .WithParam("Scheduled finish time", trackingEvent.ScheduledFinishTime.ToString())
                .WithParam("Time left", timeLeft.ToString()));
        }

        public async Task ExecuteAsync(Func<Task> updateEvent, System.Threading.CancellationToken token = default)
        {
            IDeviceUtils environment = DiContainer.Default.Resolve<IDeviceUtils>();
            try
            {
                TimeSpan timeLeft = trackingEvent.GetTimeLeft();
                Log("Start tracking", timeLeft);

                // The finish time is passed as a function, so the request reads the event's
                // current ScheduledFinishTime each time rather than a value taken now.
                var locationRequest = new LocationTrackingRequest(heartbeat, 
                    throttle, 
                    () => trackingEvent.ScheduledFinishTime, 
                    UpdatePosition, 
                    CreateStopEvent);

                // Stored for UpdatePosition, which runs from the request's callbacks.
                this.updateEvent = updateEvent;

                environment.ExecuteBackgroundTask(false); // execute task on UI thread for Android.

                // Cancelling the token stops tracking.
                token.Register(() => { locationRequest.StopTracking(); });

                try
                {
                    //  we will stop location tracking only if app is not in level and timer for tracking duration is expired.
                    //  this will ensure that track me user tasking is runninng in iOS for the duration.
                    #region Stop user tracking if device back button is pressed
                    if(DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("Android"))
                    {
                        GeolocatorWrapper geoLocatorWrapper = new GeolocatorWrapper();
                        // On Android, when app-level location permission is off and the duration
                        // has already elapsed, tracking is stopped instead of started; otherwise,
                        // and on every other platform, StartTracking is awaited.
                        if(!await geoLocatorWrapper.IsAppLevelLocationPermissionEnabledAsync && locationRequest.HasDurationElapsed())
                        {
                            // here we are ensuring that we will send one location manually, 
                            // as once location tracking will stop geolocator may not get subsequent locations.           
                            Logger.Verbose("SendLocation: tracking finished. Will send this location update and stop.");
                            locationRequest.StopTracking();
                        }
                        else
                        {
                            await locationRequest.StartTracking();
                        }
                    }
                    else
                    {
                        await locationRequest.StartTracking();
                    }
                    #endregion
                   
                    // Reached after StartTracking returns or after the Android stop path;
                    // cancellation skips this line and leaves the status unchanged.
                    trackingEvent.Status = UserEventStatus.Completed;
                }
                catch (System.OperationCanceledException)
                {
                    // Returning swallows the cancellation, and the outer finally still ends the
                    // background task.
                    return;
                }
            }
            catch (System.Exception e)
            {
                Logger.Warn("User Location Tracking Failure: " + e);
                trackingEvent.Status = UserEventStatus.Failed;
                // Status is set to Failed before the exception goes back to the runner.
                throw e;
            }
            finally
            {
                environment.ExecuteBackgroundTask(true); // finish task on UI thread for Android
            }
        }

        public string Name
        {
            get { return "Track Me"; }
        }

        public EventWithStatus Event
        {
            get { return trackingEvent; }
        }

        private async void SendLocation(DateTime time, Position position)
        {
            try
            {
                // Positions are posted only while Instance.IsTracking is set; failures go to the
                // logging error handler with PssPostUserTrackingFail and never reach the tracking
                // request.
                if (Instance.IsTracking)
                {
                    await eventsService.PostTrackingEventAsync(position, time, Settings.Instance.PrimaryOrganizationId);
                    Logger.Info("User Location Tracking Sent");
                }
            }
            catch (Exception ex)
            {
                ErrorManagement.ErrorHandler.LoggingErrorHandler.Handle(ex, Error.PssPostUserTrackingFail);
            }
        }

        private async void UpdatePosition(Position position)
        {
            var trackingTaskStarted = false;

            // When the event has no location yet, the first position also becomes the event's main
            // location, together with the organization's tracking interval.
            if (!trackingEvent.HasLocation)
            {
                trackingTaskStarted = true;
             
            }
            GeolocatorWrapper geoLocatorWrapper = new GeolocatorWrapper();
            // With geolocation disabled, the position is neither sent nor recorded.
            if (geoLocatorWrapper.IsGeolocationEnabled)
            { 
                // Not awaited: SendLocation is async void, so the local updates below run while
                // the post is in flight.
                SendLocation(DateTime.UtcNow, position);
                LocationPod lp = position != null ? new LocationPod(position) : null;
                if (trackingTaskStarted)
                {
                    trackingEvent.Location = lp;
                    trackingEvent.TrackingInterval = Instance.PrimaryOrganization.TrackingInterval;
                }
                trackingEvent.LastReportedLocationTime = DateTime.UtcNow;
                trackingEvent.LastRecoredLocation = lp;
                try
                {
                    // A failure saving the event is logged as a warning and is not passed on to
                    // the tracking request.
                    await updateEvent();
                }
                catch (Exception ex)
                {
                    Logger.Warn("User Location Tracking update failure: " + ex);
                }
            }
        }

        private async void CreateStopEvent(Position position)
        {
            if (Instance.IsTracking)
            {
                // Adds a separate TrackingEvent built from the organization id and the last
                // reported location time, holding the final position, and marks the running event
                // Completed; nothing happens once IsTracking is off.
                var trackingEvent = new TrackingEvent(this.trackingEvent.OrganizationId, this.trackingEvent.LastReportedLocationTime);
                LocationPod lp = position != null ? new LocationPod(position) : null;
                trackingEvent.Location = lp;
                this.trackingEvent.Status = UserEventStatus.Completed;
                await Instance.Events.AddEvent(trackingEvent);
            }
        }

        private async void UpdateOrgWithTrackingStatus(Organization organization)
        {
            await DiContainer.Default.Resolve<IDao>().InsertOrReplace(organization);
        }
    }
}
