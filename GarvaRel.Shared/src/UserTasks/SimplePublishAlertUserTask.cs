/*
 * Publishes a scenario's alert template through the organization's publishing service and marks
 * the PublishEvent Completed or Failed. The scenario id, the template and the template's responses
 * are passed separately. Unlike PublishAlertUserTask, only the alert id is copied on success,
 * nothing is logged on failure and the response is not kept. The update callback runs last in both
 * cases.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface.Publishing;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using static Res.strings;

namespace GarvaRel.Shared.UserTasks
{
    public class SimplePublishAlertUserTask : IUserTask
    {
        private readonly PublishEvent userEvent;
        private readonly Scenario scenario;
        private IPublishingService publishService;
        private readonly OrganizationConnection orgConn;
        private readonly Func<Error, Task<bool>> executeOnError;

        public SimplePublishAlertUserTask(OrganizationConnection orgConn, Scenario scenario, Func<Error, Task<bool>> executeOnError)
        {
            this.scenario = scenario;
            this.orgConn = orgConn;
            this.executeOnError = executeOnError;
            // Built in the constructor so Event can be read before ExecuteAsync runs.
            userEvent = new PublishEvent(Settings.Instance.PrimaryOrganizationId, scenario.AlertTemplate);
        }

        public async Task ExecuteAsync(Func<Task> updateEvent, System.Threading.CancellationToken token = default)
        {
            publishService = await orgConn.GetPublishService();
            // A missing service is a setup error: the exception is thrown before any publish call
            // and before updateEvent, so the event's status is left unchanged.
            if (publishService == null)
            {
                throw new InvalidOperationException(
                    "Publish service not initialized. Use OrganizationConnection.InitPublishServiceAsync to initialize it");
            }

            RemoteIWSAPIResponse<AlertData> response = await publishService.PublishAsync(
                    scenario.Id, scenario.AlertTemplate, scenario.AlertTemplate.Responses, executeOnError, token);

            if (response.IsResponseSuccess())
            {
                userEvent.AlertId = response.Result.Id;
                userEvent.Status = UserEventStatus.Completed;
            }
            else
            {
                userEvent.Status = UserEventStatus.Failed;
            }

            await updateEvent(); //if publishing is cancelled, status will be updated after publishing update
        }

        public string Name => "Publish Alert";
        public EventWithStatus Event => userEvent;
    }
}
