/*
 * Implements the publishing service on top of the IWS server's SDK requests. Each supported call
 * hands SdkService.SendAsync two things: a factory that builds the request payload and a mapper
 * that turns the server's answer into the model type. SendAsync runs them through the base
 * service's request processing for the server's organization, so the mapped value and the error
 * code come back in a RemoteIWSAPIResponse. Operations the SDK has no request for do not contact
 * the server; they complete at once with a PublishingUnknownError code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface.Publishing;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Publish;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.Iws;
using GarvaRel.Shared.Network.IWSAPI;

namespace GarvaRel.Shared.ControlFailover
{
    /// <summary>
    /// Publishing through the IWS server's SDK interface, used when the organization's server
    /// offers no publishing API, or with an operator's session.
    /// </summary>
    public class PublishingSDKService : SdkService, IPublishingService
    {
        public PublishingSDKService()
        {
        }

        public PublishingSDKService(IwsServer server, string sessionOrAccessToken, bool isAccessToken)
            : base(server, sessionOrAccessToken, isAccessToken)
        {
        }

        /// <summary>
        /// Uses the id of the server's organization, not a caller-given one. The result is null
        /// when authentication does not end in IWSAPIAuthenticationSuccess; otherwise it is the
        /// token stored in the database.
        /// </summary>
        public Task<string> GetPublishAccessTokenAsync(string orgCode)
        {
            return GetAccessTokenAsync(server.Organization.Id, orgCode);
        }

        public Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetPublishingTemplatesAsync(Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
        {
            // The filter is built fresh, with whatever defaults ScenariosFilter has. A missing
            // scenario list in the answer maps to an empty list, not null.
            return SendAsync<ScenariosRequestPayload, ScenariosResponsePayload, List<ScenarioSummary>>(
                () => new ScenariosRequestPayload(new ScenariosFilter()), r => MapSummaries(r.Scenarios), executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetMobileTemplatesAsync(Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
        {
            return SendAsync<MobileScenariosRequestPayload, ScenariosResponsePayload, List<ScenarioSummary>>(
                () => new MobileScenariosRequestPayload(new MobileScenariosFilter()), r => MapSummaries(r.Scenarios), executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<List<Target>>> GetDistributionListsAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Each remote list becomes a Target. Its common name goes into both the first and
            // third constructor arguments and its name into the second. An answer without a
            // distributionLists element gives an empty list.
            return SendAsync<GetDistributionListsPayload, DistributionListsResponsePayload, List<Target>>(
                () => new GetDistributionListsPayload(),
                r => (r.DistributionLists ?? new List<RemoteDistributionListTarget>()).Select(d => new Target(d.CommonName, d.Name, d.CommonName, d.Type)).ToList(),
                executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<List<RemoteHierarchyNode>>> GetDistributionListsHierarchy(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // As with devices below, a null list in the answer is replaced by an empty one, so a
            // successful response never carries a null Result.
            return SendAsync<HierarchyRequestPayload, HierarchyResponsePayload, List<RemoteHierarchyNode>>(
                () => new HierarchyRequestPayload(), r => r.Hierarchy ?? new List<RemoteHierarchyNode>(), executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<List<TargetDevice>>> GetDevices(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return SendAsync<TargetDevicesRequestPayload, TargetDevicesResponsePayload, List<TargetDevice>>(
                () => new TargetDevicesRequestPayload(), r => r.Devices ?? new List<TargetDevice>(), executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<RemoteScenario>> GetScenarioAsync(string scenarioId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return SendAsync<ScenarioRequestPayload, ScenarioResponsePayload, RemoteScenario>(
                () => new ScenarioRequestPayload(scenarioId), r => r.ScenarioResponse, executeOnError, token);
        }

        /// <summary>
        /// The scenario as its template has it, without the organization's lists and devices.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<Scenario>> SimpleGetScenarioAsync(string scenarioId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            var remote = await GetScenarioAsync(scenarioId, executeOnError, token);
            // The error code is copied whatever the outcome, so a failed lookup stays failed. A
            // success whose scenario is null returns the success code with a null Result.
            var response = new RemoteIWSAPIResponse<Scenario> { ErrorStatusCode = remote.ErrorStatusCode };
            if (remote.IsResponseSuccess() && remote.Result != null)
            {
                // The mapper gets null for its other three inputs, which is why no lists or
                // devices are merged in.
                response.Result = new ScenarioMapper(remote.Result, null, null, null).GetScenario();
            }
            return response;
        }

        public Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(Scenario scenario, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // The payload is built by ContextMapper from the scenario only when SendAsync's
            // request callback runs, so a mapping exception is raised there rather than at this
            // call.
            return SendAsync<PublishRequestPayLoad, PublishResponsePayload, AlertData>(
                () => new ContextMapper(scenario).GetPublishRequestPayLoad(), MapAlert, executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(string scenarioId, AlertTemplate alertTemplate, List<ResponseOption> responses, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // A null response list is sent as an empty one, so the payload always has a list to
            // serialize.
            return SendAsync<PublishRequestPayLoad, PublishResponsePayload, AlertData>(
                () => new PublishRequestPayLoad(scenarioId, alertTemplate, responses ?? new List<ResponseOption>()), MapAlert, executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAlertSeverityDictionaryAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // This and the next two methods return without sending anything and never call
            // executeOnError. Callers see only the PublishingUnknownError code and a null Result.
            return NotSupported<Dictionary<string, string>>("Severity list");
        }

        public Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAlertTypeDictionaryAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return NotSupported<Dictionary<string, string>>("Type list");
        }

        public Task<RemoteIWSAPIResponse<RemoteAlertUserData>> GetTargetedUsersCountAsync(Scenario scenario, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return NotSupported<RemoteAlertUserData>("Targeted users count");
        }

        /// <summary>
        /// A null scenario list maps to an empty result. Only the five listed fields are copied;
        /// everything else on ScenarioSummary keeps its default.
        /// </summary>
        private static List<ScenarioSummary> MapSummaries(List<RemoteScenarioSummary> scenarios)
        {
            return (scenarios ?? new List<RemoteScenarioSummary>()).Select(s => new ScenarioSummary
            {
                Id = s.Id,
                Name = s.Name,
                CommonName = s.CommonName,
                Description = s.Description,
                AlertTitle = s.AlertTitle,
            }).ToList();
        }

        /// <summary>
        /// An answer without an alert element still maps, giving AlertData with null Id and Auid
        /// instead of throwing.
        /// </summary>
        private static AlertData MapAlert(PublishResponsePayload response)
        {
            return new AlertData { Id = response.Alert?.Id, Auid = response.Alert?.Auid };
        }
    }

    public class DistributionListsResponsePayload
    {
        /// <summary>
        /// Expects a distributionLists wrapper element holding one distributionList element per
        /// list.
        /// </summary>
        [XmlArray("distributionLists"), XmlArrayItem("distributionList")]
        public List<RemoteDistributionListTarget> DistributionLists { get; set; }
    }
}
