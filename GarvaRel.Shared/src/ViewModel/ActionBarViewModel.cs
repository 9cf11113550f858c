/*
 * Backs the action bar: reports which features the primary organization enables, toggles check-in
 * and check-out, opens publishing after authentication, logs out and checks whether the API is
 * reachable. Three callbacks given at construction let the view refresh. OnAppear attaches two of
 * them to update events and OnDissapear detaches them; the third signals that a check-in or
 * check-out attempt has finished. Failures are recorded as failed check-in or check-out events
 * chosen by the current status. State is read from the injected OrganizationConnection and from
 * the shared OrganizationConnection.Instance.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Source.Utils;
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public class ActionBarViewModel : ViewModel
    {
        private Action UpdateButtonsAction;
        private Action UpdateTrackingAction;
        private Action UpdateCheckInFinish;
        private GarvaRel.Shared.Utils.OrganizationConnection organizationConnection;

        /// <summary>
        /// With this constructor organizationConnection stays null, so every Is property reports
        /// false and no callbacks are set.
        /// </summary>
        public ActionBarViewModel()
        {
        }

        public ActionBarViewModel(GarvaRel.Shared.Utils.OrganizationConnection organizationConnection, Action updateButtonsAction, Action updateTrackingAction, Action updateCheckInFinish)
        {
            this.organizationConnection = organizationConnection;
            UpdateButtonsAction = updateButtonsAction;
            UpdateTrackingAction = updateTrackingAction;
            UpdateCheckInFinish = updateCheckInFinish;
        }
        /// <summary>
        /// CheckOut status means the user is currently checked out, so the next press checks in.
        /// </summary>
        public bool IsCheckedOut => organizationConnection != null && organizationConnection.PrimaryOrganization.CheckinCheckoutStatus == Model.CheckinCheckoutStatus.CheckOut;

        public bool IsCheckInEnabled => organizationConnection != null && organizationConnection.PrimaryOrganization.IsCheckInEnabled;

        public bool IsTrackMeEnabled => organizationConnection != null && organizationConnection.PrimaryOrganization.IsTrackMeEnabled;

        /// <summary>
        /// Needs both the organization setting and an operator user.
        /// </summary>
        public bool IsPublishingEnabled => organizationConnection != null && organizationConnection.PrimaryOrganization.IsPublishingEnabled && organizationConnection.PrimaryOrganization.User.IsOperator;

        public bool IsPersonalAlertButtonEnabled => organizationConnection != null && organizationConnection.PrimaryOrganization.IsEmergencyEnabled && PlatformFeaturesExtensions.EnablePersonalAlertButtonMenu();

        public bool IsMyProfileEnabled
        {
            get
            {
                var user = false;
                if (organizationConnection != null)
                {                    
                    // Scans every configured organization, not only the primary one; one that
                    // supports profiles is enough, and the platform must also enable the feature.
                    foreach (var organization in OrganizationConnection.Configurations.Values)
                    {
                        if (organization.IsMyProfileSupported)
                            user = true;                       
                    }
                    return user && PlatformFeaturesExtensions.IsMyProfileEnabled();
                }
                return false;
            }
        }
        
        /// <summary>
        /// The analytics event is sent only after the report succeeds; if sending throws, the
        /// exception reaches CheckinButtonClick's catch and no event is sent.
        /// </summary>
        private async Task CheckinAsync()
        {
            LocationReportingSender reporter = new LocationReportingSender(organizationConnection);
            await reporter.SendCheckinAsync();
            DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Checked_In");
        }
        private async Task CheckoutAsync()
        {
            LocationReportingSender reporter = new LocationReportingSender(organizationConnection);
            await reporter.SendCheckoutAsync();
            DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Checked_Out");
        }

        /// <summary>
        /// With location services off, records a failed event, shows the dialog and signals finish
        /// without contacting the server. If a check-in is already running, the call does nothing,
        /// not even the finish callback. Otherwise the current status picks the direction on a
        /// thread-pool task, and finally always signals finish.
        /// </summary>
        public async Task CheckinButtonClick()
        {
            var geolocator = new GeolocatorWrapper();
            if (!geolocator.IsGeolocationEnabled)
            {
                AddFailedCheckinCheckoutEvent(ErrorManagement.Error.LocationServicesDisabled);
                await ShowLocationServicesDisabledDialog(Res.strings.cancel, null);
                UpdateCheckInFinish.Invoke();
                return;
            }
            if (!IsCurrentlyCheckingIn)
            {
                await Task.Run(async () =>
               {
                   try
                   {
                       switch (organizationConnection.PrimaryOrganization.CheckinCheckoutStatus)
                       {
                           case CheckinCheckoutStatus.CheckOut:
                               await CheckinAsync();
                               break;
                           case CheckinCheckoutStatus.CheckIn:
                               await CheckoutAsync();
                               break;
                           default:
                               Logger.Error($"Error occured in checkin button click. Unknown Status {organizationConnection.PrimaryOrganization.CheckinCheckoutStatus}");
                               break;
                       }
                   }
                   catch (Exception ex)
                   {
                       // Errors go to ErrorHandler rather than being rethrown, so the awaiting
                       // caller completes normally.
                       ErrorHandler.Handle(ex);
                   }
                   finally
                   {
                       UpdateCheckInFinish();
                   }
               });
            }
        }

        /// <summary>
        /// Lets the view report a failure found elsewhere; it is recorded the same way and finish
        /// is signalled.
        /// </summary>
        public void CheckinCheckoutFailed(ErrorManagement.Error error)
        {
            AddFailedCheckinCheckoutEvent(error);
            UpdateCheckInFinish();
        }

        public bool IsCurrentlyTracking => organizationConnection != null && organizationConnection.IsTracking;

        public bool IsCurrentlyCheckingIn => organizationConnection != null && organizationConnection.IsCheckingIn;

        public bool IsLogOutMenuEnabled => organizationConnection != null && organizationConnection.IsLogOutFeatureEnabled;

        /// <summary>
        /// Must be paired with OnDissapear, because each call adds the handlers again and a second
        /// add without a removal would run them twice per update. Tracking updates come from the
        /// shared OrganizationConnection.Instance.Events; button updates come from the injected
        /// connection.
        /// </summary>
        public void OnAppear()
        {
            if (organizationConnection != null)
            {
                if (UpdateTrackingAction != null && OrganizationConnection.Instance.Events != null)
                    OrganizationConnection.Instance.Events.OnUpdateHandler += UpdateTrackingAction;
                if(UpdateButtonsAction != null)
                    organizationConnection.OnUpdateHandler += UpdateButtonsAction;
            }
        }

        public void OnDissapear()
        {
            if (organizationConnection != null)
            {
                if (UpdateTrackingAction != null && OrganizationConnection.Instance.Events != null)
                    OrganizationConnection.Instance.Events.OnUpdateHandler -= UpdateTrackingAction;
                if (UpdateButtonsAction != null)
                    organizationConnection.OnUpdateHandler -= UpdateButtonsAction;
            }
        }

        private void AddFailedCheckinEvent(ErrorManagement.Error error)
        {
            // Not awaited: the failed event is built and added on a thread-pool task after this
            // method returns.
            Task.Run(async () =>
               {
                   Report report = new Report(organizationConnection.EventCategories.Checkin, "", null);
                   CheckinEvent e = new CheckinEvent(Settings.Instance.PrimaryOrganizationId, report);
                   e.Status = UserEventStatus.Failed;
                   e.Error = error;
                   await OrganizationConnection.Instance.Events.AddEvent(e);
               });
        }

        private void AddFailedCheckoutEvent(ErrorManagement.Error error)
        {
            Task.Run(async () =>
            {
                Report report = new Report(organizationConnection.EventCategories.CheckOut, "", null);
                CheckoutEvent e = new CheckoutEvent(Settings.Instance.PrimaryOrganizationId, report);
                e.Status = UserEventStatus.Failed;
                e.Error = error;
                await OrganizationConnection.Instance.Events.AddEvent(e);
            });
        }

        private void AddFailedCheckinCheckoutEvent(ErrorManagement.Error error)
        {           
            // A checked-in user was trying to check out, so the failure is a check-out; any other
            // status is recorded as a failed check-in.
            if(organizationConnection.PrimaryOrganization.CheckinCheckoutStatus == CheckinCheckoutStatus.CheckIn)
            {
                AddFailedCheckoutEvent(error);
                return;
            }
            AddFailedCheckinEvent(error);
        }

        /// <summary>
        /// async void, so callers can't await it or catch its exceptions; the result arrives only
        /// through the callbacks. Only IWSAPIAuthenticationSuccess opens the scenario list, and
        /// every other Error value goes to onError.
        /// </summary>
        public async void PublishingButtonClick(string orgCode, Action OpenScenariosList, Action<GarvaRel.Shared.ErrorManagement.Error> onError)
        {
            UserAuthenticationService authenticationService = new UserAuthenticationService();
            Error error = await authenticationService.PerformAuthenticationIfNeededAsync(Shared.Utils.Settings.Instance.PrimaryOrganizationId, orgCode, CheckBiometricUserPrefAsync, CheckFallbackAuthenticationPrefAsync, true);
            if (error == Error.IWSAPIAuthenticationSuccess)
            {
                OpenScenariosList?.Invoke();
            }
            else
            {
                onError?.Invoke(error);
            }
        }

        public async Task PerformLogOutAsync()
        {
            var title = string.Format(Res.strings.logout_confirmation_title, OrganizationConnection.Instance.PrimaryOrganization.Name);
            var message = Res.strings.logout_confirmation_message;
            // Nothing happens if the user declines. The primary organization's token is deleted
            // first, then the log-out feature state is updated. If the first step throws, the
            // second is skipped, and either failure is logged by its message only.
            if (await ShowConfirmDialogAsync(title, message))
            {
                try
                {                   
                    Logger.Info("Performing Log Out");
                    await organizationConnection.GetAPIContext(Settings.Instance.PrimaryOrganizationId).DeleteAccessTokenFromDBAsync(Settings.Instance.PrimaryOrganizationId, OrganizationConnection.Instance.PrimaryOrganization.Code);
                    await organizationConnection.UpdateLogOutFeatureAsync();
                }
                catch(Exception e)
                {
                    Logger.Error(e.Message);
                }    
                
            }            
        }

        public async Task<bool> CheckProductAPIAvailable()
        {
            // The busy indicator is disposed when the using block ends, after the availability
            // check returns or throws.
            using (await CreateBusyIndicator(Res.strings.connecting_to_management_system))
            {
                return await APIContext.Instance.IsAPIAvailable(OrganizationConnection.Instance.PrimaryOrganization);
            }
        }
    }
}
