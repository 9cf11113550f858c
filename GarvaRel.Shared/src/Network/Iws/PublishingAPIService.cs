/*
 * Exposes the publishing operations of IPublishingService over the remote API for the primary
 * organization. Each public method calls the inherited ProcessAPIRequest with the primary
 * organization id, a private helper or lambda as the request delegate, the caller's error
 * callback, five string slots and a cancellation token. The helper then forwards the arguments it
 * needs to the IWSApiServer built in the constructor. The delegate carries only strings and a
 * token, so operations needing a Scenario get it another way: publishing closes over it in a
 * lambda, while the targeted-user count stores it in a property its helper reads.
 */
namespace GarvaRel.Shared.Network.Iws
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using GarvaRel.Shared.ErrorManagement;
    using GarvaRel.Shared.Interface.Publishing;
    using GarvaRel.Shared.Model.Iws;
    using GarvaRel.Shared.Network.DataTransfer.Iws;
    using GarvaRel.Shared.Network.IWSAPI;
    using GarvaRel.Shared.Services;
    using GarvaRel.Shared.Services.AuthService;
    using GarvaRel.Shared.Utils;

    #endregion

    /// <summary>
    /// Publish API service
    /// </summary>
    public class PublishingAPIService : BaseAPIService, IPublishingService
    {
        /// <summary>
        /// Server client bound to the primary organization as it was when this service was built;
        /// every helper below sends its request through it.
        /// </summary>
        private IWSApiServer apiserver;
        /// <summary>
        /// Holds the scenario given to GetTargetedUsersCountAsync so
        /// GetTargetedUsersCountUsingAPIAsync can pass it to the server.
        /// </summary>
        private Scenario templateScenario { get; set; }

        /// <summary>
        /// Each instance creates its own authentication service; only GetPublishAccessTokenAsync
        /// uses it.
        /// </summary>
        private UserAuthenticationService userAuthenticationService = new UserAuthenticationService();

        public PublishingAPIService()
        {            
           Logger.Info("Alert Publishing flow initiated through API.");
           // The primary organization is read once here, so the client keeps targeting that
           // organization even if the primary organization changes later, whereas the org code
           // passed in each request is read again on every call.
           apiserver = new IWSApiServer(OrganizationConnection.Instance.PrimaryOrganization);
        }

        #region IPublishingService
        public async Task<string> GetPublishAccessTokenAsync(string orgCode)
        {
            // Goes straight to the authentication service, pairing the configured primary
            // organization id with the caller's orgCode, and does not pass through
            // ProcessAPIRequest.
            return await userAuthenticationService.GetAccessTokenAsync(Settings.Instance.PrimaryOrganizationId, orgCode);
        }

        public async Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetMobileTemplatesAsync(Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
        {
            // The org code fills the first string slot because GetMobileTemplatesUsingAPIAsync
            // takes orgCode as its first parameter; the four nulls fill the remaining slots.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetMobileTemplatesUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetMobileTemplatesUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only orgCode reaches the server; the other strings and the cancellation token go no
            // further than this method.
            return await apiserver.GetMobileTemplatesUsingAPIAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<List<Target>>> GetDistributionListsAsync(
    Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Same argument layout as the template listing: primary org code first, the other
            // slots null.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetDistributionListsUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<List<Target>>> GetDistributionListsUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.GetDistributionListsUsingAPIAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<List<RemoteHierarchyNode>>> GetDistributionListsHierarchy(
Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Same request shape as the flat distribution list call, but the helper asks the
            // server for RemoteHierarchyNode entries instead of Target entries.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetDistributionListsHierarchyUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<List<RemoteHierarchyNode>>> GetDistributionListsHierarchyUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.GetDistributionListsHierarchyUsingAPIAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<List<TargetDevice>>> GetDevices(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Devices follow the same pattern; the server returns them as TargetDevice entries.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetDevicesUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<List<TargetDevice>>> GetDevicesUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.GetDevicesUsingAPIAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<RemoteScenario>> GetScenarioAsync(string scenarioId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Here the slot order differs: scenarioId goes first and the org code second, matching
            // GetScenarioUsingAPIAsync(scenarioId, orgCode); a call for scenario "42" reaches the
            // helper as ("42", primary code, null, null, null).
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetScenarioUsingAPIAsync, executeOnError, scenarioId, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<RemoteScenario>> GetScenarioUsingAPIAsync(string scenarioId, string orgCode, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both strings are forwarded to the server; the trailing slots and the token go no
            // further than this method.
            return await apiserver.GetScenarioUsingAPIAsync(scenarioId, orgCode);
        }

        /// <summary>
        /// Handoff field: PublishAsync stores the last scenario here. ProcessAPIRequest only
        /// forwards string arguments and a token to the delegate, so each publish captures its own
        /// scenario for the server call instead of reading this shared field.
        /// </summary>
        Scenario scenarioToBePublished { get; set; }

        public async Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(Scenario scenario, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Records the scenario in the shared property; the request built on the next line does
            // not read it.
            scenarioToBePublished = scenario;
            // The lambda ignores every parameter except orgCode and uses the scenario captured
            // from this call, so two publishes in flight each send their own scenario.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, (orgCode, arg2, arg3, arg4, arg5, cancellationToken) => apiserver.PublishUsingAPIAsync(orgCode, scenario), executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<AlertData>> PublishUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.PublishUsingAPIAsync(orgCode, scenarioToBePublished);
        }

        public async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAlertSeverityDictionaryAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Severities come back as a string-to-string dictionary; the argument layout is the
            // same as the other org-code requests.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetSeverityListUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetSeverityListUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only orgCode is sent; the severity dictionary is returned as the server gives it.
            return await apiserver.GetSeverityListUsingAPIAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAlertTypeDictionaryAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Alert types use the same dictionary form and argument layout as severities.
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetTypeListUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetTypeListUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.GetTypeListUsingAPIAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetPublishingTemplatesAsync(Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
        {
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetPublishingTemplatesUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetPublishingTemplatesUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return null;
        }

        public Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(string scenarioId, AlertTemplate alertTemplate, List<ResponseOption> responses, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return null;
        }

        public async Task<RemoteIWSAPIResponse<Scenario>> SimpleGetScenarioAsync(string scenarioId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, SimpleGetScenarioUsingAPIAsync, executeOnError, scenarioId, null, null, null, null, token);
        }

        Task<RemoteIWSAPIResponse<Scenario>> SimpleGetScenarioUsingAPIAsync(string scenarioId, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return null;
        }

        public async Task<RemoteIWSAPIResponse<RemoteAlertUserData>> GetTargetedUsersCountAsync(Scenario scenario, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Must be stored before ProcessAPIRequest runs, because the helper reads this property
            // rather than a parameter; each later call to this method replaces the value.
            templateScenario = scenario;
            return await ProcessAPIRequest(Settings.Instance.PrimaryOrganizationId, GetTargetedUsersCountUsingAPIAsync, executeOnError, OrganizationConnection.Instance.PrimaryOrganization.Code, null, null, null, null, token);
        }

        async Task<RemoteIWSAPIResponse<RemoteAlertUserData>> GetTargetedUsersCountUsingAPIAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends templateScenario as it stands when this line runs, together with the org code
            // taken from the first slot.
            return await apiserver.RetrieveTargetedUsersCountUsingAPIAsync(orgCode, templateScenario);
        }
        #endregion
    }
}
