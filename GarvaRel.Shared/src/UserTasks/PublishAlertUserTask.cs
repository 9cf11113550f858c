/*
 * Publishes a scenario's alert through the organization's publishing service and records the
 * outcome on a PublishEvent that the task runner reads through Event. ExecuteAsync must get the
 * service first. On success it copies the returned alert id and Auid onto the event. On failure it
 * logs the error status code. In both cases the caller's updateEvent callback runs last, so the
 * stored event shows the final status. The raw response is also kept in the public
 * publishingResponse field for callers that need more than the status.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface.Publishing;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using static Res.strings;

namespace GarvaRel.Shared.UserTasks
{
    public class PublishAlertUserTask : IUserTask
    {
        private readonly PublishEvent userEvent;
        private readonly Scenario scenario;
        private IPublishingService publishService;
        private readonly OrganizationConnection orgConnection;
        private readonly Func<Error, Task<bool>> executeOnError;
        /// <summary>
        /// Set only once ExecuteAsync gets a response; it stays null before that and when the
        /// service lookup throws.
        /// </summary>
        public RemoteIWSAPIResponse<AlertData> publishingResponse;

        public PublishAlertUserTask(OrganizationConnection orgConn, Scenario scenario,
            Func<Error, Task<bool>> executeOnError)
        {
            this.scenario = scenario;
            orgConnection = orgConn;
            this.executeOnError = executeOnError;
            // Built in the constructor so Event can be read before ExecuteAsync runs; its status
            // is set only after publishing.
            userEvent = new PublishEvent(Settings.Instance.PrimaryOrganizationId, scenario.AlertTemplate);
        }

        public async Task ExecuteAsync(Func<Task> updateEvent, System.Threading.CancellationToken token = default)
        {
            publishService = await orgConnection.GetPublishService();

            if (publishService == null)
            {
                throw new InvalidOperationException(
                    "Publish service not initialized. Use OrganizationConnection.InitPublishServiceAsync to initialize it");
            }

            publishingResponse = await publishService.PublishAsync(scenario, executeOnError, token);

            if (publishingResponse.IsResponseSuccess())
            {
                userEvent.AlertId = publishingResponse.Result.Id;
                userEvent.Auid = publishingResponse.Result.Auid;
                userEvent.Status = UserEventStatus.Completed;
            }
            else
            {
                Logger.Info("Publish Alert User Task:" + publishingResponse.ErrorStatusCode.ToString());
                userEvent.Status = UserEventStatus.Failed;
            }

            await updateEvent(); //if publishing is cancelled, status will be updated after publishing update
        }

        public string Name => "Publish Alert";
        public EventWithStatus Event => userEvent;
    }
}
