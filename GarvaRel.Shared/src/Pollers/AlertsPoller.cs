/*
 * Polls one organization for the current user's alerts, fetching only the delivery tasks that come
 * after a checkpoint. InitAsync sets the starting checkpoint from the highest checkpoint among
 * stored alerts and asks the base Poller for an immediate refresh. HandleResponseAsync splits each
 * batch in two. LOCATION_TRACKING items are schedules: they are saved through
 * LocationTrackingViewModel and, for the primary organization, processed. All other items are
 * mapped to Alert and handed to Events. The server's checkpoint is returned to the base class
 * after every response.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Pollers
{
    public class AlertsPoller : Poller<GetAlertsResult>
    {
        private readonly ErrorHandler errorHandler = ErrorHandler.LoggingErrorHandler;
        private readonly Events events;
        /// <summary>
        /// Set when at least one schedule in the current batch was saved. It is cleared at the
        /// start of each non-empty batch and again once used.
        /// </summary>
        private bool isLocationAccessAlertReceived = false;

        public AlertsPoller(Organization organization, Events events) : base(organization.GetAlertsInterval, organization.Id)
        {
            this.events = events;
        }

        protected override async Task<InitResult> InitAsync(int orgId)
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            // COALESCE turns an empty alert table for this organization into 0, so the first
            // request asks for tasks from checkpoint 0.
            var checkpoint = await dao.ExecuteScalarAsync<long>("SELECT COALESCE(max(checkpoint), 0) from alert where organizationid=?", orgId);
            SetCheckpoint(orgId, checkpoint);
            Logger.Info($"AlertsPoller started for organizationId: {orgId}");

            return InitResult.RefreshNow;
        }

        protected override async Task<RemoteResponse<GetAlertsResult>> GetAsync(AuthorizedPssServer server, long checkpoint, int orgId, CancellationToken token)
        {
            var response = await server.GetAsync<GetAlertsResult>(
                                        "/api/alerts/witharchived/{recipientId}/000/{checkpoint}", orgId,
                                         new Dictionary<string, object> { { "recipientId", server.User.UserId }, { "checkpoint", checkpoint } }, token);
            return response;
        }

        protected override async Task<long> HandleResponseAsync(int orgId, RemoteResponse<GetAlertsResult> response, CancellationToken token)
        {
            long newCheckpoint = response.Result.Checkpoint;
            // An empty batch still moves the checkpoint forward, but it skips schedule handling
            // and never calls Events.
            if (response.Result.DeliveryTasks.Count == 0)
                return newCheckpoint;
            List<Alert> alerts = new List<Alert>();
            isLocationAccessAlertReceived = false;
            foreach (var item in response.Result.DeliveryTasks)
            {
                // Schedule items are not turned into alerts; the continue keeps them out of the
                // list passed to Events. A schedule only counts as received when the save returns
                // true.
                if (!string.IsNullOrEmpty(item.AlertMessageInfo.AlertType) && item.AlertMessageInfo.AlertType.Equals("LOCATION_TRACKING"))
                {
                    Logger.Info("*****LocationTracking: Schedule received with Alert Id:" + item.AlertMessageInfo.AlertId);
                    var org = OrganizationConnection.Configurations[orgId];
                    var res = await LocationTrackingViewModel.Instance.SaveOrUpdateLocationTrackingInDbAsync(item, org);
                    if (res)
                    {
                        Logger.Verbose("*****LocationTracking: Schedule has been save/updated in DB.");
                        isLocationAccessAlertReceived = true;
                    }
                    continue;
                }

                var alert = item.Map(orgId);
                if (alert.Type == EventType.Alert)
                {
                    Logger.Info("Alert received with Delivery Task ID: " + alert.RemoteId+ " And Alert Id:" + item.AlertMessageInfo.AlertId);
                }
                else if(alert.Type == EventType.PersonnelAccountabilityEvent)
                {
                    Logger.Info("PA event received with  Delivery Task ID: " + alert.RemoteId + " And Alert Id:" + item.AlertMessageInfo.AlertId);
                }
                alerts.Add(alert);
            }

            // Schedule processing runs at most once per batch, however many schedules were saved.
            if (isLocationAccessAlertReceived)
            {
                Logger.Info("*****LocationTracking: Start processing SLA Alert");
                isLocationAccessAlertReceived = false;

                //Start Schedule related processing only for primary organization.
                if (orgId == Settings.Instance.PrimaryOrganizationId)
                {
                    await LocationTrackingViewModel.Instance.ProcessLocationTrackingAlertAsync();
                }
            }
            else
            {
                Logger.Verbose("*****LocationTracking: There is no schedule to process");
            }

            // Called for every non-empty batch, even when every item was a schedule and the list
            // is empty.
            await events.AddAlerts(alerts);

            return newCheckpoint;
        }

        protected override void HandleError(Exception e)
        {
            errorHandler.Handle(e, Error.UnknownGeneric);
        }
    }
}
