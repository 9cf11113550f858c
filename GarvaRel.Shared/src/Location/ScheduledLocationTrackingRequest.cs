/*
 * Runs location tracking against a schedule. The start methods build an EventService for an
 * organization and subscribe HandlePositionChangedAsync to silent-ping updates from a
 * GeolocatorWrapper. On each update, the handler checks the active schedule in
 * LocationTrackingViewModel: once the end time has passed, it sends the stored position and lets
 * the view model resume or stop; if the user did not start tracking, it stops; otherwise it stores
 * the position and posts it once the tracking interval has passed. The handler and
 * SendPositionAsync share lastUpdate and isPositionSendingInPogress, which throttle posts and skip
 * updates while a post is running. Stopping resets lastUpdate, so the next update can send at
 * once.
 */
using System;

using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Source.Utils;

using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Location
{
    public class ScheduledLocationTrackingRequest
    {
        /// <summary>
        /// Stays null until a start method runs, which is why StopSilentLocationUpdate checks it
        /// first.
        /// </summary>
        GeolocatorWrapper geolocator;

        Position lastPosition;

        /// <summary>
        /// Holds the UTC time of the last send that had a position. DateTime.MinValue means nothing
        /// has been sent, so the next interval check passes.
        /// </summary>
        DateTime lastUpdate;

        /// <summary>
        /// Recomputed from the view model on every interval check.
        /// </summary>
        TimeSpan silentPingInterval;

        public EventService eventsService;

        public Organization activeOrganization;
        /// <summary>
        /// True only while SendPositionAsync runs. The handler ignores updates that arrive during
        /// that time.
        /// </summary>
        bool isPositionSendingInPogress;

        public void ResetLastUpdateValue()
        {
            // Moves lastUpdate back to the schedule update time that comes before it; see
            // GetScheduleLastUpdatedTime.
            lastUpdate = GetScheduleLastUpdatedTime();
            Logger.Info("*****LocationTracking: schedule lastUpdated " + lastUpdate.ToString());
        }

        public ScheduledLocationTrackingRequest()
        {
            lastUpdate = DateTime.MinValue;
            // Without a connection instance, eventsService stays null until a start method assigns
            // it.
            if ( OrganizationConnection.Instance != null )
            {
                silentPingInterval = TimeSpan.Zero;
                var authServer = new AuthorizedPssServer( OrganizationConnection.Instance.PrimaryOrganization.RemotePssUrl, OrganizationConnection.Instance.PrimaryOrganization.User, OrganizationConnection.Instance.PrimaryOrganization.Id );
                eventsService = new EventService( authServer, OrganizationConnection.Instance.PrimaryOrganization.IsUpdateLocationAllowed );
            }
        }

        public void StartSilentLocationUpdate()
        {
            Logger.Info("*****LocationTracking: Start Silent Location Update #####");
            if (OrganizationConnection.Instance == null)
            {
                return;
            }

            activeOrganization = OrganizationConnection.Instance.PrimaryOrganization;

            var authServer = new AuthorizedPssServer( activeOrganization.RemotePssUrl, activeOrganization.User, activeOrganization.Id );
            // Passes true for the location-update flag, whereas the constructor passes the
            // organization's IsUpdateLocationAllowed.
            eventsService = new EventService( authServer, true );

            geolocator = new GeolocatorWrapper();

            geolocator.DesiredAccuracy = 1;
            geolocator.StartListening( HandlePositionChangedAsync, LocationUpdateType.SilentPing );
        }
        /// <summary>
        /// Finds the first entry later than lastUpdate and returns the entry just before it in list
        /// order. Example: with the list [9:00, 9:15, 9:30] and lastUpdate 9:20, index 2 matches
        /// and 9:15 is returned; with lastUpdate 8:00, index 0 matches and MinValue is returned. If
        /// the list is null or has no later entry, lastUpdate comes back unchanged.
        /// </summary>
        DateTime GetScheduleLastUpdatedTime()
        {
            var lstLocationUpdates = LocationTrackingViewModel.Instance.LocationUpdateTimeList;
            if(lstLocationUpdates != null)
            {
                for (int i = 0; i < lstLocationUpdates.Count; i++)
                {
                    if (lstLocationUpdates[i] > lastUpdate)
                    {
                        var index = i - 1;
                        if (index >= 0)
                        {
                            return lstLocationUpdates[index];
                        }
                        return DateTime.MinValue;
                    }
                }

            }
            return lastUpdate;
        }
        /// <summary>
        /// Does the same setup as StartSilentLocationUpdate, but for the organization passed in,
        /// and does not need OrganizationConnection.Instance.
        /// </summary>
        public void StartLocationTrackingFromBootCompleteAsync(Organization org )
        {
            Logger.Verbose( "###BootCompleteReceiver StartSilentPingFromBootComplete " );
            activeOrganization = org;

            var authServer = new AuthorizedPssServer( activeOrganization.RemotePssUrl, activeOrganization.User, activeOrganization.Id );
            eventsService = new EventService( authServer, true );

            geolocator = new GeolocatorWrapper();

            geolocator.DesiredAccuracy = 1;
            geolocator.StartListening( HandlePositionChangedAsync, LocationUpdateType.SilentPing );
        }

        public void StopSilentLocationUpdate()
        {
            Logger.Info("*****LocationTracking: Stop Silent Location Update #####");
            if ( geolocator != null )
            {
                Logger.Verbose( "### Called Stopped Listening ###" );
                geolocator.StopListening( LocationUpdateType.SilentPing );
            }

            // The reset lets the first position after a restart pass the interval check straight
            // away.
            lastUpdate = DateTime.MinValue;
            DiContainer.Default.Resolve<ILocationTrackingIntimationUi>().StopSilentPing();
        }

        /// <summary>
        /// This is an event handler, so it returns void and the geolocator cannot await it.
        /// </summary>
        public async void HandlePositionChangedAsync( object sender, PositionEventArgs e )
        {
            Logger.Verbose( "##### Handle location change #####" );
            // Work is done only while the active schedule is STARTED and no post is running.
            if ( LocationTrackingViewModel.Instance.GetActiveScheduleRunningState() == ScheduleRunningState.STARTED && !isPositionSendingInPogress )
            {
                if ( HasDurationElapsed() )
                {
                    Logger.Info("*****LocationTracking: location tracking finished. Will send this location update and show dialog.");
                    // In this branch lastPosition is not refreshed from e, so the position stored
                    // by an earlier update is the one sent.
                    await SendPositionAsync();
                    await LocationTrackingViewModel.Instance.ResumeOrStopLocationUpdateAsync();
                }
                else if( !activeOrganization.UserStartedLocationTracking) // this is silent ping
                {
                    // If the user did not start tracking, an update during the schedule stops
                    // listening instead of sending.
                    StopSilentLocationUpdate();
                }
                else
                {
                    // The fix is stored even when it is not sent, so later sends use the newest
                    // position.
                    lastPosition = e.Position;

                    if( HasTrackingIntervalElapsed() )
                    {
                        await SendPositionAsync();
                    }
                }
            }
            else if ( LocationTrackingViewModel.Instance.GetActiveScheduleRunningState() != ScheduleRunningState.STARTED )
            {
                Logger.Verbose( "*****LocationTracking: Schedule is not in STARTED state. Do not position change" );
                // Any schedule state other than STARTED ends listening.
                StopSilentLocationUpdate();
            }
            else if ( isPositionSendingInPogress )
            {
                Logger.Verbose( "*****LocationTracking: Position sending is in progress." );
            }
        }

        void HandlePositionError( object sender, PositionErrorEventArgs e )
        {
            // Only logs the error; tracking carries on.
            Logger.Warn( "No Available Location for Silent Ping" );
        }

        bool HasTrackingIntervalElapsed()
        {
            var positionChanged = false;
            // Example: with a 5-minute interval and lastUpdate at 10:00, 10:05:01 passes the
            // check, but exactly 10:05:00 does not, because the comparison is strict.
            silentPingInterval = TimeSpan.FromMinutes( LocationTrackingViewModel.Instance.LocationTrackingIntervalInMinutes );
            if ( DateTime.UtcNow - lastUpdate > silentPingInterval )
            {
                positionChanged = true;
            }
            return positionChanged;
        }

        bool HasDurationElapsed()
        {
            bool positionChanged = false;
            // The end time is compared with DateTime.UtcNow. A time left of zero or less counts as
            // elapsed.
            var endTime = LocationTrackingViewModel.Instance.GetActiveScheduleEndDateTime();
            Logger.Verbose($"*****LocationTracking: Schedule End Time: {endTime.ToString()}, Current Time in UTC: {DateTime.UtcNow}");
            var timeLeft = endTime - DateTime.UtcNow;
            Logger.Verbose($"*****LocationTracking: Preparing to send location tracking after every {LocationTrackingViewModel.Instance.LocationTrackingIntervalInMinutes} min. Time left:{timeLeft} ");
            if (timeLeft <= TimeSpan.Zero)
            {
                positionChanged = true;
            }
            return positionChanged;
        }


        /// <summary>
        /// In case of start SLA, send the initial location without checking GPS on/off and changes in previous location. 
        /// </summary>
        public async System.Threading.Tasks.Task SendPositionAsync( Position positionForStartSLA = null )
        {
            if (positionForStartSLA != null)
                lastPosition = positionForStartSLA;
            Logger.Verbose("*****LocationTracking: SendPosition ");
            try
            {
                // The flag is set before the null check, so the finally block also clears it on
                // the early return.
                isPositionSendingInPogress = true;
                var position = lastPosition;
                if ( position == null )
                {
                    Logger.Verbose( new LoggerParams().WithMessage( "Silent Ping - asked to update position but there is no position" ).WithParam( "method", "SendPosition" ) );
                    return;
                }
                // lastUpdate is set before the post, so a failed post still counts toward the
                // interval and delays the next send.
                lastUpdate = DateTime.UtcNow;

                // Also saved as a string in device storage under this key.
                DiContainer.Default.Resolve< IDeviceUtils >().WriteValueInStorage( "SilentPingLastUpdateTime", lastUpdate.ToString() );

                Logger.Verbose( new LoggerParams().WithMessage( "Silent Ping - updating position" ).WithParam( "method", "SendPosition" ).WithParam( nameof( position ), position.ToLogString() ) );

                await eventsService.PostTrackingEventAsync( position, lastUpdate, Settings.Instance.PrimaryOrganizationId );

                Logger.Info("*****LocationTracking: Silent Ping Sent");
            }
            catch ( Exception e )
            {
                // Failures are logged and swallowed, so callers cannot tell whether the post
                // succeeded.
                ErrorManagement.ErrorHandler.LoggingErrorHandler.Handle( e, ErrorManagement.Error.PssPostUserTrackingFail );
            }
            finally
            {
                isPositionSendingInPogress = false;
            }

        }
    }
}
