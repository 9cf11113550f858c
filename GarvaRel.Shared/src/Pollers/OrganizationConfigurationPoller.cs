/*
 * Polls the server for one organization's mobile configuration after a checkpoint and replaces the
 * stored Organization record with the result. The constructor and InitAsync take the current
 * Organization from OrganizationConnection.Configurations, seed the checkpoint from it and publish
 * it through the callback. HandleResponseAsync maps the remote settings into a new Organization
 * and reuses the old icon or downloads a new one. It then copies a fixed set of locally kept
 * preference and state fields from the old record, fills in the PSS URL from the database, saves
 * and publishes the result, and purges ended alerts and schedules. The returned checkpoint comes
 * from the response, or is 0 when the response carries no configuration.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Pollers
{
    public class OrganizationConfigurationPoller : LongPoller<RemoteMobileConfiguration>
    {
        private readonly IDao dao;
        private readonly bool isNewRegistration = true;
        private readonly ErrorHandler errorHandler = ErrorHandler.LoggingErrorHandler;
        /// <summary>
        /// The current Organization. Each handled response first sets it to the record in
        /// Configurations and then to the newly mapped one.
        /// </summary>
        private Organization settings;
        private readonly Action<Organization> onNewConfiguration;
        private OrganizationService organizationService;
        /// <summary>
        /// These temporary fields carry old-record values inside HandleResponseAsync, from before
        /// settings is replaced until they are written onto the new record.
        /// </summary>
        private UserAuthenticationMethod tempPrevUserAuthMethod;                
        private CheckinCheckoutStatus tempCheckinCheckoutStatus;
        private bool tempUserLocationPreference;
        private bool tempShowDeviceLocationDialog;
        private bool tempUserStartedSilentPing;
        private bool tempFirstTimeSilentPingDialogDisplayed;
        private bool tempPrevIsSilentPingEnabledForVPS;
        private bool tempAdminPreferenceValue;
        private bool tempPrevSendLocationWithResponse;
        private bool tempUserSettingsForBiometricAuth;
        private bool tempUserPrefForBiometricAuth;
        private bool tempIsCheckoutFeatureSupported;
        private bool tempProfileVisitedAfterRegistration;

        public OrganizationConfigurationPoller(int orgId, Action<Organization> onNewConfiguration, bool isNewRegistration) : base(OrganizationConnection.Configurations[orgId].GetConfigurationInterval, orgId)
        {
            this.onNewConfiguration = onNewConfiguration;
            dao = DiContainer.Default.Resolve<IDao>();
            Organization tempSettings = OrganizationConnection.Configurations[orgId];
            organizationService = new OrganizationService(tempSettings.User, tempSettings.RemotePssUrl, orgId);
            settings = tempSettings;
            this.isNewRegistration = isNewRegistration;
        }

        protected override Task<InitResult> InitAsync(int orgId)
        {
            Logger.Info("Configuration Poller started for OrganizationId " + orgId);
            SetCheckpoint(orgId, settings.Checkpoint);
            onNewConfiguration(settings);
            // A new registration waits a random time before its first poll; an existing one
            // resumes with RefreshAfterLaunchFromKill.
            return Task.FromResult(isNewRegistration ? InitResult.WaitRandomTime : InitResult.RefreshAfterLaunchFromKill);
        }

        protected override async Task<RemoteResponse<RemoteMobileConfiguration>> GetAsync(AuthorizedPssServer server, long checkpoint, int orgId, CancellationToken token)
        {
            var parameters = new Dictionary<string, object> { { "checkpoint", checkpoint } };
            Logger.Verbose("Configuration Poller started for organization: " + OrganizationConnection.Configurations[orgId].Name);
            
            var response = await server.GetAsync<RemoteMobileConfiguration>("/api/configurations/{checkpoint}", orgId, parameters, token);
            return response;
        }

        /// <summary>
        /// Without a LogoId, newOrg.Icon is left as the mapping produced it. When the old icon's
        /// MediaId equals the new LogoId, the old icon is reused, and a download happens only if
        /// Icon is still null. A GarvaRelException from the download is logged and leaves Icon
        /// null, so the configuration update goes on. Other exceptions reach the caller.
        /// </summary>
        private async Task UpdateOrgIconAsync(Organization oldOrg, Organization newOrg, CancellationToken token)
        {
            if (String.IsNullOrEmpty(newOrg.LogoId))
                return;

            //oldOrg.Icon can be null if same logoId is present then no need to download the image again
            if (oldOrg.Icon != null && (String.Equals(oldOrg.Icon.MediaId, newOrg.LogoId)))
            {
                newOrg.Icon = oldOrg.Icon;
            }

            //download new icon only if logo Id has changed
            if (newOrg.Icon == null)
            {
                try
                {
                    newOrg.Icon = await organizationService.DownloadOrgIconAsync(newOrg.Id, newOrg.LogoId, token);
                }
                catch (GarvaRelException iconException)
                {
                    ErrorHandler.LoggingErrorHandler.Handle(iconException);
                }
            }
        }

        protected override async Task<long> HandleResponseAsync(int orgId, RemoteResponse<RemoteMobileConfiguration> response, CancellationToken token)
        {
            if (response.Result == null || response.Result.MobileConfiguration == null)
            {
                return 0; // Organization Deleted Scenario
            }
            Organization oldSettings = OrganizationConnection.Configurations[orgId];
            // Rebuilt from the current record so that an icon download uses the current user and
            // PSS URL.
            organizationService = new OrganizationService(oldSettings.User, oldSettings.RemotePssUrl, orgId);
            settings = oldSettings;
            var remoteConfiguration = response.Result.MobileConfiguration;
            Logger.Info("Org config received: IWS ID: " + remoteConfiguration.Settings.IwsId + " and VPS ID: " + remoteConfiguration.Settings.VpsResource.VpsId);
            // The new record gets the old record's VerifiedEmail and User. Setting Id to the local
            // id below makes InsertOrReplace replace the existing row.
            var newSettings = remoteConfiguration.Settings.Map(settings.VerifiedEmail, settings.User);
            newSettings.Checkpoint = remoteConfiguration.Checkpoint;
            newSettings.Id = settings.Id;
            //update icon if it has been changes
            await UpdateOrgIconAsync(settings, newSettings, token);

            // These values must be read before settings is replaced below; afterwards only the new
            // record is reachable through it.
            tempUserLocationPreference = settings.UserLocationPreference;
            tempShowDeviceLocationDialog = settings.ShowDeviceLocationDialog;
            tempUserStartedSilentPing = settings.UserStartedLocationTracking;
            tempFirstTimeSilentPingDialogDisplayed = settings.FirstTimeLocationTrackingDialogDisplayed;
            tempPrevIsSilentPingEnabledForVPS = settings.PrevIsLocationTrackingEnabledForVPS;
            tempAdminPreferenceValue = settings.PrevLocationTrackingAdminPreference;
            tempPrevSendLocationWithResponse = settings.PrevSendLocationWithResponse;
            tempUserSettingsForBiometricAuth = settings.UserSettingsForBiometricAuth;
            tempUserPrefForBiometricAuth = settings.UserPrefForBiometricAuth;
            tempPrevUserAuthMethod = settings.PrevUserAuthMethod;
            tempCheckinCheckoutStatus = settings.CheckinCheckoutStatus;
            tempIsCheckoutFeatureSupported = settings.IsCheckoutFeatureSupported;
            tempProfileVisitedAfterRegistration = settings.ProfileVisitedAfterRegistration;
            settings = newSettings;

            // The URL comes from the stored record, looked up through GetPssUrl, and not from the
            // remote configuration.
            var pssUrl = await GetPssUrl(newSettings.Id);

          
            Logger.Info($"IN configuration poller:: HandleResponseAsync :: RemotePssUrl:: {pssUrl}");
            settings.RemotePssUrl = pssUrl;
            settings.UserLocationPreference = tempUserLocationPreference;
            settings.ShowDeviceLocationDialog = tempShowDeviceLocationDialog;
            settings.UserStartedLocationTracking = tempUserStartedSilentPing;
            settings.FirstTimeLocationTrackingDialogDisplayed = tempFirstTimeSilentPingDialogDisplayed;
            settings.PrevIsLocationTrackingEnabledForVPS = tempPrevIsSilentPingEnabledForVPS;
            settings.PrevLocationTrackingAdminPreference = tempAdminPreferenceValue;
            settings.PrevSendLocationWithResponse = tempPrevSendLocationWithResponse;
            settings.UserSettingsForBiometricAuth = tempUserSettingsForBiometricAuth;
            settings.UserPrefForBiometricAuth = tempUserPrefForBiometricAuth;
            settings.PrevUserAuthMethod = tempPrevUserAuthMethod;
            settings.CheckinCheckoutStatus = tempCheckinCheckoutStatus;
            settings.IsCheckoutFeatureSupported = tempIsCheckoutFeatureSupported;
            settings.ProfileVisitedAfterRegistration = tempProfileVisitedAfterRegistration;


            // The record is saved before the callback, so listeners receive the record as stored.
            // The purges run after that.
            await dao.InsertOrReplace(settings);
            onNewConfiguration(settings);

            await UpdateDB.DeletePurgeEndedAlerts(orgId);
            await UpdateDB.DeletePurgeEndedSchedules(orgId);

            return response.Result.MobileConfiguration.Checkpoint;
        }

        /// <summary>
        /// Returns an empty string when id is not in ConnectedOrganizations or has no stored
        /// record. When the stored URL is empty, it falls back to Settings.GetRemotePssUrl for that
        /// record's user. The loop goes on after a match, so if the id appears more than once, the
        /// last match wins.
        /// </summary>
        private async Task<string>GetPssUrl(int id)
        {
            Logger.Info("IN GetPssUrl Organization Poller");
            string pssUrl = "";
            if (Settings.Instance.ConnectedOrganizations.Count > 0)
            {
                Logger.Info(String.Format("We have {0} connected organization(s).", Settings.Instance.ConnectedOrganizations.Count));
                foreach (int orgId in Settings.Instance.ConnectedOrganizations)
                {
                    Logger.Info(String.Format("Comparing orgId: {0} with provided input param id: {1}", orgId, id));
                    if (orgId == id)
                    {
                        Organization o1 = await dao.Find<Organization>(orgId);
                        Logger.Info(String.Format("Organization is available in DB? {0}", (o1 != null)));
                        if (o1 != null)
                        {
                            pssUrl = o1.RemotePssUrl;
                            Logger.Info("activeOrganization pssUrl: " + pssUrl);
                            if (String.IsNullOrEmpty(pssUrl))
                            {
                                pssUrl = Settings.Instance.GetRemotePssUrl(o1.User.UserId);
                                Logger.Info(String.Format("Poller GetPssURL: Get pss url {0} for user {1}", pssUrl, o1.User.UserId));
                            }
                        }

                    }
                }
            }
            return pssUrl;
        }

        protected override void HandleError(Exception e)
        {
            errorHandler.Handle(e, Error.UnknownGeneric);
        }

    }
}
