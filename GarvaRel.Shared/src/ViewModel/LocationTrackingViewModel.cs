using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Source.Utils;
using GarvaRel.Shared.Location;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// View model for location tracking.
    /// </summary>
    public class LocationTrackingViewModel: ViewModel
	{
        #region Private Constants

        /// <summary>
        /// Purging interval in hours
        /// </summary>
        private const int purgingInterval = 48;
        #endregion

        #region Private Fields

        private static LocationTrackingViewModel instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Request used to start and stop silent location updates
        /// </summary>
        private ScheduledLocationTrackingRequest scheduledLocationTrackingRequest = new ScheduledLocationTrackingRequest();

        /// <summary>
        /// Geolocator used to check location availability
        /// </summary>
        private GeolocatorWrapper geolocator = new GeolocatorWrapper();

        #endregion

        #region Private Properties

        /// <summary>
        /// check is location tracking is running
        /// </summary>
        private bool IsTrackingRunning { get; set; }

        #endregion
        #region Public Properties

        /// <summary>
        /// Current active schedule/non purged schedue
        /// </summary>
        public LocationTrackingEvent ActiveSchedule { get; set; }

        /// <summary>
        /// Location tracking interval of the active schedule in minutes
        /// </summary>
        public int LocationTrackingIntervalInMinutes { get; set; } = int.MinValue;
        
       
        #endregion

        public LocationTrackingViewModel()
        {
        }
      
        #region Public Methods
        /// <summary>
        /// Instance to be used to manage the view model.
        /// </summary>
        public static LocationTrackingViewModel Instance
        {
            get
            {
                // Every access takes the lock. The instance is created once, on first use.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new LocationTrackingViewModel();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Determine whether location tracking dialog should be shown.
        /// </summary>
        /// <returns>Task object</returns>
        internal async Task<bool> ShouldShowDialogAsync()
        {
            if(OrganizationConnection.Instance == null)
            {
                return false;
            }
            else if (OrganizationConnection.Instance.IsDialogShowingForLocationTracking)
            {
                Logger.Info("*****LocationTracking: SLA dialog is already displaying on User screen");
                return false;
            }
            // The flag is raised before deciding so that a second caller returns false at the
            // check above. It is released in this method only when no dialog is needed. In this
            // file it is otherwise cleared only on disconnect.
            OrganizationConnection.Instance.IsDialogShowingForLocationTracking = true;
            var shouldShowLocationTrackingDialog = false;
            var prevLocationTrackingEnabledForVPS = OrganizationConnection.Instance.PrimaryOrganization.PrevIsLocationTrackingEnabledForVPS;
            var prevLocationTrackingAdminPreference = OrganizationConnection.Instance.PrimaryOrganization.PrevLocationTrackingAdminPreference;
            var newLocationTrackingAdminPreference = IsLocationTrackingAdminEnforced;
            var newLocationTrackingEnabledForVPS = IsLocationTrackingEnabledForVPS;
            if (prevLocationTrackingAdminPreference != newLocationTrackingAdminPreference || prevLocationTrackingEnabledForVPS != newLocationTrackingEnabledForVPS)
            {
                if(prevLocationTrackingAdminPreference != newLocationTrackingAdminPreference)
                {
                    Logger.Verbose("*****LocationTracking: Admin Pref value has been changed");
                }
                if(prevLocationTrackingEnabledForVPS != newLocationTrackingEnabledForVPS)
                {
                    Logger.Verbose("*****LocationTracking: Tracking enable value has been changed");
                }
                shouldShowLocationTrackingDialog = true;
            }
            else if(newLocationTrackingEnabledForVPS && prevLocationTrackingEnabledForVPS == newLocationTrackingEnabledForVPS && !IsUserStartedLocationTracking)
            {
                Logger.Verbose("*****LocationTracking: toggle is OFF. Schedule received");
                shouldShowLocationTrackingDialog = true;
            }
            // A dialog is shown on first display, or whenever a preference changed. The new values
            // are stored as the previous ones before returning, so the same change does not
            // trigger another dialog.
            if (!IsFirstTimeLocationTrackingDialogDisplayed | shouldShowLocationTrackingDialog )
            {
                Logger.Verbose("*****LocationTracking: property has been change. Show dialog: ");
                OrganizationConnection.Instance.PrimaryOrganization.PrevIsLocationTrackingEnabledForVPS = newLocationTrackingEnabledForVPS;
                OrganizationConnection.Instance.PrimaryOrganization.PrevLocationTrackingAdminPreference = newLocationTrackingAdminPreference; 
                await UpdateLocationTrackingPropertiesInDBAsync(OrganizationConnection.Instance.PrimaryOrganization);
                return true;
            }
            else
            {
                Logger.Verbose("*****LocationTracking: There is no change in any property. Skip showing dialog.");
                // In this branch shouldShowLocationTrackingDialog is always false, so the dialog
                // flag is always released here.
                if (!shouldShowLocationTrackingDialog)
                {
                    OrganizationConnection.Instance.IsDialogShowingForLocationTracking = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Update preference changed in the db.
        /// We do not update in case of UserStartedLocationTracking changed in db as we set
        /// it from client also.
        /// </summary>
        /// <returns>Task object</returns>
        public async Task UpdateLocationTrackingPropertiesAsync()
        {
            var prevLocationTrackingEnabledForVPS = OrganizationConnection.Instance.PrimaryOrganization.PrevIsLocationTrackingEnabledForVPS;
            var prevLocationTrackingAdminPreference = OrganizationConnection.Instance.PrimaryOrganization.PrevLocationTrackingAdminPreference;
            var newLocationTrackingAdminPreference = IsLocationTrackingAdminEnforced;
            var newLocationTrackingEnabledForVPS = IsLocationTrackingEnabledForVPS;
            if (prevLocationTrackingAdminPreference != newLocationTrackingAdminPreference || prevLocationTrackingEnabledForVPS != newLocationTrackingEnabledForVPS)
            {
                if (prevLocationTrackingAdminPreference != newLocationTrackingAdminPreference)
                {
                    Logger.Verbose("*****LocationTracking: Admin Pref value has been changed");
                }
                if (prevLocationTrackingEnabledForVPS != newLocationTrackingEnabledForVPS)
                {
                    Logger.Verbose("*****LocationTracking: Tracking enable value has been changed");
                }
                OrganizationConnection.Instance.PrimaryOrganization.PrevIsLocationTrackingEnabledForVPS = newLocationTrackingEnabledForVPS;
                OrganizationConnection.Instance.PrimaryOrganization.PrevLocationTrackingAdminPreference = newLocationTrackingAdminPreference;
                await UpdateLocationTrackingPropertiesInDBAsync(OrganizationConnection.Instance.PrimaryOrganization);
            }
        }

        /// <summary>
        /// Determines whether admin preference is set or not
        /// </summary>
        public bool IsLocationTrackingAdminEnforced { get; set; }

        /// <summary>
        /// Determines whether user wants to enable location tracking in case when automatic location tracking is off
        /// </summary>
        public bool IsLocationTrackingEnabledForVPS { get; set; }

        /// <summary>
        /// Times at which location updates are expected for the active schedule
        /// </summary>
        public List<DateTime> LocationUpdateTimeList { get; set; }

        /// <summary>
        /// Determines whether location tracking is running for the primary organization
        /// </summary>
        public bool IsLocationTrackingRunning
        {
            get
            {
                // The getter tolerates a missing connection or organization. The setter requires a
                // connected primary organization.
                return OrganizationConnection.IsConnected && OrganizationConnection.Instance.PrimaryOrganization != null && OrganizationConnection.Instance.PrimaryOrganization.LocationTrackingRunning;
            }
            set
            {
                OrganizationConnection.Instance.PrimaryOrganization.LocationTrackingRunning = value;
            }
        }

        /// <summary>
        /// Determines whether user has started location tracking
        /// </summary>
        public bool IsUserStartedLocationTracking
        {
            get
            {
                return OrganizationConnection.Instance.PrimaryOrganization.UserStartedLocationTracking;
            }
            set
            {
                OrganizationConnection.Instance.PrimaryOrganization.UserStartedLocationTracking = value;
            }
        }

        /// <summary>
        /// Determines whether location tracking dialog has been displayed for the first time
        /// </summary>
        public bool IsFirstTimeLocationTrackingDialogDisplayed
        {
            get
            {
                return OrganizationConnection.Instance.PrimaryOrganization.FirstTimeLocationTrackingDialogDisplayed;
            }
            set
            {
                OrganizationConnection.Instance.PrimaryOrganization.FirstTimeLocationTrackingDialogDisplayed = value;
            }
        }

        /// <summary>
        /// Determines whether location tracking toggle should be shown for given organization
        /// </summary>
        /// <param name="organization">target organization</param>
        /// <returns>Task object</returns>
        public async Task<bool> ShouldShowToggleForLocationTracking(Organization organization)
        {
            if (OrganizationConnection.Instance == null)
            {
                return false;
            }
            // The toggle is only offered for the primary organization, and only while tracking is
            // enabled for it.
            if (!IsLocationTrackingEnabledForVPS || organization.Code != OrganizationConnection.Instance.PrimaryOrganization.Code)
            {
                return false;
            }
            if (!IsUserStartedLocationTracking)
            {
                // With the toggle off, it is shown only if some schedule that is not stopped has
                // an end still in the future.
                var liveSchedules = await FindAllLiveSchedulesAsync(organization);
                if (liveSchedules != null && liveSchedules.Count() > 0)
                {
                    foreach (var liveSchedule in liveSchedules)
                    {
                        if (!IsScheduleEnded(liveSchedule))
                        {
                            Logger.Verbose("*****LocationTracking: Found a schedule which can start. Update UI to display toggle.");
                            return true;
                        }
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Save/Update location tracking details in database
        /// This update wil call from process message method
        /// </summary>
        /// <param name="task">Message Info instance from SLA</param>
        /// <param name="organization">Current Organization instance</param>
        /// <returns>Task object</returns>
        internal async Task<bool> SaveOrUpdateLocationTrackingInDbAsync(RemoteTaskDeliveryInfo task, Organization organization)
        {
            Logger.Info("*****LocationTracking: Save or update location tracking alert in database " + task.AlertMessageInfo.AdditionalInfo);
            var trackingEvent = new LocationTrackingEvent();
            trackingEvent.ScheduleInfoJson = task.AlertMessageInfo.AdditionalInfo;
            trackingEvent.IWSID = organization.IwsID;
            trackingEvent.OrgCode = organization.Code.ToLower();
            trackingEvent.UserID = organization.User.UserId;
             var dao = DiContainer.Default.Resolve<IDao>();
            // The row is matched on organization code (lower-cased), IWS id, user id and the
            // incoming schedule id. It is read before the event's state is inspected.
            var result = await dao.Find<LocationTrackingEvent>(x => x.OrgCode == trackingEvent.OrgCode.ToLower() && x.IWSID == trackingEvent.IWSID && x.UserID == trackingEvent.UserID && x.ScheduleId == trackingEvent.ScheduleId);
            // A Start event is inserted only once. An existing row is rewritten only when the
            // incoming start date is later. Example: stored 1 Jan and incoming 3 Jan rewrites the
            // row, while an equal or earlier date is ignored.
            if (trackingEvent.ScheduleState == ScheduleState.Start)
            {
                if (result == null)
                {
                    trackingEvent.ScheduleState = ScheduleState.Start;
                    trackingEvent.ScheduleRunningState = ScheduleRunningState.TOBEPROCESSED;
                    await dao.Insert(trackingEvent);
                    Logger.Info($"*****LocationTracking: Location tracking event {trackingEvent.ScheduleId} added successfully");
                    return true;
                }
                else
                {
                    //Update the schedule if its start date has changed
                    if (trackingEvent.ScheduleStartDate > result.ScheduleStartDate)
                    {
                        return await UpdateScheduleInDBAsync(result, trackingEvent);
                    }
                    else
                    {
                        Logger.Verbose("*****LocationTracking: Same schedule is already present in database. Don't add again!!");
                    }
                }
            }
            else
            {
                // Update and Delete apply only to a known row that is not stopped. A row that is
                // already STOPPED is never revived here.
                if ((result != null) && (result.ScheduleRunningState != ScheduleRunningState.STOPPED))
                {
                    if (trackingEvent.ScheduleState == ScheduleState.Update)
                    {
                        // An identical update is dropped without a write and returns false.
                        if (trackingEvent.Equals(result))
                        {
                            Logger.Info("*****LocationTracking: Schedule propeties hasn't changed. Update is not required");
                            return false;
                        }
                        //Handle update event operation
                        result.ScheduleState = ScheduleState.Update;
                        // An update copies the interval, the end and the admin flag. The start
                        // date and time are left as stored.
                        result.ScheduleInterval = trackingEvent.ScheduleInterval;
                        result.ScheduleEndDate = trackingEvent.ScheduleEndDate;
                        result.ScheduleEndTime = trackingEvent.ScheduleEndTime;
                        result.EnforceAdminPreference = trackingEvent.EnforceAdminPreference;
                    }
                    else if (trackingEvent.ScheduleState == ScheduleState.Delete)
                    {
                        //Handle delete event operation
                        result.ScheduleState = ScheduleState.Delete;
                    }
                    // Resetting to TOBEPROCESSED is what makes the FindAll…Schedules queries pick
                    // this row up on the next processing pass.
                    result.ScheduleRunningState = ScheduleRunningState.TOBEPROCESSED;
                    await dao.Update(result);
                    Logger.Info($"*****LocationTracking: Location tracking event {result.ScheduleId} updated successfully");
                    return true;
                }
                else
                {
                    if (result == null)
                    {
                        Logger.Verbose("*****LocationTracking: Can't update the schedule as not present in database.");
                    }
                    else if(result != null && result.ScheduleRunningState == ScheduleRunningState.STOPPED)
                    {
                        Logger.Verbose($"*****LocationTracking: schedule {result.ScheduleId} is in stop state. Update is not required.");
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Updates schedule in DB.
        /// </summary>
        /// <param name="dbSchedule">Local DB Schedule</param>
        /// <param name="updatedSchedule">isntance of updated/NEW schedule</param>
        /// <returns>task</returns>
        public async Task<bool> UpdateScheduleInDBAsync(LocationTrackingEvent dbSchedule, LocationTrackingEvent updatedSchedule)
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            // Start, end, interval, admin flag and state are overwritten, and the row is queued
            // again. The pause link is left as it was.
            dbSchedule.ScheduleState = updatedSchedule.ScheduleState;
            dbSchedule.ScheduleStartDate = updatedSchedule.ScheduleStartDate;
            dbSchedule.ScheduleStartTime = updatedSchedule.ScheduleStartTime;
            dbSchedule.ScheduleEndDate = updatedSchedule.ScheduleEndDate;
            dbSchedule.ScheduleEndTime = updatedSchedule.ScheduleEndTime;
            dbSchedule.ScheduleRunningState = ScheduleRunningState.TOBEPROCESSED;
            dbSchedule.ScheduleInterval = updatedSchedule.ScheduleInterval;
            dbSchedule.EnforceAdminPreference = updatedSchedule.EnforceAdminPreference;
            await dao.Update(dbSchedule);
            Logger.Info($"*****LocationTracking: Schedule {dbSchedule.ScheduleId} already present in database but start date has been changed.");
            return true;
        }

        /// <summary>
        /// CHeck whether admin enforced SLA is present or not.
        /// </summary>
        /// <returns>task</returns>
        public async Task<bool> IsAdminEnforcedSLAPresentAsync()
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            // An admin-enforced schedule counts only in the Start or Update state and while not
            // STOPPED.
            var result = await dao.FindAll<LocationTrackingEvent>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() && x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID && x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId && ((x.ScheduleState == ScheduleState.Start) || (x.ScheduleState == ScheduleState.Update)) && (x.ScheduleRunningState != ScheduleRunningState.STOPPED) && x.EnforceAdminPreference == true);
            return result != null && result.Count() > 0;
        }

        /// <summary>
        /// Start location tracking based on the schedule
        /// </summary>
        /// <returns>Task object</returns>
        public async Task ProcessLocationTrackingAlertAsync()
        {
            // Order matters. Deletes run first, so a deleted active schedule hands over before
            // updates are compared. New schedules run last, so they are ranked against whatever is
            // active by then.
            await ProcessDeletedSchedulesAsync();
            await ProcessUpdatedSchedulesAsync();
            await ProcessNewSchedulesAsync();
        }

        /// <summary>
        /// Handles delete schedule message. Conditions;
        ///  i)Is deleted schedule currently active schedule
        ///  ii)Is deleted schedule not active schedule and render it to stop
        ///  
        /// Also updates all paused tracking event with UpdatedBy schedule id which deletd
        /// </summary>
        /// <returns>Task object</returns>
        private async Task ProcessDeletedSchedulesAsync()
        {
            Logger.Verbose("*****LocationTracking: Process Deleted Schedules");
            var deletedSchedules = await FindDeletedSchedulesAsync();
            if (deletedSchedules != null && deletedSchedules.Count() > 0)
            {
                foreach (var deletedSchedule in deletedSchedules)
                {
                    // Deleting the active schedule stops it and hands over to the best schedule it
                    // was pausing.
                    if(ActiveSchedule != null && deletedSchedule.ScheduleId == ActiveSchedule.ScheduleId)
                    {
                        //1. active schedule has been deleted
                        Logger.Info($"*****LocationTracking: Delete the active schedule {ActiveSchedule.ScheduleId}");
                        await ResumeOrStopLocationUpdateAsync();
                    }
                    else
                    {
                        Logger.Info($"*****LocationTracking: Delete schedule {deletedSchedule.ScheduleId}");
                        //2. update all paused schedule with scheduleUpdatedBy as this
                        if(ActiveSchedule != null)
                        {
                            // Schedules paused by the deleted one are relinked to the active
                            // schedule, so they resume when the active schedule stops.
                            await UpdatePausedSchedulesAsync(deletedSchedule, ActiveSchedule);
                        }
                        //3. stop this schedule
                        await UpdateScheduleStateInDBAsync(deletedSchedule, ScheduleRunningState.STOPPED);
                    }
                }
            }
        }

        /// <summary>
        /// Handles Update schedule message. Conditions;
        ///  i)Is updated schedule is currently active schedule
        ///  ii)Is updated schedule is not a active schedule
        ///  Also adjust all paused schedules for highest priority 
        /// </summary>
        /// <returns>Task object</returns>
        private async Task ProcessUpdatedSchedulesAsync()
        {
            Logger.Verbose("*****LocationTracking: Process Updated Schedules");
            var updatedSchedules = await FindAllUpdatedSchedulesAsync();
            if (updatedSchedules != null && updatedSchedules.Count() > 0)
            {
                LocationTrackingEvent prioritySchedule = null;
                //Priority:
                //1. All admin enforced schedules
                //2. higher interval i.e. lower priority
                foreach (var updatedSchedule in updatedSchedules)
                {
                    //1. find out if we need to continue with existing schedule or updatedschedule
                    prioritySchedule = await DetermineNextScheduleAfterUpdateAsync(updatedSchedule);
                }
                if (prioritySchedule != null && (prioritySchedule.ScheduleRunningState != ScheduleRunningState.STOPPED))
                {
                    Logger.Info($"*****LocationTracking: start updated schedule {prioritySchedule.ScheduleId}");
                    await StartSchedule(prioritySchedule);
                }
            }
            else
            {
                Logger.Info("*****LocationTracking: No updated schedule found!!");
            }
        }

        /// <summary>
        /// Handles messages for new schedules.
        ///  Conditions:
        ///  1. Are these schedules admin enforced. 
        ///  2. Determine minimum interval schedule
        ///  3. Is the schedule already expired
        /// </summary>
        /// <returns>task</returns>
        private async Task ProcessNewSchedulesAsync()
        {
            Logger.Verbose("*****LocationTracking: Process New Schedules");
            var newSchedules = await FindAllNewSchedulesAsync();
            if (newSchedules != null && newSchedules.Count() > 0)
            {
                LocationTrackingEvent prioritySchedule = null;
                // As with updates, prioritySchedule ends up holding the last non-null choice of
                // the loop. An expired candidate is stopped, its ended paused schedules are
                // stopped as well, and the best schedule it was pausing is taken in its place.
                foreach (var newSchedule in newSchedules)
                {
                    var scheduleToBeStarted = await DetermineNextScheduleAfterNewAsync(newSchedule);
                    if (scheduleToBeStarted != null)
                    {
                        if (IsScheduleEnded(scheduleToBeStarted))
                        {
                            Logger.Info($"*****LocationTracking: Can not start Schedule {scheduleToBeStarted.ScheduleId} as it has been expired. Look for next schedule to be started.");
                            await UpdateScheduleStateInDBAsync(scheduleToBeStarted, ScheduleRunningState.STOPPED);
                            await UpdateEndedPausedSchedulesAsync(scheduleToBeStarted);
                            prioritySchedule = await DetermineNextScheduleAfterStopAsync(scheduleToBeStarted);
                        }
                        else
                        {
                            prioritySchedule = scheduleToBeStarted;
                        }
                        if (prioritySchedule != null)
                        {
                            ActiveSchedule = prioritySchedule;
                        }
                    }
                }
                // The running state is checked again because the chosen schedule can have been
                // stopped by the cascade above.
                if (prioritySchedule != null && (prioritySchedule.ScheduleRunningState != ScheduleRunningState.STOPPED))
                {
                    Logger.Info($"*****LocationTracking: start new schedule {prioritySchedule.ScheduleId}");
                    await StartSchedule(prioritySchedule);
                }
            }
            else
            {
                Logger.Info("*****LocationTracking: No new schedule found!!");
            }
        }

        #region SCHEDULER

        /// <summary>
        /// Logic to start schedule. 
        /// if dialog should be displayed then stop running tracking and queue the operation
        /// else start or stop tracking for the schedule
        /// </summary>
        /// <param name="scheduleToBeStarted">target schedule to be started</param>
        /// <returns>task</returns>
        private async Task StartSchedule(LocationTrackingEvent scheduleToBeStarted)
        {
            //Update schedule from Pause state to To be procesed
            if (scheduleToBeStarted.ScheduleRunningState == ScheduleRunningState.PAUSED)
            {
                await UpdateScheduleStateInDBAsync(scheduleToBeStarted, ScheduleRunningState.TOBEPROCESSED);
            }
            ActiveSchedule = scheduleToBeStarted;
            // This has to run before ShouldDisplayStartDialog, which reads the
            // IsLocationTrackingEnabledForVPS value set here.
            PrepareTrackingForActiveSchedule(scheduleToBeStarted);
            if (ShouldDisplayStartDialog(scheduleToBeStarted))
            {
                // When a dialog is needed, running updates are stopped first so tracking does not
                // continue under the old admin preference while the queued operation waits.
                if (IsLocationTrackingRunning)
                {
                    //Need to stop tracking as there is change in the Admin preference 
                    await StopLocationTrackingAsync();
                }
                CreateOpertionQueue();
            }
            else
            {
                await StartOrStopLocationTrackingAsync();
            }
        }


        /// <summary>
        /// Stop schedule and reset tracking preferences.
        /// </summary>
        private void StopSchedule()
        {
            // ActiveSchedule is cleared before the queue is built, because CreateOpertionQueue
            // branches on it. IsLocationTrackingEnabledForVPS is turned off afterwards
            // through PrepareTrackingForActiveSchedule.
            ActiveSchedule = null;
            CreateOpertionQueue();
            PrepareTrackingForActiveSchedule(ActiveSchedule);
        }

        /// <summary>
        /// Start or stop location updates
        /// </summary>
        /// <param name="activeOrganization">Active organization instance</param>
        /// <param name="fromBoot">true if called after device boot</param>
        /// <returns>Task object</returns>
        public async Task StartOrStopLocationTrackingAsync(Organization activeOrganization, bool fromBoot = false)
        {
            if (activeOrganization == null)
            {
                return;
            }
            Logger.Info("*****LocationTracking: Start location tracking for " + activeOrganization.Code);
            var startedSchedule = await FindStartedScheduleAsync(activeOrganization);
            if (startedSchedule != null)
            {
                Logger.Info($"*****LocationTracking: Found schedule {startedSchedule.ScheduleId} in started state to restart it.");
                if (IsScheduleEnded(startedSchedule))
                {
                    // After a boot, an expired schedule is only logged. Its row is left unchanged
                    // and tracking is not started.
                    if (!fromBoot)
                    {
                        Logger.Info($"*****LocationTracking: Can not restart Schedule {startedSchedule.ScheduleId} as it has been expired. Look for next schedule to be started.");
                        await UpdateScheduleStateInDBAsync(startedSchedule, ScheduleRunningState.STOPPED);
                        await UpdateEndedPausedSchedulesAsync(startedSchedule);
                        var nextSchedule = await DetermineNextScheduleAfterStopAsync(startedSchedule);
                        if (nextSchedule != null)
                        {
                            await StartSchedule(nextSchedule);
                        }
                        else
                        {
                            Logger.Info($"*****LocationTracking: Stop location tracking and show dialog");
                            StopSchedule();
                        }
                    }
                    else
                    {
                        Logger.Info($"*****LocationTracking: Can not restart Schedule {startedSchedule.ScheduleId} as it has been expired.");
                    }
                }
                else
                {
                    Logger.Verbose($"*****LocationTracking: Restart location tracking for schedule {startedSchedule.ScheduleId}");
                    ActiveSchedule = startedSchedule;
                    PrepareTrackingForActiveSchedule(startedSchedule);
                    if (!fromBoot)
                    {
                        await StartOrStopLocationTrackingAsync();
                    }
                    else
                    {
                        await StartOrStopLocationTrackingFromBootAsync(activeOrganization);
                    }
                }
            }
            else
            {
                // No STARTED or TOBEPROCESSED schedule exists, so the toggle flag is cleared on
                // the object only. It is not written to the database here.
                Logger.Info("*****LocationTracking: No schedule to start from startup");

                //Update Toggle if needed
                activeOrganization.UserStartedLocationTracking = false;
            }
        }

        /// <summary>
        /// Start or stop location tracking.
        /// </summary>
        /// <returns>Task object</returns>
        public async Task StartOrStopLocationTrackingAsync()
        {
            // Tracking runs only when it is both enabled and switched on by the user. The
            // geolocator is recreated so current settings are read. App-level permission is
            // checked only in Background or Kill; in the foreground it is assumed to be granted.
            if (IsLocationTrackingEnabledForVPS && IsUserStartedLocationTracking)
            {
                geolocator = new GeolocatorWrapper();
                var appLevelLocationPermission = true;
                if(ChangeConfigurationManager.Instance.currentAppState == AppState.Background || ChangeConfigurationManager.Instance.currentAppState == AppState.Kill)
                {
                    appLevelLocationPermission = await geolocator.IsAppLevelLocationPermissionEnabledAsync;
                }
                if (!geolocator.IsGeolocationEnabled || !appLevelLocationPermission)
                {
                    await StopLocationTrackingAsync();
                }
                else
                {
                    await StartLocationTrackingAsync();
                }
            }
            else
            {
                await StopLocationTrackingAsync();
            }
        }

        /// <summary>
        /// Start or stop location tracking from boot
        /// </summary>
        /// <returns>Task object</returns>
        public async Task StartOrStopLocationTrackingFromBootAsync(Organization activeOrganization)
        {
            Logger.Verbose("*****LocationTracking: Start Or Stop Location Tracking From Boot");
            // The boot path uses the given organization's flag and checks only that geolocation is
            // enabled.
            if (IsLocationTrackingEnabledForVPS && activeOrganization.UserStartedLocationTracking)
            {
                geolocator = new GeolocatorWrapper();
                if (!geolocator.IsGeolocationEnabled)
                {
                    await StopLocationTrackingFromBootAsync(activeOrganization);
                }
                else
                {
                    Logger.Info("*****LocationTracking: BootCompleteReceiver: Restart location tracking from boot");
                    // The last-update value is reset before restarting, as in
                    // StartLocationTrackingAsync.
                    scheduledLocationTrackingRequest.ResetLastUpdateValue();
                    scheduledLocationTrackingRequest.StartLocationTrackingFromBootCompleteAsync(activeOrganization);
                }
            }
            else
            {
                Logger.Verbose("*****LocationTracking: BootCompleteReceiver: stop location tracking");
                await StopLocationTrackingFromBootAsync(activeOrganization);
            }
        }

        /// <summary>
        /// set the location tracking to fall during the BootComplete
        /// </summary>
        /// <param name="activeOrganization">Active organization instance</param>
        /// <returns>Task object</returns>
        private async Task StopLocationTrackingFromBootAsync(Organization activeOrganization)
        {
            Logger.Info("*****LocationTracking: ##### Stop Location Tracking from Boot #####");
            // Stopping from boot clears and persists the user flag, so the toggle reads as off
            // afterwards.
            scheduledLocationTrackingRequest.StopSilentLocationUpdate();
            activeOrganization.UserStartedLocationTracking = false;
            await UpdateLocationTrackingPropertiesInDBAsync(activeOrganization);
        }
        /// <summary>
        /// Start location updates
        /// </summary>
        /// <returns>Task object</returns>
        public async Task StartLocationTrackingAsync()
        {
            Logger.Info("*****LocationTracking: ##### Start Location Tracking #####");
            // The schedule is marked STARTED even if updates are already running. Silent updates
            // start only on the change from not running, so repeated calls do not start them
            // twice.
            await UpdateScheduleStateInDBAsync(ActiveSchedule, ScheduleRunningState.STARTED);
            scheduledLocationTrackingRequest.ResetLastUpdateValue();
            if (!IsTrackingRunning)
            {
                scheduledLocationTrackingRequest.StartSilentLocationUpdate();
            }
            IsTrackingRunning = true;
            IsLocationTrackingRunning = true;
            //update properties in db
            await UpdateLocationTrackingPropertiesInDBAsync(OrganizationConnection.Instance.PrimaryOrganization);
        }

        /// <summary>
        /// Stop location updates
        /// </summary>
        /// <returns>Task object</returns>
        public async Task StopLocationTrackingAsync()
        {
            Logger.Info("*****LocationTracking: ##### Stop Location Tracking #####");
            //Make sure this flags are reset before going ahead with location tracking
            IsLocationTrackingRunning = false;
            IsUserStartedLocationTracking = false;
            //update properties in db
            await UpdateLocationTrackingPropertiesInDBAsync(OrganizationConnection.Instance.PrimaryOrganization);

            scheduledLocationTrackingRequest.StopSilentLocationUpdate();
            IsTrackingRunning = false;
            //Check if schedule is in delete state
            //if in delete state then find out next schedule and start it
            if (ActiveSchedule != null && ActiveSchedule.ScheduleState == ScheduleState.Delete)
            {
                //update schedule running state in db
                await UpdateScheduleStateInDBAsync(ActiveSchedule, ScheduleRunningState.STOPPED);
                //update all ended paused schedules
                await UpdateEndedPausedSchedulesAsync(ActiveSchedule);
                //find all paused schedules
                var scheduleToBeStarted = await DetermineNextScheduleAfterStopAsync(ActiveSchedule);
                if (scheduleToBeStarted != null)
                {
                    await StartSchedule(scheduleToBeStarted);
                }
                else
                {
                    ActiveSchedule = null;
                }
            }
        }

        /// <summary>
        /// Update location tracking properties in the database
        /// </summary>
        /// <param name="organization">organization to be updated</param>
        /// <returns>Task object</returns>
        private async Task UpdateLocationTrackingPropertiesInDBAsync(Organization organization)
        {
            await DiContainer.Default.Resolve<IDao>().Update(organization);
            Logger.Verbose("*****LocationTracking: Data has been updated in Organization table successfully");
        }
        /// <summary>
        /// Push operation on queue, or start/stop tracking directly for admin enforced schedules on iOS
        /// </summary>
        private void CreateOpertionQueue()
        {
            var platfrom = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName();
            // Android always queues the operation. Elsewhere, an admin-enforced schedule toggles
            // tracking directly: it starts if not running, otherwise it stops. A schedule that is
            // not enforced is queued, and no schedule means a stop.
            if (platfrom.Equals("Android"))
            {
                ChangeConfigurationManager.Instance.CreateQueueOperationForLocationTracking();
                return;
            }

            if (ActiveSchedule != null)
            {
                if (ActiveSchedule.EnforceAdminPreference)
                {
                    if (!IsLocationTrackingRunning)
                    {
                        IsUserStartedLocationTracking = true;
                        StartLocationTrackingAsync();
                    }
                    else
                    {
                        StopLocationTrackingAsync();
                    }
                    return;
                }
                else
                {
                    ChangeConfigurationManager.Instance.CreateQueueOperationForLocationTracking();
                    return;
                }
            }
            else
            {
                StopLocationTrackingAsync();
                return;
            }
        }
        /// <summary>
        /// Decision regarding display of dialog to user on active schedule.
        /// 1. If location tracking is on and admin preference of new schedule is unchanged, then don't show dialog and continue with same
        /// 2. If location tracking is on and new schedule is coming with admin preference and app AppState is background or killed,
        /// then don't show dialog
        /// </summary>
        /// <returns>bool value</returns>
        private bool ShouldDisplayStartDialog(LocationTrackingEvent schedule)
        {
            Logger.Verbose("*****LocationTracking: ShouldDisplayStartDialog");
            // A dialog is forced when one is already pending and the enabled value differs from
            // the stored previous one.
            if (OrganizationConnection.Instance.IsDialogShowingForLocationTracking && IsLocationTrackingEnabledForVPS && OrganizationConnection.Instance.PrimaryOrganization.PrevIsLocationTrackingEnabledForVPS != IsLocationTrackingEnabledForVPS)
            {
                return true;
            }
            else if (IsLocationTrackingRunning)
            {
                //If admin preference hasn't changed then don't show any dialog
                if (OrganizationConnection.Instance.PrimaryOrganization.PrevLocationTrackingAdminPreference == schedule.EnforceAdminPreference)
                {
                    return false;
                }
                if (schedule.EnforceAdminPreference && (ChangeConfigurationManager.Instance.currentAppState == AppState.Background || ChangeConfigurationManager.Instance.currentAppState == AppState.Kill))
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Find the schedule that is in started state
        /// </summary>
        /// <param name="organization">Active organization instance</param>
        /// <returns>Task object</returns>
        private async Task<LocationTrackingEvent> FindStartedScheduleAsync(Organization organization)
        {
            // Find returns a single row. A TOBEPROCESSED schedule counts as started here.
            return await DiContainer.Default.Resolve<IDao>().Find<LocationTrackingEvent>(x => x.OrgCode == organization.Code.ToLower() && x.IWSID == organization.IwsID && x.UserID == organization.User.UserId && ((x.ScheduleRunningState == ScheduleRunningState.STARTED) || (x.ScheduleRunningState == ScheduleRunningState.TOBEPROCESSED)));
        }

        /// <summary>
        /// Find new schedules to be processed
        /// </summary>
        /// <returns>Task object</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindAllNewSchedulesAsync()
        {
            return await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() && x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID && x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId && x.ScheduleState == ScheduleState.Start && x.ScheduleRunningState == ScheduleRunningState.TOBEPROCESSED);
        }
        /// <summary>
        /// Find deleted schedules from events
        /// </summary>
        /// <returns>Task object</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindDeletedSchedulesAsync()
        {
            return await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() && x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID && x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId && x.ScheduleState == ScheduleState.Delete && x.ScheduleRunningState == ScheduleRunningState.TOBEPROCESSED);
        }

        /// <summary>
        /// Find all updated schedules
        /// </summary>
        /// <returns>Task object</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindAllUpdatedSchedulesAsync()
        {
            return await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() && x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID && x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId && x.ScheduleState == ScheduleState.Update && x.ScheduleRunningState == ScheduleRunningState.TOBEPROCESSED);
        }


        /// <summary>
        /// Find all schedules paused by given schedule
        /// </summary>
        /// <returns>Task object</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindAllPausedSchedulesAsync(LocationTrackingEvent activeSchedule)
        {
            // "Paused by" means ScheduleUpdatedBy equals the given schedule's id.
            return await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == activeSchedule.OrgCode.ToLower() && x.IWSID == activeSchedule.IWSID && x.UserID == activeSchedule.UserID && x.ScheduleRunningState == ScheduleRunningState.PAUSED && x.ScheduleUpdatedBy == activeSchedule.ScheduleId);
        }

        /// <summary>
        /// Find all paused schedules
        /// </summary>
        /// <returns>Task object</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindAllPausedSchedulesAsync()
        {
            return await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() && x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID && x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId && x.ScheduleRunningState == ScheduleRunningState.PAUSED);
        }
        /// <summary>
        /// Find all active schedules
        /// </summary>
        /// <returns>Task object</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindAllLiveSchedulesAsync(Organization organization)
        {
            // Live means every state except STOPPED, so paused schedules are included.
            return await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == organization.Code.ToLower() && x.IWSID == organization.IwsID && x.UserID == organization.User.UserId && x.ScheduleRunningState != ScheduleRunningState.STOPPED);
        }

        /// <summary>
        /// delete ended schedule
        /// </summary>
        /// <param name="activeOrganization">target active organization</param>
        /// <returns>task</returns>
        internal async Task DeletePurgeEndedSchedules(Organization activeOrganization)
        {
            var deletedSchedules = await FindAllToBePurgedSchedulesAsync(activeOrganization);
            if (deletedSchedules == null || (deletedSchedules != null && deletedSchedules.Count() == 0))
            {
                Logger.Info("*****LocationTracking: No schedule for deletion");
                return;
            }
            foreach (var schedule in deletedSchedules)
            {
                await DeleteScheduleFromDBAsync(schedule);
            }
        }

        /// <summary>
        /// Find schedules which ended more than purging interval ago
        /// </summary>
        /// <param name="activeOrganization">target organization</param>
        /// <returns>task</returns>
        private async Task<IEnumerable<LocationTrackingEvent>> FindAllToBePurgedSchedulesAsync(Organization activeOrganization)
        {
            var deletedSchedules = await DiContainer.Default.Resolve<IDao>().FindAll<LocationTrackingEvent>(x => x.OrgCode == activeOrganization.Code.ToLower() && x.IWSID == activeOrganization.IwsID && x.UserID == activeOrganization.User.UserId);
            if (deletedSchedules != null && deletedSchedules.Count() > 0)
            {
                // A schedule's end is ScheduleEndDate plus ScheduleEndTime, compared with UtcNow,
                // so the stored values are treated as UTC. Every row of the organization counts
                // here, whatever its state. Example: end 10:00 on day 1 and now 10:01 on day 3
                // gives 48h01m, which is more than purgingInterval, so the row is purged. At
                // exactly 48h it is kept.
                deletedSchedules = deletedSchedules.Where(x => DateTime.UtcNow - x.ScheduleEndDate.Add(x.ScheduleEndTime) > TimeSpan.FromHours(purgingInterval));
            }
            return deletedSchedules;
        }

        /// <summary>
        /// Delete schedule from local db
        /// </summary>
        /// <param name="schedule">target schedule</param>
        /// <returns>task</returns>
        private async Task DeleteScheduleFromDBAsync(LocationTrackingEvent schedule)
        {
            if (schedule == null)
            {
                return;
            }
            await DiContainer.Default.Resolve<IDao>().Delete(schedule);
            Logger.Info($"*****LocationTracking: Schedule {schedule.ScheduleId} deleted successfully.");
        }
        /// <summary>
        /// determin whether we need to stop current schedule or paused the new schedule and wait until current get ended.
        /// 
        /// </summary>
        /// <param name="newSchedule">New schedule</param>
        /// <returns>task</returns>
        private async Task<LocationTrackingEvent> DetermineNextScheduleAfterNewAsync(LocationTrackingEvent newSchedule)
        {
            //1. ACTIVE SCHEDULE IS NULL
            if (ActiveSchedule == null || (ActiveSchedule != null && ActiveSchedule.ScheduleRunningState == ScheduleRunningState.STOPPED))
            {
                Logger.Verbose($"*****LocationTracking: No schedule is running. Start new schedule i.e. {newSchedule.ScheduleId}");
                return newSchedule;
            }
            //2. SAME ACTIVE and NEW SCHEDULE ID
            else if (ActiveSchedule.ScheduleId == newSchedule.ScheduleId)
            {
                Logger.Verbose($"*****LocationTracking: Start active schedule i.e. {ActiveSchedule.ScheduleId}");
                return ActiveSchedule;
            }
            //3. BOTH SCHEDULES ARE NOT NULL AND ARE DIFFERENT (ID)
            //schedule wiht higher priority should start or resume
            var priority = FindHighestPrioritySchedule(ActiveSchedule, newSchedule);
            if (priority == ActiveSchedule)
            {
                Logger.Info($"*****LocationTracking: START: active schedule {ActiveSchedule.ScheduleId} is at highest priority;");
                //need to pause new schedule
                await UpdateScheduleStateInDBAsync(newSchedule,ActiveSchedule, ScheduleRunningState.PAUSED);
                return ActiveSchedule;
            }
            else
            {
                Logger.Info($"*****LocationTracking: START: new schedule {newSchedule.ScheduleId} is at highest priority;");
                //need to pause current schedule
                await UpdateScheduleStateInDBAsync(ActiveSchedule, newSchedule, ScheduleRunningState.PAUSED);
                return newSchedule;
            }
        }

        /// <summary>
        /// Determin next schedule
        /// </summary>
        /// <param name="stoppedSchedule">schedule which has been stopped</param>
        /// <returns>task</returns>
        private async Task<LocationTrackingEvent> DetermineNextScheduleAfterStopAsync(LocationTrackingEvent stoppedSchedule)
        {
            //1. Let's fetch paused ( or first) schedule
            var pausedschedule = await FindAllPausedSchedulesAsync(stoppedSchedule);
            if (pausedschedule != null && pausedschedule.Count() > 0)
            {
                //mor than one paused schedules then find out highest priority schedule;
                if (pausedschedule.Count() > 1)
                {
                    //2. Find highest priority schedule amongs paused
                    var priortySchedule = FindHighestPrioritySchedule(pausedschedule);

                    await UpdateScheduleIDAsync(pausedschedule, priortySchedule);

                    Logger.Info($"*****LocationTracking: DELETE: Start schedule {priortySchedule.ScheduleId} after {stoppedSchedule.ScheduleId} is stopped");
                    return priortySchedule;
                }
                else
                {
                    Logger.Info($"*****LocationTracking: DELETE: Start schedule {pausedschedule.FirstOrDefault().ScheduleId} from pause state after {stoppedSchedule.ScheduleId} is stopped");
                    return pausedschedule.FirstOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// Determine which schedul is next to start after schedule update
        /// </summary>
        /// <param name="updatedSchedule">updated schedule</param>
        /// <returns>task</returns>
        private async Task<LocationTrackingEvent> DetermineNextScheduleAfterUpdateAsync(LocationTrackingEvent updatedSchedule)
        {
            //Case 1. NO Active schedule is running and updated schedule needs to be processed
            if (ActiveSchedule == null)
            {
                Logger.Verbose($"*****LocationTracking: No schedule is running. Start updated schedule i.e. {updatedSchedule.ScheduleId}");
                return updatedSchedule;
            }

            //Case 2. Updates ACTIVE schedule. here we may need to check priorities.
            LocationTrackingEvent highPrioritySchedule = null;
            if (updatedSchedule.ScheduleId == ActiveSchedule.ScheduleId)
            {
                //stop ended schedules paused by the active schedule
                await UpdateEndedPausedSchedulesAsync(ActiveSchedule);

                //find all the live schedules
                var liveSchedules = await FindAllLiveSchedulesAsync(OrganizationConnection.Instance.PrimaryOrganization);
                // The ranking covers every live schedule, including paused ones and the active
                // schedule itself. If another schedule wins, the active schedule is paused under
                // it.
                highPrioritySchedule = FindHighestPrioritySchedule(liveSchedules);
                if (highPrioritySchedule.ScheduleId != ActiveSchedule.ScheduleId)
                {
                    Logger.Info($"*****LocationTracking: UPDATE: schedule {highPrioritySchedule.ScheduleId} is at highest priority.");
                    //activeSchedule to be pause
                    //update pausedby to  highPrioritySchedule
                    await UpdateScheduleStateInDBAsync(ActiveSchedule, highPrioritySchedule, ScheduleRunningState.PAUSED);
                }
                else
                {
                    Logger.Info($"*****LocationTracking: UPDATE: active/updated schedule {ActiveSchedule.ScheduleId} is at highest priority.");
                }
                return highPrioritySchedule;
            }
            //Case 3. this updated schedule is no ACTIVE SCHEDULE
            //find schedule with highest proirity from these two ;

            highPrioritySchedule = FindHighestPrioritySchedule(ActiveSchedule, updatedSchedule);
            // All paused schedules are relinked to the winner, so they resume only after the
            // winner stops.
            await UpdateAllPausedSchedulesAsync(highPrioritySchedule);
            if (highPrioritySchedule.ScheduleId == ActiveSchedule.ScheduleId)
            {
                Logger.Info($"*****LocationTracking: UPDATE: active schedule {ActiveSchedule.ScheduleId} is at highest priority;");
                // The losing schedule is paused under the winner in both branches.
                await UpdateScheduleStateInDBAsync(updatedSchedule, ActiveSchedule, ScheduleRunningState.PAUSED);
                return ActiveSchedule;
            }
            else
            {
                Logger.Info($"*****LocationTracking: UPDATE: updated schedule {updatedSchedule.ScheduleId} is at highest priority;");
                //pause ACTIVE
                await UpdateScheduleStateInDBAsync(ActiveSchedule, updatedSchedule, ScheduleRunningState.PAUSED);
                return updatedSchedule;
            }
        }

        /// <summary>
        /// Update all paused schedules which are paused by currently stopped schedule
        /// </summary>
        /// <param name="currentStoppedSchedule">target schedule</param>
        /// <returns>task</returns>
        private async Task UpdateEndedPausedSchedulesAsync(LocationTrackingEvent currentStoppedSchedule)
        {
            //If end time of that schedule is ended then update schedules paused by it
            //with stop schedule id and stop it
            var pausedSchedules = await FindAllPausedSchedulesAsync(currentStoppedSchedule);
            if (pausedSchedules != null && pausedSchedules.Count() > 0)
            {
                foreach (var pausedSchedule in pausedSchedules)
                {
                    //schedule is ended
                    if (IsScheduleEnded(pausedSchedule))
                    {
                        Logger.Verbose($"*****LocationTracking: schedule {pausedSchedule.ScheduleId} is ended. Update schedule which are paused by this");
                        await UpdatePausedSchedulesAsync(pausedSchedule, currentStoppedSchedule);
                        await UpdateScheduleStateInDBAsync(pausedSchedule, ScheduleRunningState.STOPPED);
                    }
                }
            }
        }

        /// <summary>
        /// Update all paused schedules to be paused by given schedule
        /// </summary>
        /// <param name="updatedSchedule">schedule by which paused schedules are paused</param>
        /// <returns>task</returns>
        private async Task UpdateAllPausedSchedulesAsync(LocationTrackingEvent updatedSchedule)
        {
            var pausedschedules = await FindAllPausedSchedulesAsync();
            foreach (var pausedschedule in pausedschedules)
            {
                await UpdateScheduleStateInDBAsync(pausedschedule, updatedSchedule,  ScheduleRunningState.PAUSED);
            }
        }

        /// <summary>
        /// Update paused schedule with given schedule
        /// </summary>
        /// <param name="currentStoppedSchedule">schedule whose paused schedules are to be updated</param>
        /// <param name="scheduleUpdatedBy">target schedule with which schedule to be updated</param>
        /// <returns>task</returns>
        private async Task UpdatePausedSchedulesAsync(LocationTrackingEvent currentStoppedSchedule, LocationTrackingEvent scheduleUpdatedBy)
        {
            //1. Let's fetch paused ( or first) schedule
            var pausedschedules = await FindAllPausedSchedulesAsync(currentStoppedSchedule);
            if (pausedschedules != null && pausedschedules.Count() > 0)
            {
                //2. update paused by ID to scheduleUpdatedBy
                await UpdateScheduleIDAsync(pausedschedules, scheduleUpdatedBy);
            }
        }

        /// <summary>
        /// Handle if scheduleID with which other paused schedule need to be updated
        /// is ended. In that case we need to find out other paused schedule which are updated by same schedule id 
        /// and update those with the ended schedule id
        /// </summary>
        /// <param name="pausedschedules">target Paused schedules</param>
        /// <param name="schedule">Schedule who paused</param>
        /// <returns>Task object</returns>
        private async Task UpdateScheduleIDAsync(IEnumerable<LocationTrackingEvent> pausedschedules, LocationTrackingEvent schedule)
        {
            foreach (var pSchedule in pausedschedules)
            {
                // An ended paused schedule cascades. The schedules it was pausing are first moved
                // onto it through UpdateEndedPausedSchedulesAsync, and then it is stopped. The
                // recursion follows the chain of ScheduleUpdatedBy links.
                if (!IsScheduleEnded(pSchedule))
                {
                    //update this schedule id in all paused schedules against update by
                    if (schedule != null)
                    {
                        Logger.Verbose($"*****LocationTracking: scheulde {pSchedule.ScheduleId} is not ended, update paused by ID from {pSchedule.ScheduleUpdatedBy} to {schedule.ScheduleId}");
                        var dao = DiContainer.Default.Resolve<IDao>();
                        pSchedule.ScheduleUpdatedBy = schedule.ScheduleId;
                        await dao.Update(pSchedule);
                        Logger.Info($"*****LocationTracking: schedule {pSchedule.ScheduleId} is paused by {schedule.ScheduleId}");
                    }
                }
                else
                {
                    Logger.Verbose($"*****LocationTracking: scheulde {pSchedule.ScheduleId} is ended, update schedules pausedby which are paused by this and mark it stopped");
                    await UpdateEndedPausedSchedulesAsync(pSchedule);
                    await UpdateScheduleStateInDBAsync(pSchedule, ScheduleRunningState.STOPPED);
                }
            }
        }

        /// <summary>
        /// Update schedule running state in db
        /// </summary>
        /// <param name="scheduleToBeUpdated">target schedule</param>
        /// <param name="scheduleUpdatedBy">updated by source schedule</param>
        /// <param name="runningState">target running state</param>
        /// <returns>task</returns>
        private async Task UpdateScheduleStateInDBAsync(LocationTrackingEvent scheduleToBeUpdated, LocationTrackingEvent scheduleUpdatedBy, ScheduleRunningState runningState)
        {
            if (scheduleToBeUpdated == null || scheduleUpdatedBy == null)
            {
                return;
            }
            Logger.Verbose($"*****LocationTracking: Update schedule {scheduleToBeUpdated.ScheduleId} running state from {scheduleToBeUpdated.ScheduleRunningState} to {runningState} in DB");
            var dao = DiContainer.Default.Resolve<IDao>();
            // The pause link and the running state are written in one update, so a PAUSED row
            // always names the schedule that paused it.
            scheduleToBeUpdated.ScheduleUpdatedBy = scheduleUpdatedBy.ScheduleId;
            scheduleToBeUpdated.ScheduleRunningState = runningState;
            await dao.Update(scheduleToBeUpdated);
            Logger.Info($"*****LocationTracking: Schedule {scheduleToBeUpdated.ScheduleId} has been {runningState} by {scheduleUpdatedBy.ScheduleId}");
        }

        /// <summary>
        /// Update schedule in DB
        /// </summary>
        /// <param name="schedule">Schedule which needs to get updated</param>
        /// <param name="runningState">target running state</param>
        /// <returns>task</returns>
        private async Task UpdateScheduleStateInDBAsync(LocationTrackingEvent schedule, ScheduleRunningState runningState)
        {
            // If the schedule is already in the target state, nothing is written and
            // ScheduleUpdatedBy keeps its value.
            if (schedule == null || (schedule != null && schedule.ScheduleRunningState == runningState))
            {
                if (schedule != null && schedule.ScheduleRunningState == runningState)
                {
                    Logger.Info($"*****LocationTracking: schedule {schedule.ScheduleId} already is in {runningState} state. Do not update.");
                }
                return;
            }
            Logger.Verbose($"*****LocationTracking: update schedule {schedule.ScheduleId} running state from {schedule.ScheduleRunningState} to {runningState} in DB");
            var dao = DiContainer.Default.Resolve<IDao>();
            // Every state change through this overload clears the pause link to -1. A schedule
            // moved to STARTED, STOPPED or TOBEPROCESSED this way therefore no longer points at a
            // pausing schedule.
            schedule.ScheduleUpdatedBy = -1;
            schedule.ScheduleRunningState = runningState;
            await dao.Update(schedule);
            Logger.Info($"*****LocationTracking: schedule {schedule.ScheduleId} state has been updated to {schedule.ScheduleRunningState} successfully");
        }

        /// <summary>
        /// Find high priority schedule from two given schedule.
        /// due to use of this method in two scenarios, method gets overloaded
        /// One calling method with two possibilities, local Active schedule or new schedule
        /// </summary>
        /// <param name="activeSchedule">Current active schedule</param>
        /// <param name="newSchedule">Updated schedule</param>
        /// <returns>Task object</returns>
        private LocationTrackingEvent FindHighestPrioritySchedule(LocationTrackingEvent activeSchedule, LocationTrackingEvent newSchedule)
        {
            //Case: only one of the schedules is admin enforced
            if (activeSchedule.EnforceAdminPreference != newSchedule.EnforceAdminPreference)
            {
                if (!newSchedule.EnforceAdminPreference)
                {
                    return activeSchedule;
                }
                return newSchedule;
            }
            //both are live schedules
            else
            {
                if (newSchedule.ScheduleInterval >= activeSchedule.ScheduleInterval)
                    return activeSchedule;
                else
                    return newSchedule;
            }

        }

        /// <summary>
        /// Find the schedule with the highest priority from paused schedules.
        /// due to use of this method in two scenarios, method gets overloaded
        /// One calling method with specific conditions, in which Find "non" overrridden schedules
        /// </summary>
        /// <param name="pausedSchedules">Paused schedules</param>
        /// <returns>Task object</returns>
        private LocationTrackingEvent FindHighestPrioritySchedule(IEnumerable<LocationTrackingEvent> pausedSchedules)
        {
            //get the overridden schedule
            var overriddenSchedules = pausedSchedules.Where(x => x.EnforceAdminPreference);
            // Admin-enforced paused schedules are considered first. The whole set is ranked by
            // interval only when none is enforced.
            if (overriddenSchedules != null && overriddenSchedules.Count() > 0)
            {
                if (overriddenSchedules.Count() > 1)
                {
                    return FindShorterIntervalSchedule(overriddenSchedules);
                }
                return overriddenSchedules.FirstOrDefault();
            }
            return FindShorterIntervalSchedule(pausedSchedules);
        }

        /// <summary>
        /// Findout shortest interval schedule from give source
        /// </summary>
        /// <param name="schedules">Background/foreground schedules</param>
        /// <returns>Task object</returns>
        private LocationTrackingEvent FindShorterIntervalSchedule(IEnumerable<LocationTrackingEvent> schedules)
        {
            // Enumerable.Min throws on an empty sequence, so callers must pass at least one
            // schedule. On equal intervals the first in enumeration order wins.
            var minInterval = schedules.Min(s => s.ScheduleInterval);
            return schedules.Where(s => s.ScheduleInterval == minInterval).FirstOrDefault();
        }

        /// <summary>
        /// resume or stop live locaton tracking
        /// </summary>
        /// <returns>task</returns>
        internal async Task ResumeOrStopLocationUpdateAsync()
        {
            if (ActiveSchedule == null)
            {
                return;
            }
            Logger.Verbose($"*****LocationTracking: schedule {ActiveSchedule.ScheduleId} about to stop.");

            //We dont haveschedule which is in active/livetracking  state
            //It can be in paused state or then stop expection but for sake of performance we
            //just update its running state in db
            //We will later update its running state depending upon the further paused/in live scenarios
            await UpdateScheduleStateInDBAsync(ActiveSchedule, ScheduleRunningState.STOPPED);

            //Handlegs pausedschedules
            //Update all paused schedule if expired...set paused by schedule id to -1
            await UpdateEndedPausedSchedulesAsync(ActiveSchedule);

            //Let's move on to "live" paused schedules
            var scheduleToBeStarted = await DetermineNextScheduleAfterStopAsync(ActiveSchedule);
            if (scheduleToBeStarted != null)
            {
                Logger.Info($"*****LocationTracking: resume paused schedule {scheduleToBeStarted.ScheduleId}");
                await StartSchedule(scheduleToBeStarted);
            }
            else
            {
                // No schedule is left to resume, so tracking is stopped and the toggle is turned
                // off.
                StopSchedule();
            }
        }

        /// <summary>
        /// Prepare view model for upcoming schedule
        /// </summary>
        /// <param name="schedule">target schedule</param>
        private void PrepareTrackingForActiveSchedule(LocationTrackingEvent schedule)
        {
            if (schedule == null)
            {
                //Toggle is disabled when there is no active tracking
                IsLocationTrackingEnabledForVPS = false;
                return;
            }
            // A schedule in the Delete state turns the toggle off instead of loading its settings.
            if (schedule.ScheduleState == ScheduleState.Start || schedule.ScheduleState == ScheduleState.Update)
            {
                //update preference accordingly in current case
                IsLocationTrackingEnabledForVPS = true;
                IsLocationTrackingAdminEnforced = schedule.EnforceAdminPreference;
                LocationTrackingIntervalInMinutes = schedule.ScheduleInterval;
                // The update times span the schedule's start to end, each being date plus time.
                LocationUpdateTimeList = schedule.CreateLocationUpdateTimeList(GetScheduleStartDateTime(schedule), GetScheduleEndDateTime(schedule));
            }
            else
            {
                //assign preference to default
                IsLocationTrackingEnabledForVPS = false;
            }
        }

        /// <summary>
        /// Determines whether schedule in ended/expired or not
        /// </summary>
        /// <param name="schedule">Target schedule</param>
        /// <returns>bool value</returns>
        private bool IsScheduleEnded(LocationTrackingEvent schedule)
        {
            // A schedule ends when its end is at or before UtcNow, so an end of exactly now counts
            // as ended. A null schedule also counts as ended, because its end is taken as UtcNow.
            if ((GetScheduleEndDateTime(schedule) - DateTime.UtcNow) <= TimeSpan.Zero)
            {
                return true;
            }
            return false;
        }

       

        /// <summary>
        /// Retrive current schedule start date and time
        /// </summary>
        /// <returns>schedule start date time</returns>
        public DateTime GetScheduleStartDateTime(LocationTrackingEvent schedule)
        {
            //get current schedule scheduleStart date and time
            if(schedule != null)
            {
                return schedule.ScheduleStartDate.Add(schedule.ScheduleStartTime);
            }
            Logger.Verbose($"*****LocationTracking: Not able to retrive schedule start date time. Return current time in UTC");
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Retrive current schedule end date and time
        /// </summary>
        /// <returns>schedule end date time</returns>
        public DateTime GetScheduleEndDateTime(LocationTrackingEvent schedule)
        {
            //get current schedule end date and time
            if (schedule != null)
            {
                return schedule.ScheduleEndDate.Add(schedule.ScheduleEndTime);
            }
            Logger.Verbose($"*****LocationTracking: Not able to retrive schedule end date time. Return current time in UTC");
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Retrive Active Schedule end date and time
        /// </summary>
        /// <returns>schedule end date time</returns>
        internal DateTime GetActiveScheduleEndDateTime()
        {
            //get active schedule end date and time
            if (ActiveSchedule != null)
            {
                return ActiveSchedule.ScheduleEndDate.Add(ActiveSchedule.ScheduleEndTime);
            }
            Logger.Verbose($"*****LocationTracking: Not able to retrive ActiveSchedule schedule end date time. Return current time in UTC");
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Retrive Active Schedule Running State
        /// </summary>
        /// <returns>schedule running state</returns>
        internal ScheduleRunningState GetActiveScheduleRunningState()
        {
            //get active schedule running state
            if (ActiveSchedule != null)
            {
                return ActiveSchedule.ScheduleRunningState;
            }
            Logger.Verbose($"*****LocationTracking: Not able to retrive ActiveSchedule schedule running state.");
            // Without an active schedule, the state is reported as STOPPED.
            return ScheduleRunningState.STOPPED;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Handler for the org disconnected event.
        /// </summary>
        internal async void OnOrganizationDisconnected()
        {
            // On disconnect the active schedule and the dialog flag are cleared. After stopping,
            // the user flag is set back to true and stored, since StopLocationTrackingAsync had
            // cleared it.
            ActiveSchedule = null;
            OrganizationConnection.Instance.IsDialogShowingForLocationTracking = false;
            if (IsLocationTrackingRunning) 
            {
                await StopLocationTrackingAsync();
                IsUserStartedLocationTracking = true;
                await UpdateLocationTrackingPropertiesInDBAsync(OrganizationConnection.Instance.PrimaryOrganization);
            }
        }


        #endregion
        #endregion
    }
}
