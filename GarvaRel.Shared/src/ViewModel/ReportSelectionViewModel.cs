/*
 * Shows the report event categories held by the shared organization connection, refreshes them for
 * the primary organization, and shows the location-disabled dialogs for reports. There are two
 * refresh paths. RefreshCategories runs on a thread-pool task. RefreshCategoriesEvents runs on the
 * caller's context and sets IsRefreshing for as long as the refresh lasts. Both report failures
 * through ErrorHandler with the same error code, and both always invoke their finish callback. The
 * dialog methods set IsLocationSettingsDialogDisplayed when the user does not choose the first
 * button.
 */
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Model;
using Res;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Source.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class ReportSelectionViewModel : ViewModel
    {
        protected OrganizationConnection connection = OrganizationConnection.Instance;
        public string Title { get; set; }
        public bool IsRefreshing { get; private set; }
        public bool IsLocationSettingsDialogDisplayed { get; private set; }
        /// <summary>
        /// Read from the singleton on every access, so it reflects the latest completed refresh.
        /// </summary>
        public IReadOnlyList<EventCategory> EventCategories => OrganizationConnection.Instance.EventCategories.Reports;

        public void RefreshCategories(Action onFinish)
        {
            // Fire-and-forget: an exception from the refresh is reported through ErrorHandler, and
            // onFinish is always called; onFinish runs on the thread-pool thread, not the caller's thread.
            _ = Task.Run(async () =>
            {
                try
                {
                    await OrganizationConnection.Instance.RefreshCategoriesAsync(Settings.Instance.PrimaryOrganizationId);
                }
                catch (Exception exception)
                {
                    ErrorHandler.Handle(exception, Error.MobileNotifierGenericAlertsFetch);
                }
                finally
                {
                    onFinish();
                }
            });
        }

        /// <summary>
        /// async void, so callers cannot await it; every exception is caught inside. IsRefreshing
        /// is already true when onRefreshStarted runs, and it is back to false before
        /// onRefreshFinished runs.
        /// </summary>
        public async void RefreshCategoriesEvents(Action onRefreshStarted, Action onRefreshFinished)
        {
            try
            {
                IsRefreshing = true;
                onRefreshStarted();
                await OrganizationConnection.Instance.RefreshCategoriesAsync(Settings.Instance.PrimaryOrganizationId);
            }
            catch (Exception exception)
            {
                ErrorHandler.Handle(exception, Error.MobileNotifierGenericAlertsFetch);
            }
            finally
            {
                IsRefreshing = false;
                onRefreshFinished();
            }
        }

        /// <summary>
        /// No dialog is shown when geolocation is enabled, and the method returns true. When
        /// geolocation is disabled, a result of 0 opens the settings dialog and returns false. Any
        /// other result records that the dialog was shown and returns true.
        /// </summary>
        public async Task<bool> LocationDisabledSettingsDialog()
        {
            GeolocatorWrapper geolocator = new GeolocatorWrapper();
            if (!geolocator.IsGeolocationEnabled)
            {
                if (await ShowLocationServicesDisabledDialogReport(strings.location_permission_report_template_device_level,
                    strings.dismiss, null) == 0)
                {
                    showSettingsDialog();
                    return false;
                }
                IsLocationSettingsDialogDisplayed = true;
            }
            return true;
        }

        /// <summary>
        /// Picks the device-level or the app-level message. Only a result of 1 marks the dialog as
        /// displayed, and the dialog result is returned unchanged to the caller.
        /// </summary>
        public async Task<int> LocationDisabledSettingsDialog(bool isDeviceLevelPermissionDisable)
        {
            string message = "";
            if (isDeviceLevelPermissionDisable)
            {
                message = strings.location_permission_report_template_device_level;
            }
            else
            {
                message = strings.location_permission_report_template_app_level;
            }
            int result = await ShowLocationServicesDisabledDialogReport(message, strings.dismiss, null);
            if (result == 1)
            {
                IsLocationSettingsDialogDisplayed = true;
            }
            return result;
        }
    }
}
