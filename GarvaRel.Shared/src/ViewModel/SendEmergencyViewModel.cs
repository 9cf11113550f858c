/*
 * Drives the send-emergency screen for one event id. It finds the matching EmergencyEvent among
 * all organization events and warns when location is disabled. Online, it waits for the event's
 * send task and then opens the details for that id; offline, it reports CannotConnect. Any
 * exception is reported as EventGenericSendEmergency, and the close callback runs at the end in
 * every case. On iOS, OnCreate runs this flow directly; on other platforms it only calls
 * checkLocationPermissions, and OpenDetailsScreen runs the same steps.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using Res;
using Shared.Interface;
using GarvaRel.Source.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class SendEmergencyViewModel : ViewModel
    {
        private readonly int eventId;
        /// <summary>
        /// Receives the event id once the send has completed.
        /// </summary>
        private readonly Action<int> openEmergencyDetails;
        /// <summary>
        /// Invoked at the end of each flow, whether it succeeded, failed or returned early.
        /// </summary>
        private readonly Action close;
        private readonly OrganizationConnection orgConnection;

        public SendEmergencyViewModel(int eventId, Action<int> openEmergencyDetails, Action close)
        {
            this.close = close;
            this.openEmergencyDetails = openEmergencyDetails;
            this.eventId = eventId;
            orgConnection = GarvaRel.Shared.Utils.OrganizationConnection.Instance;
        }

        /// <summary>
        /// Passed as the location dialog's callback; its body is empty, so that callback does
        /// nothing further here.
        /// </summary>
        private void OnBackPressed()
        {
        }

        /// <summary>
        /// Shows the location-disabled dialog only when geolocation is off, and awaits the dialog
        /// call before the send continues.
        /// </summary>
        private async Task NotifyIfLocationServicesNotAvailable()
        {
            GeolocatorWrapper geolocator = new GeolocatorWrapper();
            if (!geolocator.IsGeolocationEnabled)
            {
                await ShowLocationServicesDisabledDialogAsync(new Action(OnBackPressed));
            }
        }

        /// <summary>
        /// async void, so the caller cannot await it; all exceptions on the iOS path are caught and
        /// reported. On other platforms, close is not called here, and a null
        /// checkLocationPermissions means nothing happens.
        /// </summary>
        public async void OnCreate(object context, bool connectedtoNetwork, Action checkLocationPermissions = null)
        {
            if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("iOS")) //On android these are called after checking location permission
            {
                try
                {
                    using (await CreateBusyIndicator(""))
                    {
                        // SingleOrDefault also throws when more than one event has this id; that
                        // exception lands in the catch below, like a missing event.
                        var emergencyEvent = OrganizationConnection.Instance.Events.All.OfType<EmergencyEvent>().SingleOrDefault(e => e.Id == eventId);
                        if (emergencyEvent == null)
                        {
                            throw new InvalidOperationException($"Failed to find emergency event with id={eventId}");
                        }

                        await NotifyIfLocationServicesNotAvailable();
                        if (connectedtoNetwork)
                        {
                            // Waits for the event's own send task, so details open only after it
                            // completes; a faulted task throws into the catch.
                            await emergencyEvent.SendTask;
                            openEmergencyDetails(eventId);
                        }
                        else
                        {
                            await ErrorHandler.HandleAsync(Error.CannotConnect);
                        }
                    }
                }
                catch (Exception exception)
                {
                    await ErrorHandler.HandleAsync(exception,Error.EventGenericSendEmergency);
                }
                finally
                {
                    // Runs after openEmergencyDetails as well, so the screen closes on success
                    // too.
                    close();
                }
            }
            else
            {
                checkLocationPermissions?.Invoke();

            }

        }

        /// <summary>
        /// Same flow as the iOS path of OnCreate, but with a "sending" busy message and a one-time
        /// location warning.
        /// </summary>
        public async Task OpenDetailsScreen(bool connectedtoNetwork)
        {
            try
            {
                if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)//To Prevent Sending Emergency When Permission PopUp Opened
                {
                    // This return is inside the try, so the finally still calls close even though
                    // nothing was sent.
                    return;
                }
                using (await CreateBusyIndicator(strings.emergency_sending))
                {

                    var emergencyEvent = OrganizationConnection.Instance.Events.All.OfType<EmergencyEvent>().SingleOrDefault(e => e.Id == eventId);
                    if (emergencyEvent == null)
                    {
                        throw new InvalidOperationException($"Failed to find emergency event with id={eventId}");
                    }
                    // The flag is cleared after the first warning, so later sends skip the
                    // location dialog until something sets it again.
                    if (Settings.Instance.canShowDevicePopUpEmergency)
                    {
                        await NotifyIfLocationServicesNotAvailable();
                        Settings.Instance.canShowDevicePopUpEmergency = false;
                    }
                    if (connectedtoNetwork)
                    {
                        await emergencyEvent.SendTask;
                        openEmergencyDetails(eventId);
                    }
                    else
                    {
                        await ErrorHandler.HandleAsync(Error.CannotConnect);
                    }
                }
            }
            catch (Exception exception)
            {
                await ErrorHandler.HandleAsync(exception, Error.EventGenericSendEmergency);
            }
            finally
            {
                close();
            }
        }
    }
}
