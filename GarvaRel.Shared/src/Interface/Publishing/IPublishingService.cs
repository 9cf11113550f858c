/*
 * IWS publishing contract. It covers fetching templates, distribution lists, hierarchies, devices
 * and scenarios, publishing alerts, reading severity and type dictionaries, and counting targeted
 * users. Each call except the token fetch takes an executeOnError callback, which receives an
 * Error and returns Task<bool>. Each also takes a CancellationToken defaulting to new
 * CancellationToken(), which never cancels, and wraps its result in RemoteIWSAPIResponse.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.IWSAPI;

namespace GarvaRel.Shared.Interface.Publishing
{
    /// <summary>
    /// Publishing service providing capability to publish alerts and related stuff in commontext
    /// </summary>
    public interface IPublishingService
    {
        /// <summary>
        /// The token fetch stands apart: it takes an org code, has no error callback, and returns a
        /// plain string.
        /// </summary>
        Task<string> GetPublishAccessTokenAsync(string orgCode);
        /// <summary>
        /// arg1 is optional and defaults to null in both template queries.
        /// </summary>
        Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetPublishingTemplatesAsync(Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetMobileTemplatesAsync(Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<List<Target>>> GetDistributionListsAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<List<RemoteHierarchyNode>>> GetDistributionListsHierarchy(Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<List<TargetDevice>>> GetDevices(Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        /// <summary>
        /// Two scenario reads by id: this one yields a RemoteScenario, while SimpleGetScenarioAsync
        /// below yields a Scenario.
        /// </summary>
        Task<RemoteIWSAPIResponse<RemoteScenario>> GetScenarioAsync(string scenarioId, Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<Scenario>> SimpleGetScenarioAsync(string scenarioId, Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(Scenario scenario, Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        /// <summary>
        /// Alternative to publishing a whole Scenario: supply its id, an AlertTemplate and the
        /// response options separately.
        /// </summary>
        Task<RemoteIWSAPIResponse<AlertData>> PublishAsync(string scenarioId, AlertTemplate alertTemplate, List<ResponseOption> responses, Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAlertSeverityDictionaryAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAlertTypeDictionaryAsync(Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<RemoteAlertUserData>> GetTargetedUsersCountAsync(Scenario scenario, Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
    }
}
