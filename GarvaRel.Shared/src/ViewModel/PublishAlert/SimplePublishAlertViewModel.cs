/*
 * Backs the simple publish screen. The base class loads a template's detail into AlertContext, and
 * this type exposes the template's title, body, link and responses for display. On publish it
 * writes the operator's edited title and body back into that same template before the base class
 * sends it. FetchScenario must have completed before PublishAlert, because PublishAlert reaches
 * AlertContext.Scenario and its AlertTemplate without null checks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using Res;
using ResponseOption = GarvaRel.Shared.Network.DataTransfer.Iws.ResponseOption;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    /// <summary>
    /// Publishing a template as it is, with only its title and message edited.
    /// </summary>
    public class SimplePublishAlertViewModel : BasePublishAlertViewModel
    {
        private readonly string scenarioName;

        public SimplePublishAlertViewModel(string scenarioId, string scenarioName, OrganizationConnection connection, Action onScenarioLoadFinished, Action openHome)
            : base(scenarioId, onScenarioLoadFinished, openHome)
        {
            this.scenarioName = scenarioName;
        }

        public string ActionBarTitle => scenarioName;
        public string TitleLabel => strings.title;
        public string MessageLabel => strings.message;
        public string ResponseOptionsLabel => strings.response_options;

        public string Title => AlertContext.Scenario?.AlertTemplate?.Title;
        public string Message => AlertContext.Scenario?.AlertTemplate?.Body;
        public string AdditionalInfo => AlertContext.Scenario?.AlertTemplate?.Url;
        public bool HasUrl => !string.IsNullOrEmpty(AdditionalInfo);

        /// <summary>
        /// The `new` modifier hides the base ResponseList. When no template is loaded, each read
        /// returns a fresh empty list, so HasResponses is false and anything added to that list is
        /// not kept.
        /// </summary>
        public new List<ResponseOption> ResponseList => AlertContext.Scenario?.AlertTemplate?.Responses ?? new List<ResponseOption>();
        public bool HasResponses => ResponseList.Count > 0;

        public Task FetchScenario() => GetTemplateDetailAsync();

        public async Task PublishAlert(string title, string message)
        {
            AlertContext.Scenario.AlertTemplate.Title = title;
            AlertContext.Scenario.AlertTemplate.Body = message;
            await PublishAlertAsync();
        }
    }
}
