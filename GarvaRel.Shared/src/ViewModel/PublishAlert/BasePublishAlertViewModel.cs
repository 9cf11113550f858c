/*
 * Drives the screen that publishes an alert from a scenario. It loads the scenario through a
 * PublishAlertContext, builds the distribution-list targeting row, fetches the targeted user
 * count, validates title and body, and publishes. Each remote call runs inside a busy indicator
 * and receives ExecuteOnError as its error callback; the result is checked only after the
 * indicator is disposed. Failed loads and both outcomes of a publish navigate home through
 * OpenHome, with cancellations not shown. Edited response options wait in the static
 * TempResponseList until UpdateResponseList copies them into the scenario's alert template.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Publish;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ResponseOption = GarvaRel.Shared.Network.DataTransfer.Iws.ResponseOption;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    public class BasePublishAlertViewModel : ViewModel
    {
        /// <summary>
        /// Static, so one pending response list is shared by every instance of this view model; any
        /// publish attempt that reaches the server resets it to null.
        /// </summary>
        private static List<ResponseOption> tempResponseList;
        public System.Action OpenHome;
        public string ActionBarRightButtonText => Res.strings.publish;
        private System.Action OnScenarioLoadFinished;
        public PublishAlertContext AlertContext { get; private set; }
        public int TitleMaxLength => 100;
        public int MessageMaxLength => 4000;

        public List<ResponseOption> TempResponseList
        {
            get { return tempResponseList; }
            set
            {
                tempResponseList = new List<ResponseOption>();
                tempResponseList = value;
            }
        }

        /// <summary>
        /// Reads straight through to the live template responses, so AlertContext, its Scenario and
        /// the AlertTemplate must all be set.
        /// </summary>
        protected List<ResponseOption> ResponseList
        {
            get { return AlertContext.Scenario.AlertTemplate.Responses; }
            set { }
        }

        public List<TargetingRowViewModel> CellsList = new List<TargetingRowViewModel>();

        /// <summary>
        /// Builds its own context from the shared organization connection and the scenario id; the
        /// scenario itself is loaded later by GetTemplateDetailAsync.
        /// </summary>
        public BasePublishAlertViewModel(string scenarioId, Action onScenarioLoadFinished, System.Action openHome)
        {
            AlertContext = new PublishAlertContext(OrganizationConnection.Instance, scenarioId);
            OpenHome = openHome;
            OnScenarioLoadFinished = onScenarioLoadFinished;
        }

        public BasePublishAlertViewModel(string scenarioId, Action onScenarioLoadFinished, System.Action openHome,Action stopLoadingSpinner, PublishAlertContext alertContext)
        {
            AlertContext = alertContext;
            OpenHome = openHome;
            OnScenarioLoadFinished = onScenarioLoadFinished;
        }
        /// <summary>
        /// No load callback is kept here, so OnScenarioLoadFinished stays null and
        /// GetTemplateDetailAsync skips it.
        /// </summary>
        public BasePublishAlertViewModel(PublishAlertContext alertContext, System.Action openHome)
        {
            AlertContext = alertContext;
            OpenHome = openHome;
        }

        /// <summary>
        /// Clears CellsList before fetching, so switching to another context leaves one
        /// distribution-list row instead of adding to the old ones.
        /// </summary>
        public void InitScenario(PublishAlertContext publishAlertContext)
        {
            AlertContext = publishAlertContext;
            CellsList.Clear();
            FetchDistributionLists(AlertContext);
        }

        // Adds the distribution lists targeting row of the scenario
        public void FetchDistributionLists(PublishAlertContext AlertContext)
        {
            if (AlertContext?.Scenario != null)
            {
                _ = AlertContext.Scenario.Targets;
                CellsList.Add(new DetailedTargetingRowViewModel(TargetMethod.DistributionLists, AlertContext.Scenario.DistributionLists));
            }
        }

        public void UpdateDistributionLists()
        {
            // Refreshes the first row whose method is DistributionLists with the scenario's
            // current lists; when no such row exists the call does nothing.
            var targetRowViewModel = CellsList.Find(a => a.Method == TargetMethod.DistributionLists);
            if (targetRowViewModel != null)
            {
                targetRowViewModel.UpdateRow(AlertContext.Scenario.DistributionLists);
            }
        }


        /// <summary>
        /// Checks in order and stops at the first failure, so only one error is reported: the
        /// trimmed title must be 3 to 100 characters and the body at most 4000. For example "  ab
        /// " trims to "ab", length 2, and reports PublishingShortTitle; the body is measured
        /// untrimmed.
        /// </summary>
        public bool IsValidateAlertContent(string title, string msg)
        {
            title = title.Trim();
            if (string.IsNullOrEmpty(title) || title.Length < 3)
            {
                ErrorHandler.Handle(Error.PublishingShortTitle);
                return false;
            }

            if (title.Length > TitleMaxLength)
            {
                ErrorHandler.Handle(Error.InfraShortTextMaximumLength);
                return false;
            }

            if (msg.Length > MessageMaxLength)
            {
                ErrorHandler.Handle(Error.InfraLongTextMaximumLength);
                return false;
            }

            return true;
        }

        private async Task<bool> HandleCertAuthErrorAsync()
        {
            return await CheckFallbackAuthenticationPrefAsync(Settings.Instance.PrimaryOrganizationId);
        }

        /// <summary>
        /// A certificate authentication failure is answered by the fallback authentication check
        /// for the primary organization, and that check's result is returned; any other error is
        /// shown and true is returned.
        /// </summary>
        public async Task<bool> ExecuteOnError(Error error)
        {
            if (error == Error.CertificateAuthenticationFails)
            {
                return await HandleCertAuthErrorAsync();
            }

            await ErrorHandler.HandleAsync(error);
            return true;
        }

        public async Task GetTemplateDetailAsync()
        {
            RemoteIWSAPIResponse<Scenario> resultSet;
            using (await CreateBusyIndicator(Res.strings.getting_scenario_details))
            {
                resultSet = await AlertContext.GetTemplateDetailAsync(ExecuteOnError);
            }
            // On success the distribution-list row is added and the caller's load callback runs;
            // on failure the error is shown unless the request was cancelled, and the screen goes
            // home either way.
            if (resultSet.IsResponseSuccess())
            {
                FetchDistributionLists(AlertContext);
                OnScenarioLoadFinished?.Invoke();
            }
            else
            {
                if (resultSet.ErrorStatusCode != Error.IWSAPICancelled)
                {
                    await ErrorHandler.HandleAsync(resultSet.ErrorStatusCode);

                }
                OpenHome?.Invoke();
            }
        }

        public async Task GetTargetedUsersCountAsync()
        {
            RemoteIWSAPIResponse<RemoteAlertUserData> resultSet;
            using (await CreateBusyIndicator(Res.strings.loading_users))
            {
                resultSet = await AlertContext.GetTargetedUsersCountAsync(ExecuteOnError);
            }

            // The count is stored only when the call succeeded and returned data; unlike the
            // template load, a failure does not navigate away.
            if (resultSet.IsResponseSuccess() && resultSet.Result != null)
            {
                AlertContext.Scenario.TotalTargetedUsers = resultSet.Result;
            }
            else
            {
                if (resultSet.ErrorStatusCode != Error.IWSAPICancelled)
                {
                    await ErrorHandler.HandleAsync(resultSet.ErrorStatusCode);

                }              
            }
        }


        public async Task PublishAlertAsync()
        {
            // A validation failure returns before any busy indicator or network call.
            if (!IsValidateAlertContent(AlertContext.Scenario.AlertTemplate.Title, AlertContext.Scenario.AlertTemplate.Body))
            {
                return;
            }

            RemoteIWSAPIResponse<AlertData> resultSet;
            using (await CreateBusyIndicator(Res.strings.publishing_alert_scenario))
            {
                resultSet = await AlertContext.PublishAlertAsync(ExecuteOnError);
            }

            if (resultSet.IsResponseSuccess())
            {
                DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Alert_Published");
                TempResponseList = null;                               // Clears the active responses list
                OpenHome?.Invoke();
            }
            else
            {
                if (resultSet.ErrorStatusCode != Error.IWSAPICancelled)
                {
                    // A server-side IWSAPI error carries fuller ErrorInfo and is preferred over
                    // the bare status code.
                    if (resultSet.IWSAPIError != null)
                    {
                        await ErrorHandler.HandleAsync(resultSet.IWSAPIError.ErrorInfo);
                    }
                    else
                    {
                        await ErrorHandler.HandleAsync(resultSet.ErrorStatusCode);
                    }
                }
                TempResponseList = null;
                OpenHome?.Invoke();
            }
        }

        /// <summary>
        /// Replaces the template's responses with the pending ones and turns on ShouldSendResponse,
        /// but only when they differ; with no pending list nothing changes.
        /// </summary>
        public void UpdateResponseList()
        {
            if (IsResponseOptionsUpdated() && TempResponseList != null)
            {
                AlertContext.Scenario.AlertTemplate.ShouldSendResponse = true;
                AlertContext.Scenario.AlertTemplate.Responses.Clear();
                AlertContext.Scenario.AlertTemplate.Responses.AddRange(TempResponseList);
            }
        }

        // Determines if the response options list is modified and needs to be rebuilt.
        private bool IsResponseOptionsUpdated()
        {
            bool res = false;
            if (TempResponseList == null)
            {
                res = false;
            }
            else
            {
                // SequenceEqual compares element by element in order, so the same options in a
                // different order count as a change.
                res = !ResponseList.SequenceEqual(TempResponseList);
            }
            return res;
        }
    }
}
