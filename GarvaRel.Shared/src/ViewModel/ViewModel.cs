using System;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;


namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// Base viewmodel for all modules.
    /// </summary>
    public class ViewModel
    {
        /// <summary>
        /// Assigned once in the constructor, which passes ShowErrorDialogAsync as the callback, so
        /// errors reported here are shown through DialogCallback.
        /// </summary>
        public ErrorHandler errorHandler;
        public ErrorHandler ErrorHandler { get { return errorHandler; } }
        public IBusyIndicatorFactory BusyIndicatorFactory { get; set; }
        /// <summary>
        /// Set by the platform layer before any dialog is shown. It returns the zero-based index of
        /// the pressed button, and every dialog method here compares against that index.
        /// </summary>
        public Func<IDialogModel, Task<int>> DialogCallback { get; set; }
        public Action<Action> RunOnUiThreadCallback { get; set; }
        public Action OpenLocationSettingsCallback { get; set; }

        public bool IsCollabInitCompleted
        {
            // With no organization connection the getter reports true. The setter has no null
            // guard and throws when Instance is null.
            get { return OrganizationConnection.Instance == null || OrganizationConnection.Instance.IsCollabInitCompleted; }
            set { OrganizationConnection.Instance.IsCollabInitCompleted = value; }
        }

        /// <summary>
        /// Check whether the location tracking is in progress.
        /// </summary>
        public async Task<bool> LocationTrackingConfirmationDialogBeforeChangePrimaryOrgAsync()
        {
            // Only the first button (index 0) stops tracking and lets the caller continue. Any
            // other result cancels the change of primary organization.
            if (OrganizationConnection.Instance != null && OrganizationConnection.Instance.IsTracking)
            {
                // The organization name is passed twice so the format string can use it in two
                // places.
                int dialogButtonClicked = await this.ShowDialogAsync("", string.Format(Res.strings.location_tracking_inprogress, OrganizationConnection.Instance.PrimaryOrganization.Name, OrganizationConnection.Instance.PrimaryOrganization.Name), new string[] { Res.strings.cancel, Res.strings.OK });
                if (dialogButtonClicked == 0) //YES
                {
                    OrganizationConnection.Instance.StopTrackMe();
                }
                else //NO
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check whether the SLA is in progress.
        /// </summary>
        public async Task<bool> SLAConfirmationDialogBeforeChangePrimaryOrgAsync()
        {
            if (OrganizationConnection.Instance != null &&OrganizationConnection.Instance.PrimaryOrganization != null)
            {
                // Before tracking is stopped, the flags are cleared and saved, and the tracking
                // properties are refreshed. A flag read during the stop then already says tracking
                // is off.
                if (LocationTrackingViewModel.Instance.IsLocationTrackingRunning)
                {
                    int dialogButtonClicked = await this.ShowDialogAsync("", Res.strings.sla_tracking_inprogress, new string[] { Res.strings.cancel, Res.strings.OK });
                    if (dialogButtonClicked == 0) //YES
                    {
                        // The primary organization is resolved again on every line below, so all
                        // of them act on the same current instance.
                        IDao dao = DiContainer.Default.Resolve<IDao>();
                        OrganizationConnection.Instance.PrimaryOrganization.UserStartedLocationTracking = false;
                        OrganizationConnection.Instance.PrimaryOrganization.LocationTrackingRunning = false;
                        await dao.Update(OrganizationConnection.Instance.PrimaryOrganization);
                        OrganizationConnection.Instance.IsDialogShowingForLocationTracking = false;
                        await LocationTrackingViewModel.Instance.UpdateLocationTrackingPropertiesAsync();
                        await LocationTrackingViewModel.Instance.StopLocationTrackingAsync();
                    }
                    else //NO
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public ViewModel()
        {
            this.errorHandler = new ErrorHandler(ShowErrorDialogAsync);
        }

        private async Task ShowErrorDialogAsync(ErrorInfo errorInfo)
        {
            // While the security dialog is open, error dialogs are dropped instead of queued, so
            // nothing covers the rooted-device notice.
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity == false)
            {
                var model = new DialogModel(errorInfo);
                await this.DialogCallback(model);
            }            
        }

        /// <summary>
        /// Shows a dialog that holds two buttons, making the user prompt an action to it.
        /// Changes the display depending on the platform that makes the actual call.
        /// </summary>
        public async Task<int> ShowDialogAsync(IDialogModel model)
        {
            return await DialogCallback(model);
        }

        /// <summary>
        /// Shows the dialog that holds two buttons. The parameters are the title of the dialog, a long description
        /// of the content/action that needs confirmarion for and the handlers.
        /// </summary>
        public async Task ShowLocationServicesDisabledDialogAsync(Action OnBackPressed = null)
        {
            // Button index 0 is the settings action, so only that choice opens location settings.
            var model = new DialogModel(Errors.ByStatusCode(Error.LocationServicesDisabled), Res.strings.settings, OnBackPressed);

            // This throws if OpenLocationSettingsCallback was never assigned.
            if (await DialogCallback(model) == 0)
                OpenLocationSettingsCallback();
        }

        public async Task ShowLocationServicesDisabledDialog(string rightBtnLabel, Action OnBackPressed = null)
        {
            var model = new DialogModel(Errors.ByStatusCode(Error.LocationServicesDisabled), Res.strings.settings, rightBtnLabel, OnBackPressed);
            if (await DialogCallback(model) == 0)
                OpenLocationSettingsCallback();
        }
        /// <summary>
        /// The raw button index is returned so the caller can react to the second button as well.
        /// </summary>
        public async Task<int> ShowLocationServicesDisabledDialogReport(string Message, string rightBtnLabel, Action OnBackPressed = null)
        {
            var model = new DialogModel(Res.errors.location_services_disabled_title, Message, Res.strings.settings, rightBtnLabel, OnBackPressed);
            return await DialogCallback(model);
        }
        public async Task<int> ShowLocationDisabledDialogAsync()
        {
            var model = new DialogModel(Errors.ByStatusCode(Error.LocationServicesDisabled), Res.strings.settings);
            return await DialogCallback(model);
        }

        /// <summary>
        /// Shows the settings dialog.
        /// </summary>
        public void showSettingsDialog()
        {
            OpenLocationSettingsCallback();
        }

        /// <summary>
        /// Shows the dialog that holds two buttons. The parameters are the title of the dialog, a long description
        /// of the content/action that needs confirmarion and the handlers.
        /// </summary>
        public async Task<int> ShowDialogAsync(string title, string message, string[] buttonLabels, Action onClose = null)
        {
            var model = new DialogModel(title, message, buttonLabels, onClose);
            return await this.ShowDialogAsync(model);
        }

        /// <summary>
        /// Shows the dialog that holds one single button. 
        /// </summary>
        public void ShowDialog(IDialogModel model)
        {
            // The task is not awaited, so dialog failures are not seen here and the call returns
            // before the user dismisses the dialog.
            this.DialogCallback(model);
        }

        public void ShowDialog(string title, string message, string dismissLabel)
        {
            this.DialogCallback(new DialogModel(title, message, new string[] { dismissLabel }));
        }

        /// <summary>
        /// Returns true if the left side button is clicked.
        /// </summary>
        public async Task<bool> ShowConfirmDialogAsync(IDialogModel model)
        {
            // Index 0 means confirm only when the model puts the confirm action first. The
            // overload below puts cancel first, so for it true means the cancel-side button.
            return await DialogCallback(model) == 0;
        }

        /// <summary>
        /// Shows a dialog that holds 2 buttons, left one for cancel and right one for the confirm.
        /// Changes the display depending on the platform that makes the actual call.
        /// </summary>
        /// <param name="title">The title of the dialog.</param>
        /// <param name="message">A long description of the content/action that needs confirmarion for.</param>
        /// <param name="leftButtonLabel">Determines the label to display for the left-side clickable button on the dialog.</param>
        /// <param name="rightButtonLabel">Determines the label to display for the right-side clickable button on the dialog.</param>
        public async Task<bool> ShowConfirmDialogAsync(string title, string message, string leftButtonLabel = null, string rightButtonLabel = null)
        {
            // A null label falls back to the localized cancel or OK text.
            var model = new DialogModel(title, message, new string[] { leftButtonLabel ?? Res.strings.cancel, rightButtonLabel ?? Res.strings.OK });
            return await ShowConfirmDialogAsync(model);
        }

        public async Task<IBusyIndicator> CreateBusyIndicator(string message, Action onCancel = null)
        {
            return await this.BusyIndicatorFactory.CreateAsync(message, onCancel);
        }

        public void RunOnUiThread(Action action)
        {
            this.RunOnUiThreadCallback(action);
        }

        /// <summary>
        /// Method to display the pop-up when the Biometric authentication is failed/Cancelled
        /// </summary>
        public async Task DisplayBiometricFailedDialog(int orgId)
        {
            Logger.Info("Biometric authentication failed/cancelled");
            try
            {
                int displayResult = await ShowDialogAsync(Res.errors.biometric_auth_failed_title, Res.errors.biometric_auth_failed_message, new string[] { Res.strings.disable, Res.strings.OK });
                // Index 1 is the second label, "disable" being index 0, so the disable path runs
                // on the OK button.
                if (displayResult == 1)
                {
                    await PerformDisableBiometricAuthentication(orgId);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message);
            }
        }

        /// <summary>
        /// Method to disable the user preference for the biometric authentication
        /// </summary>
        private async Task PerformDisableBiometricAuthentication(int orgId)
        {
            // An unknown orgId is only logged, and neither the server nor the local preference
            // changes.
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out var org))
            {
                UserAuthenticationService userAuthenticationService = new UserAuthenticationService();
                // The server setting is updated before the local database. If the server call
                // throws, the local preference stays enabled.
                await userAuthenticationService.UpdateUserBiometricAuthSettingsAsync(org, false);
                await DiContainer.Default.Resolve<IUserBiometricAuthentication>().UpdateUserPreferenceForBiometricAuthInDBAsync(org, false);
                Logger.Info("User disabled biometric authentication");
            }
            else
            {
                Logger.Info("Organization not found");
            }
        }

        public async Task<int> CheckBiometricUserPrefAsync()
        {
            Logger.Info("Check biometric user preferance");
            // The caller gets the button index: 0 is "do not use", 1 is OK.
            int result = await ShowDialogAsync(Res.strings.access_biometric_authentication_title, Res.strings.access_biometric_authentication_message, new string[] { Res.strings.do_not_use, Res.strings.OK });

            return result;
        }

        public async Task<bool> CheckFallbackAuthenticationPrefAsync(int orgId)
        {
            bool result = await ChangeConfigurationManager.Instance.CreateQueueOperationForUserAuthFailure(orgId);
            return result;
        }
    }
}
