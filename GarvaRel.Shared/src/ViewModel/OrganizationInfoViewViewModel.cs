/*
 * Shows and edits one organization's details, which are loaded by LoadDataForOrganization before
 * any organization-dependent member is read. The same object is later replaced by StartRefresh.
 * The async methods run connect, disconnect, delete, primary-switch, biometric and silent-ping
 * flows. Each of those flows chains confirmation dialogs, DAO writes and calls to
 * OrganizationConnection and the LocationTrackingViewModel singleton in a fixed order. Outcomes go
 * back to the view through caller-supplied callbacks rather than return values, except for
 * DisconnectPressed. The nested Features class turns the organization's feature flags into an
 * ordered list of label/value rows.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.Registration;
using GarvaRel.Source.Utils;
using Shared.Interface;
using Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public class OrganizationInfoViewViewModel : RegistrationViewModel
    {
        /// <summary>
        /// Each view model creates its own auth service, which handles the biometric enable/disable
        /// and support checks against the current organization.
        /// </summary>
        private UserAuthenticationService authService = new UserAuthenticationService();
        protected OrganizationConnection connection = OrganizationConnection.Instance;
        /// <summary>
        /// Set by LoadDataForOrganization and swapped for the refreshed instance by StartRefresh.
        /// Almost every property below dereferences it, so reading them before it is loaded throws.
        /// </summary>
        public Organization organization;
        /// <summary>
        /// These five temp fields are used only inside StartRefresh. They carry the user's local
        /// choices from the old organization object to the refreshed one.
        /// </summary>
        private bool tempUserLocationPreference;
        private bool tempShowDeviceLocationDialog;
        private bool tempSilentPingToggleDefault;
        private bool tempSilentPingRunning;
        private bool tempUserSettingsForBiometricAuth;

        /// <summary>
        /// Rebuilt from the current organization on every LoadDataForOrganization call, including
        /// after a refresh.
        /// </summary>
        public Features OrgFeatures { get; private set; }
        public bool UserSettingsForBiometricAuthProperty => organization.UserSettingsForBiometricAuth;
        /// <summary>
        /// Yields the connected message only while this organization's id is a key in the
        /// connection's configuration map; otherwise it yields an empty string.
        /// </summary>
        public string ConnectedText =>
            OrganizationConnection.Instance != null && OrganizationConnection.Configurations.ContainsKey(organization.Id)
                ? Res.strings.you_have_been_connected_to
                : "";
        public string SpinnerConnectingText => Res.strings.connecting_to_organization;
        public string SpinnerDisconnectingText => Res.strings.disconnecting_from_organization;

        public string OrgName => organization.Name;
        public bool OrgShouldSendLocationWithResponse => organization.ShouldSendLocationWithResponse;
        public OrganizationIcon OrgLogo => organization.Icon;
        /// <summary>
        /// Filled by SetConnectionTime; stays empty when no matching connect event exists.
        /// </summary>
        public string OrgConnectedTime { get; private set; }
        public string OrgVerifiedEmail => organization.VerifiedEmail.Email;

        /// <summary>
        /// An organization counts as connected exactly when its id is present in the shared
        /// configuration map. Each null check short-circuits to false before the lookup.
        /// </summary>
        public bool IsThisOrgConnected =>
            OrganizationConnection.Instance != null
            && OrganizationConnection.Configurations != null
            && OrganizationConnection.Configurations.ContainsKey(organization.Id);

        /// <summary>
        /// Inserts the tracking interval, formatted by DurationInString, into the localized
        /// disclaimer template.
        /// </summary>
        public string LocationDisclaimerText => string.Format(global::Shared.Utils.ResourceManager.location_disclaimer_1, DurationInString(LocationTrackingViewModel.Instance.LocationTrackingIntervalInMinutes));

        public string AuthenticationTypeText => (organization.UserAuthMethod == UserAuthenticationMethod.SMARTCARD) ? Res.strings.smart_card : Res.strings.username_password;

        public OrganizationInfoViewViewModel(object context) : base(context)
        {
            IsRefreshing = false;
        }

        /// <summary>
        /// Stores the location-preference switch on the organization and persists the whole record
        /// through the DAO.
        /// </summary>
        public async Task MarkUserPreferenceFlagAsync(bool switchState)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            organization.UserLocationPreference = switchState;
            await dao.Update(organization);
        }

        /// <summary>
        /// Switches the primary organization after passing two confirmation gates and a final
        /// dialog. On any refusal, enablePrimaryOrgSwitch is invoked so the view can restore its
        /// switch.
        /// </summary>
        public async Task UpdatePrimaryOrgAsync(Action enablePrimaryOrgSwitch, Action refreshViews)
        {
            //If Admin has enforce the app that user can not opt-off from the app then display error message
            if (! await LocationTrackingConfirmationDialogBeforeChangePrimaryOrgAsync()) 
            {
                enablePrimaryOrgSwitch?.Invoke();
                return;
            }
            if (! await SLAConfirmationDialogBeforeChangePrimaryOrgAsync())
            {
                enablePrimaryOrgSwitch?.Invoke();
                return;
            }
            // The message names the organization that is primary now, because
            // SetOrganizationAsPrimary has not run yet. A dialog result of 0 proceeds; any other
            // result logs and re-enables the switch.
            if (await ShowDialogAsync("", string.Format(Res.strings.primary_organisation_confirmation, OrganizationConnection.Instance.PrimaryOrganization.Name), new[] { Res.strings.cancel, Res.strings.continue_word }) == 0)
            {
                // The old schedule and VPS flag are cleared before the primary changes, so
                // InitLocationTrackingAsync below starts from the new organization's settings.
                LocationTrackingViewModel.Instance.ActiveSchedule = null;
                LocationTrackingViewModel.Instance.IsLocationTrackingEnabledForVPS = false;
                OrganizationConnection.SetOrganizationAsPrimary(organization);
                // When an admin-enforced SLA exists, tracking is marked as running and
                // user-started before initialisation, so tracking comes up on for the new primary.
                if (await LocationTrackingViewModel.Instance.IsAdminEnforcedSLAPresentAsync())
                {
                    LocationTrackingViewModel.Instance.IsLocationTrackingRunning = true;
                    LocationTrackingViewModel.Instance.IsUserStartedLocationTracking = true;
                }
                await OrganizationConnection.Instance.InitLocationTrackingAsync();
                // Views are refreshed after tracking is initialised but before the logout feature
                // update, so that update completes after the view refresh.
                refreshViews?.Invoke();
                await OrganizationConnection.Instance.UpdateLogOutFeatureAsync();
                ChangeConfigurationManager.Instance.currentAppState = AppState.Foreground;
            }
            else
            {
                Logger.Info("User select don't make primary organisation");
                enablePrimaryOrgSwitch?.Invoke();
            }
        }
        /// <summary>
        /// Switching on requires a dialog result of 0 before the auth service is asked to enable
        /// biometrics. Any other result reports false through handleFirstTimeAuth and changes
        /// nothing.
        /// </summary>
        public async Task UpdateBiometricSettingInDBAsync(bool switchState, Action<bool> handleFirstTimeAuth)
        {
            if (switchState)
            {
                if (await ShowDialogAsync(Res.strings.enable_biometric_authentication_title,
                                                Res.strings.enable_biometric_authentication_message,
                                                new[] { Res.strings.cancel, Res.strings.OK }) == 0)
                {
                    await authService.UpdateUserBiometricAuthSettingsAsync(organization, switchState, handleFirstTimeAuth);
                }
                else
                {
                    Logger.Info("User select don't use biometric authentication");
                    handleFirstTimeAuth?.Invoke(false);
                    return;
                }
            }
            else
            {
                // When switching off, a stored biometric preference is cleared first, and only if
                // one is set. The auth service is then called with false either way.
                if (DiContainer.Default.Resolve<IUserBiometricAuthentication>().GetUserPreferenceForBiometricAuth(organization))
                {
                    await DiContainer.Default.Resolve<IUserBiometricAuthentication>().UpdateUserPreferenceForBiometricAuthInDBAsync(organization, false);
                }
                await authService.UpdateUserBiometricAuthSettingsAsync(organization, switchState, handleFirstTimeAuth);
            }
        }

        public async Task<bool> IsAppSupportsBiometricAuthenticationAsync()
        {
            return await authService.IsAppSupportedBiometricAuthentication(organization);
        }

        public async Task<bool> IsBiometricAuthenticationSectionVisible()
        {
            // The support check is awaited first. The section shows only when it succeeds and the
            // organization signs in by username and password, so smart-card organizations never
            // see it.
            return await IsAppSupportsBiometricAuthenticationAsync() && organization.UserAuthMethod == UserAuthenticationMethod.USERNAME_PASSWORD;
        }

        /// <summary>
        /// When app-level location permission is missing, only the optional dialog callback runs.
        /// SilentSwitchHandling is not invoked, so the caller's switch is left as it was.
        /// </summary>
        public async Task CheckLocationAndMarkPreference(bool switchState, Action<bool> SilentSwitchHandling, Action ShowPermissionDisableDialog = null)
        {
            if (await (new GeolocatorWrapper()).IsAppLevelLocationPermissionEnabledAsync)
            {
                await SetSilentPingUserSelection(switchState, SilentSwitchHandling);
            }
            else
            {
                ShowPermissionDisableDialog?.Invoke();
            }
        }
        /// <summary>
        /// Returns the switch outcome through SilentSwitchHandling, which must be non-null because
        /// every branch invokes it directly.
        /// </summary>
        public async Task SetSilentPingUserSelection(bool switchState, Action<bool> SilentSwitchHandling)
        {
            Logger.Verbose("SetSilentPingUserSelection");
            var geolocator = new GeolocatorWrapper();
            // Turning on while device location services are off shows the services dialog, marks
            // tracking stopped on both the organization and the tracking singleton, and reports
            // false. Turning off skips this branch.
            if (!geolocator.IsGeolocationEnabled && switchState)
            {
                await ShowLocationServicesDisabledDialog(Res.strings.cancel);
                organization.LocationTrackingRunning = false;
                LocationTrackingViewModel.Instance.IsLocationTrackingRunning = false;
                SilentSwitchHandling.Invoke(false);
            }
            else if(LocationTrackingViewModel.Instance.IsUserStartedLocationTracking != LocationTrackingViewModel.Instance.IsLocationTrackingRunning)
            {
                SilentSwitchHandling.Invoke(false); //Do nothing as MCM is enforce to ON location
            }
            else
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                // Both flags are persisted before tracking starts or stops, so the stored record
                // matches the requested state even if the start or stop call fails.
                organization.UserStartedLocationTracking = switchState;
                organization.LocationTrackingRunning = switchState;
                await dao.Update(organization);
                if (switchState)
                {
                    await LocationTrackingViewModel.Instance.StartOrStopLocationTrackingAsync(organization);
                }
                else
                {
                    await LocationTrackingViewModel.Instance.StopLocationTrackingAsync();
                }
                SilentSwitchHandling.Invoke(switchState);
            }
        }

        /// <summary>
        /// Worked examples: 0 or 1 gives "1 minute" (anything under 2 is clamped to 1), 45 gives
        /// "45 minutes", 60 gives "1 hour", 120 gives "2 hours", and 150 gives "2 hours 30
        /// minutes".
        /// </summary>
        private string DurationInString(int minutes)
        {
            // The plural unit is picked from whole hours: 60–119 minutes gives the singular, and
            // 120 or more gives the plural.
            string unit = (minutes / 60) > 1 ? Res.strings.hours : Res.strings.hour;
            if (minutes < 60)
            {
                if (minutes < 2)
                {
                    return string.Format("{0} {1}", 1, Res.strings.minute);
                }
                return string.Format("{0} {1}", minutes.ToLocalizedNumber(), Res.strings.minutes);
            }
            if (minutes % 60 == 0)
            {
                return string.Format("{0} {1}", (minutes / 60).ToLocalizedNumber(), unit);
            }
            return string.Format("{0} {1} {2} {3}", (minutes / 60).ToLocalizedNumber(), unit, (minutes % 60).ToLocalizedNumber(), Res.strings.minutes);
        }

        /// <summary>
        /// Must be called before most members are used. It sets the organization, rebuilds Features
        /// and recomputes the connected-since text.
        /// </summary>
        public void LoadDataForOrganization(Organization organization)
        {
            this.organization = organization;
            OrgFeatures = new Features(organization);
            SetConnectionTime();
        }

        /// <summary>
        /// The busy indicator is disposed when the using block ends, on success and on failure
        /// alike. Any exception is logged and reported as false instead of propagating.
        /// </summary>
        public async Task<bool> DisconnectPressed()
        {
            using (await CreateBusyIndicator(SpinnerDisconnectingText))
            {
                try
                {
                    await OrganizationConnection.DisconnectAsync(organization.Id, this);
                    // If other organizations remain connected after this one is removed, location
                    // tracking is re-initialised for them. An enforced SLA forces the user-started
                    // flag on first.
                    if (OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.Count > 0)
                    {
                        if (await LocationTrackingViewModel.Instance.IsAdminEnforcedSLAPresentAsync())
                        {
                            LocationTrackingViewModel.Instance.IsUserStartedLocationTracking = true;
                        }
                        await OrganizationConnection.Instance.InitLocationTrackingAsync();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    await SendLogErrorHandler.HandleAsync(ex);
                    return false;
                }
            }
        }

        public async Task DeleteConfirmed()
        {
            using (await CreateBusyIndicator(""))
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                Logger.Info("Deleting Organization from list");
                // Delete ApiToken
                await DeleteOrganizationAccessTokenRecord();
                await dao.Delete(organization);
                // The email reference is captured before the lookup. The email record is removed
                // only when no remaining organization points at its id, so a shared verified email
                // survives.
                var verifiedEmail = organization.VerifiedEmail;
                // If there's no organizations associated with verifed email, delete the email
                if (await dao.Find<Organization>(o => o.VerifiedEmailId == verifiedEmail.Id) == null)
                {
                    await dao.Delete(verifiedEmail);
                }
            }
        }
        private async Task DeleteOrganizationAccessTokenRecord()
        {
            if (organization != null)
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                // Matches on the lower-cased organization code together with the IWS id and user
                // id. When no record matches, nothing is deleted.
                var findtoken = await dao.Find<APITokenTable>(x => x.OrgCode == organization.Code.ToLower() && x.IWSID == organization.IwsID && x.UserID == organization.User.UserId);
                if (findtoken != null)
                {
                    await dao.Delete<APITokenTable>(findtoken);
                }
            }
        }

        private void SetConnectionTime()
        {
            // Reset first, so a stale value from a previously loaded organization is not shown
            // when no event is found.
            OrgConnectedTime = "";
            if (OrganizationConnection.Instance != null && organization != null && OrganizationConnection.Configurations.ContainsKey(organization.Id) && OrganizationConnection.Instance.Events != null)
            {
                // Uses the first ConnectedToOrganization event for this organization id, and
                // renders its start as "since" plus the localized date.
                var connectedEvent = OrganizationConnection.Instance.Events.All.Find(
                    x => x.Type == EventType.ConnectedToOrganization && x.OrganizationId == organization.Id
                    );
                if (connectedEvent != null)
                {
                    var date = connectedEvent.Start;
                    OrgConnectedTime = string.Format("{0} {1}", Res.strings.since, date.ToLocalizedString());
                }
            }
        }

        /// <summary>
        /// Runs the same two confirmation gates as UpdatePrimaryOrgAsync, then logs in, connects
        /// and makes this organization primary. openHomeScreen runs only if every step succeeds;
        /// exceptions are logged and swallowed.
        /// </summary>
        public async Task Connect(Action openHomeScreen)
        {
            try
            {
                if (!await LocationTrackingConfirmationDialogBeforeChangePrimaryOrgAsync())
                {
                    return;
                }
                if (!await SLAConfirmationDialogBeforeChangePrimaryOrgAsync())
                {
                    return;
                }
                var connectingText = "";
                // The spinner shows connecting text only on Android; other platforms get an
                // indicator with an empty message.
                if (DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName().Equals("Android"))
                {
                    connectingText = Res.strings.connecting_to_organization;
                }
                using (await CreateBusyIndicator(connectingText))
                {
                    await organization.Login();
                    await OrganizationConnection.ConnectAsync(organization);
                    OrganizationConnection.SetOrganizationAsPrimary(organization);
                    if (await LocationTrackingViewModel.Instance.IsAdminEnforcedSLAPresentAsync())
                    {
                        LocationTrackingViewModel.Instance.IsUserStartedLocationTracking = true;
                    }
                    await OrganizationConnection.Instance.InitLocationTrackingAsync();
                    openHomeScreen();
                }
            }
            catch(Exception ex)
            {
                SendLogErrorHandler.Handle(ex);
            }

        }
        // Pull To Refresh
        public bool IsPullToRefreshEnabled => IsThisOrgConnected && !IsRefreshing;
        /// <summary>
        /// Starts as false and is true only while StartRefresh is running.
        /// </summary>
        public bool IsRefreshing { get; private set; }

        public bool IsPrimaryOrganization
        {
            get
            {
                // With exactly one connected organization, it is treated as primary without
                // checking ids or connection state.
                if (Settings.Instance.ConnectedOrganizations.Count == 1)
                    return true;
                return organization.Id == Settings.Instance.PrimaryOrganizationId && IsThisOrgConnected;
            }
        }

        /// <summary>
        /// async void, so callers cannot await it. onRefreshFinished in the finally block is the
        /// only completion signal, and it fires after success and after a handled error.
        /// </summary>
        public async void StartRefresh(Action onRefreshFinished, Organization org = null)
        {
            IsRefreshing = true;
            try
            {
                Logger.Info($"Refreshing organization details");
                await OrganizationConnection.Instance.RefreshConfigurationAsync(organization.Id);
                // The user's local choices are read from the current object before it is replaced.
                // The refreshed configuration would otherwise overwrite them with server values.
                tempUserLocationPreference = organization.UserLocationPreference;
                tempShowDeviceLocationDialog = organization.ShowDeviceLocationDialog;
                tempSilentPingToggleDefault = organization.UserStartedLocationTracking;
                tempSilentPingRunning = organization.LocationTrackingRunning;
                tempUserSettingsForBiometricAuth = organization.UserSettingsForBiometricAuth;
                // A supplied org takes precedence; otherwise the refreshed entry is read from the
                // configuration map by id.
                organization = org!= null ? org : OrganizationConnection.Configurations[organization.Id];
                organization.UserLocationPreference = tempUserLocationPreference;
                organization.ShowDeviceLocationDialog = tempShowDeviceLocationDialog;
                organization.UserStartedLocationTracking = tempSilentPingToggleDefault;
                organization.LocationTrackingRunning = tempSilentPingRunning;
                organization.UserSettingsForBiometricAuth = tempUserSettingsForBiometricAuth;
                Logger.Info($"Finished Refreshing organization details Successfully");
                // Reloading rebuilds Features and the connection time from the refreshed object
                // that now carries the restored preferences.
                LoadDataForOrganization(organization);
            }
            catch (Exception ex)
            {
                ErrorHandler.Handle(ex);
            }
            finally
            {
                IsRefreshing = false;
                onRefreshFinished();
            }
        }

        // Sub Classes
        public class Features
        {
            /// <summary>
            /// Six rows always come first, in a fixed order. Collaboration, authentication-type and
            /// my-profile rows are appended only when their conditions hold. Example: an operator
            /// on a tablet whose organization does not support my profile gets seven rows.
            /// </summary>
            public Tuple<string, bool>[] OrderedList
            {
                get
                {
                    var result = new List<Tuple<string, bool>>();
                    result.Add(Tuple.Create(AlertsText, IsAlertsEnabled));
                    result.Add(Tuple.Create(EmergenciesText, IsEmergenciesEnabled));
                    result.Add(Tuple.Create(ReportsText, IsReportsEnabled));
                    result.Add(Tuple.Create(CheckInText, IsCheckInEnabled));
                    result.Add(Tuple.Create(TrackMeText, IsTrackMeEnabled));
                    result.Add(Tuple.Create(PublishText, IsPublishEnabled));
                    if (IsCollaborationFeatureEnabled)
                    {
                        result.Add(Tuple.Create(CollaborationText, IsCollaborationEnabled));
                    }
                    if (IsUserIsAnOperator)
                    {
                        // The authentication-type row appears only for operators, and its value is
                        // the operator flag, so it is always true when shown.
                        result.Add(Tuple.Create(AuthenticationTypeText, IsUserIsAnOperator));
                    }
                    if (IsMyProfileSupported)
                    {
                        result.Add(Tuple.Create(MyProfileText, IsMyProfileEnabled));
                    }
                    return result.ToArray();
                }
            }

            public string AlertsText => Res.strings.alerts;
            /// <summary>
            /// The label switches to the combined check-in/check-out text when the organization
            /// supports checkout.
            /// </summary>
            public string CheckInText => IsCheckoutFeatureSupported ? Res.strings.check_in_check_out : Res.strings.check_in;
            public string TrackMeText => Res.strings.track_me;
            public string ReportsText => Res.strings.reports;
            public string EmergenciesText => Res.strings.emergencies;
            public string PublishText => Res.strings.alert_publishing;
            public string CollaborationText => Res.strings.collaboration_screen_title;
            public string AuthenticationTypeText => Res.strings.authentication_type;
            public string MyProfileText => Res.strings.my_profile_Edit;
            public bool IsAlertsEnabled => true;
            public bool IsCheckInEnabled { get; private set; }
            public bool IsTrackMeEnabled { get; private set; }
            public bool IsReportsEnabled { get; private set; }
            public bool IsEmergenciesEnabled { get; private set; }
            public bool IsPublishEnabled { get; private set; }
            public bool IsCollaborationEnabled { get; private set; }
            public bool IsUserIsAnOperator { get; private set; }
            public bool IsCheckoutFeatureSupported { get; private set; }
            public bool IsMyProfileEnabled { get; private set; }
            public bool IsMyProfileSupported { get; private set; }
            /// <summary>
            /// When the organization or its user is null, construction returns early. Every flag
            /// stays false, but IsAlertsEnabled is always true.
            /// </summary>
            public Features(Organization organization)
            {
                if (organization == null || organization.User == null)
                    return;
                IsCheckInEnabled = organization.IsCheckInEnabled;
                IsTrackMeEnabled = organization.IsTrackMeEnabled;
                IsReportsEnabled = organization.IsReportsEnabled;
                IsEmergenciesEnabled = organization.IsEmergencyEnabled;
                IsPublishEnabled = organization.IsPublishingEnabled;
                // Collaboration is read from the organization only on platforms that support it
                // and are not tablets; otherwise it stays false.
                if (IsCollaborationFeatureEnabled)
                {
                    IsCollaborationEnabled = organization.IsCollaborationEnabled;
                }
                IsUserIsAnOperator = organization.User.IsOperator;
                IsCheckoutFeatureSupported = organization.IsCheckoutFeatureSupported;
                IsMyProfileSupported = organization.IsMyProfileSupported;
                IsMyProfileEnabled = organization.IsMyProfilePageEnabled;
            }
            /// <summary>
            /// Evaluated on each access, resolving the external app services every time.
            /// </summary>
            private bool IsCollaborationFeatureEnabled
            {
                get
                {
                    var isTablet = DiContainer.Default.Resolve<IExternalAppServices>().IsTablet();
                    if (!PlatformFeaturesExtensions.IsCollaborationSupported() || isTablet)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

    }
}
