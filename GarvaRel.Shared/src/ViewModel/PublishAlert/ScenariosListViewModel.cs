using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    /// <summary>
    /// The alert templates the operator can publish from. Without a publishing service (no API and
    /// no operator session) the operator is sent to sign in first.
    /// </summary>
    public class ScenariosListViewModel : ViewModel
    {
        private readonly Action onDataListReady;
        private readonly Action<Error> onError;
        private readonly Action<bool> openLogInScreen;
        private List<ScenarioSummary> scenarios = new List<ScenarioSummary>();

        public ScenariosListViewModel(Action onDataListReady, Action<Error> onError, Action<bool> openLogInScreen)
        {
            this.onDataListReady = onDataListReady;
            this.onError = onError;
            this.openLogInScreen = openLogInScreen;
        }

        public string ScreenTitle => strings.scenarios;

        public string NoScenariosAvailableText => strings.no_scenarios_available;

        public int ScenariosCount => scenarios.Count;

        /// <summary>
        /// Templates open on the full publish screen, with targeting, where the server can count
        /// the targeted users; otherwise on the simple one.
        /// </summary>
        public bool IsEditTargetingEnabled => PlatformFeaturesExtensions.IsAPISupportedForTargetUsers();

        public ScenarioSummary GetScenario(int position) => scenarios[position];

        public async Task LoadList()
        {
            using (await CreateBusyIndicator(strings.getting_scenarios))
            {
                var service = await OrganizationConnection.Instance.GetPublishService();
                if (service == null)
                {
                    openLogInScreen?.Invoke(false);
                    return;
                }
                var response = await service.GetMobileTemplatesAsync(error => Task.FromResult(true));
                if (!response.IsResponseSuccess())
                {
                    onError?.Invoke(response.ErrorStatusCode);
                    return;
                }
                scenarios = response.Result ?? new List<ScenarioSummary>();
                onDataListReady?.Invoke();
            }
        }
    }
}
