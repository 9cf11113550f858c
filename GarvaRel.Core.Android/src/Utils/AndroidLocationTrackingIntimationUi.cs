/*
 * Decides what to do when location tracking for the organization is switched on or off, from the
 * app's foreground or background state and the flags on LocationTrackingViewModel. In the
 * foreground ShowDialogAsync can stop tracking (with an OK notice first if tracking was running
 * and not admin-enforced), start it outright when admin-enforced, or ask Deny/Allow and act on the
 * answer. In the background it only stops tracking, and StartLocationTracking is the silent start
 * path. Every start and stop helper returns early when OrganizationConnection.Instance is null,
 * otherwise sets the shared dialog flags and, on most paths, calls
 * ChangeConfigurationManager.SkipNextOperation so the pending queued operation does not also run.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Screens;
using GarvaRel.Source.Utils;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Res;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class AndroidLocationTrackingIntimationUi : ILocationTrackingIntimationUi, IView
    {
        public object ContextObject
        {
            // Resolved on every access, so it is whichever activity is current at that moment and
            // may change between two reads in the same method.
            get { return DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity; }
        }

        public void RunOnUiThread(System.Action action)
        {
            ((Activity)ContextObject).RunOnUiThread(action);
        }

        public async Task ShowDialogAsync()
        {
            Logger.Info("*****LocationTracking: Show dialog if app is in foreground");
            if (ChangeConfigurationManager.Instance.currentAppState == AppState.Foreground)
            {
                if (!LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS)
                {
                    Logger.Verbose("*****LocationTracking: User Notification -> Location Tracking Off");

                    if (LocationTrackingViewModel.Instance.IsLocationTrackingRunning && !LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced)
                    {
                        // The dialog's callback also runs the stop routine, and the following line
                        // runs it again once the dialog task completes, whatever index it returns.
                        await this.ShowDialogAsync(new DialogModel(strings.location_access_title, strings.location_access_stopped_message, new[] { strings.OK }, async () => await OnLocationTrackingStoppedAsync()));
                        await OnLocationTrackingStoppedAsync();
                    }
                    else
                    {
                        Logger.Verbose("*****LocationTracking: Location service is not running. Only reset the values");
                        await OnLocationTrackingStoppedAsync();
                    }
                }
                else if (LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced)
                {
                    Logger.Verbose("*****LocationTracking: User Notification -> Location Tracking ON & Enforce Admin Preferance True");
                    OnLocationTrackingStart();
                }
                else
                {
                    Logger.Verbose("*****LocationTracking: User Notification -> Location Tracking ON & Enforce Admin Preferance False");
                    // A result of 0 takes the start path; any other returned value stops tracking.
                    if (await this.ShowDialogAsync(new DialogModel(strings.location_access_title, strings.location_access_not_enforced_message, new[] { strings.DENY, strings.ALLOW }, async () => await OnLocationTrackingStoppedAsync())) == 0)
                    {
                        Logger.Info("*****LocationTracking: User Allow Location Tracking update");
                        OnLocationTrackingStart();
                    }
                    else
                    {
                        Logger.Info("*****LocationTracking: User Deny Location Tracking update");
                        await OnLocationTrackingStoppedAsync();
                    }
                }
            }
            else
            {
                Logger.Verbose("*****LocationTracking: Application is in BG");

                if (!LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS)
                {
                    Logger.Verbose("*****LocationTracking: Stop location service without notifying user");
                    await OnLocationTrackingStoppedAsync();
                }
            }
        }

        public async Task StartLocationTracking()
        {
            Logger.Verbose("*****LocationTracking: Start location service without show any message to user");

            // Both conditions are required, so tracking that is enabled but not admin-enforced is
            // never started silently here; that case needs the user's consent through
            // ShowDialogAsync.
            if (LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS && LocationTrackingViewModel.Instance.IsLocationTrackingAdminEnforced)
            {
                await OnLocationTrackingStartFromBGAsync();
            }
        }

        private void OnLocationTrackingStart()
        {
            Logger.Verbose("*****LocationTracking: OnLocationTrackingStart");

            if (OrganizationConnection.Instance == null)
            {
                return;
            }
            // Cast before the UI-thread lambda so the permission request and dialogs below all use
            // this one activity, even if the current activity changes meanwhile.
            var activity = ((BaseActivity)ContextObject);

            // The flags are updated before the permission request, so they read as set while the
            // request is still pending.
            LocationTrackingViewModel.Instance.IsFirstTimeLocationTrackingDialogDisplayed = true;
            OrganizationConnection.Instance.IsDialogShowingForLocationTracking = false;
            // The lambda is async, so RunOnUiThread returns before the permission result arrives
            // and OnLocationTrackingStart does not wait for tracking to start.
            RunOnUiThread(async () =>
            {
                   var locationPermission = await activity.GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType.Location, MarshmallowPermission.Permission.LocationBackground);

                // Set to true after the request whatever the result, so it records only that the
                // request was made.
                if (!Settings.Instance.BGLocationPermissionProvided)
                {
                    Settings.Instance.BGLocationPermissionProvided = true;
                }

                if (locationPermission == MarshmallowPermission.PermissionStatus.Granted)
                {
                    Logger.Verbose("*****LocationTracking: ### Check Device Location Settings Status");

                    // With the device's location setting off, tracking is marked not running and
                    // the user is sent to a device-location dialog whose cancel skips the queued
                    // operation.
                    if (!new GeolocatorWrapper().IsGeolocationEnabled)
                    {
                        LocationTrackingViewModel.Instance.IsLocationTrackingRunning = false;
                        activity.CustomDeviceLocationDialog(OnCancel);
                    }
                    else
                    {
                        // The queued operation is skipped first; the running flags are then set
                        // and the activity's org configuration updated before tracking is awaited.
                        RemoveNextQueueOperationForSLA();
                        LocationTrackingViewModel.Instance.IsUserStartedLocationTracking = true;
                        LocationTrackingViewModel.Instance.IsLocationTrackingRunning = true;
                        activity.OrgConfigChangeForLocationTracking(true);
                        await LocationTrackingViewModel.Instance.StartLocationTrackingAsync();
                    }
                }
                else if (activity.ShouldShowCustomDialog(MarshmallowPermission.Permission.LocationBackground))
                {
                    // Permission not granted but a custom explanation is allowed: the dialog
                    // offers the app details settings, and cancelling skips the queued operation.
                    activity.CustomPermissionDialog(errors.location_services_disabled_title, activity.GoToAppDetailsSettings, global::Shared.Utils.ResourceManager.location_access_denied_message, strings.cancel, OnCancel);
                }
                else
                {
                    // Permission not granted and no custom dialog to show: only the queued
                    // operation is skipped.
                    RemoveNextQueueOperationForSLA();
                }
            });
        }

        private void RemoveNextQueueOperationForSLA()
        {
            ChangeConfigurationManager.Instance.SkipNextOperation();
        }

        /// <summary>
        /// The bool from the dialog is not read; any cancel result skips the queued operation.
        /// </summary>
        private void OnCancel(bool obj)
        {
            RemoveNextQueueOperationForSLA();
        }

        private async Task OnLocationTrackingStoppedAsync()
        {
            Logger.Verbose("*****LocationTracking: OnLocationTrackingStopped");

            if (OrganizationConnection.Instance == null)
            {
                return;
            }
            // The queued operation is skipped before tracking is stopped, so it is skipped even if
            // the stop call below throws.
            RemoveNextQueueOperationForSLA();
            LocationTrackingViewModel.Instance.IsFirstTimeLocationTrackingDialogDisplayed = true;
            // The activity's org configuration is only updated in the foreground with a current
            // activity; in the background only the view model is stopped.
            if (ChangeConfigurationManager.Instance.currentAppState == AppState.Foreground && ContextObject != null)
            {
                ((BaseActivity)ContextObject).OrgConfigChangeForLocationTracking(false);
            }
            await LocationTrackingViewModel.Instance.StopLocationTrackingAsync();
            // Cleared only after StopLocationTrackingAsync completes, so the dialog flag stays set
            // for the whole stop.
            OrganizationConnection.Instance.IsDialogShowingForLocationTracking = false;
        }

        private async Task OnLocationTrackingStartFromBGAsync()
        {
            Logger.Verbose("*****LocationTracking: OnLocationTrackingStartFromBG");

            if (OrganizationConnection.Instance == null)
            {
                Logger.Verbose("*****LocationTracking: OrganizationConnection is null, can not start the SLA");
                return;
            }

            LocationTrackingViewModel.Instance.IsFirstTimeLocationTrackingDialogDisplayed = true;
            OrganizationConnection.Instance.IsDialogShowingForLocationTracking = false;
            var geolocator = new GeolocatorWrapper();

            bool isAppLevelPermissionEnabled;
            // The app-level permission is queried only in the background; in the foreground it is
            // taken as granted.
            if (ChangeConfigurationManager.Instance.currentAppState == AppState.Background)
            {
                isAppLevelPermissionEnabled = await geolocator.IsAppLevelLocationPermissionEnabledAsync;
            }
            else
            {
                isAppLevelPermissionEnabled = true;
            }

            // Both the device location setting and the permission must hold; if either fails,
            // tracking is marked not running and the queued operation is left in place.
            if (geolocator.IsGeolocationEnabled && isAppLevelPermissionEnabled)
            {
                RemoveNextQueueOperationForSLA();
                LocationTrackingViewModel.Instance.IsUserStartedLocationTracking = true;
                await LocationTrackingViewModel.Instance.StartOrStopLocationTrackingAsync();
            }
            else
            {
                LocationTrackingViewModel.Instance.IsLocationTrackingRunning = false;
            }
        }

        public void StopSilentPing()
        {
        }
    }
}
