/*
 * Sends the user's acknowledgement or chosen response for one alert to the server, then records
 * the change locally. The constructor builds an AlertsService for the alert's organization and
 * takes the shared Events store. Both public reply methods go through SendResponseAsync. It sets
 * IsSendingResponse, fetches an optional location on a background task, runs the send action, and
 * completes a TaskCompletionSource that the caller's token can cancel.
 */
using GarvaRel.Shared.ErrorManagement;
using static GarvaRel.Shared.ErrorManagement.ErrorHandler;
using GarvaRel.Shared.Location;
using Plugin.Geolocator.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Model
{
    public class AlertUpdater
    {
        private readonly Alert alert;
        private readonly AlertsService alertsService;
        private readonly Events events;

        public AlertUpdater(OrganizationConnection connection, Alert alert, Organization alertOrganization)
        {
            this.alert = alert;
            // Server calls are authorized with the alert organization's URL, user and Id.
            var pssServer = new AuthorizedPssServer(alertOrganization.RemotePssUrl, alertOrganization.User, alertOrganization.Id);
            this.alertsService = new AlertsService(pssServer);
            this.events = OrganizationConnection.Instance.Events;
        }

        public async Task MarkAsReadAsync()
        {
            // An alert that is already read skips the Events call entirely.
            if (alert.IsRead)
            {
                return;
            }

            await events.MarkAlertAsReadAsync(alert);
        }

        private Task SendResponseAsync(Func<LocationPod, Task> sendAction, SingleLocationRequest locationRequest, CancellationToken token)
        {
            // Cancelling the token only completes the returned task as canceled. The background
            // work below keeps running and may still send the reply and change the alert.
            TaskCompletionSource<int> tcs = new TaskCompletionSource<int>();
            token.Register(() => tcs.TrySetCanceled());    // no "out-of-the-box" support to cancel tasks hence we hook up the cancellation handling manually

            // Set before the background task starts and cleared in its finally block. It therefore
            // tracks the background work, not the returned task, which may already be canceled.
            alert.IsSendingResponse = true;

            Task.Run(async () =>
            {
                try
                {
                    var location = await GetLocationPodAsync(locationRequest);

                    await sendAction(location);
                    tcs.TrySetResult(1);
                }
                catch (OperationCanceledException)
                {
                    tcs.TrySetCanceled();
                }
                catch (Exception e)
                {
                    // TrySetException fails when the task was already canceled through the token.
                    // The error would then be lost, so it is logged instead.
                    if (!tcs.TrySetException(e))
                    {
                        ErrorHandler.LoggingErrorHandler.Handle(e);
                    }
                }
                finally
                {
                    alert.IsSendingResponse = false;
                }
            });

            return tcs.Task;
        }

        public async Task AcknowledgeAsync(SingleLocationRequest locationRequest, CancellationToken token = default(CancellationToken))
        {
            await SendResponseAsync(InnerAcknowledgeAsync, locationRequest, token);
        }

        private async Task<LocationPod> GetLocationPodAsync(SingleLocationRequest locationRequest)
        {
            // With no request or no position, the reply is sent with a null location instead of
            // failing.
            if (locationRequest == null)
            {
                return null;
            }

            var position = await locationRequest.GetPositionAsync();
            return position == null ? null : new LocationPod(position);
        }

        private async Task InnerAcknowledgeAsync(LocationPod location)
        {
            if (alert.HasReplied)
            {
                // Another response arrived while waiting for location.
                return;
            }

            // The server call comes first and local state after. If the call throws, Status and
            // Replied stay unchanged and the exception surfaces through the returned task.
            await alertsService.NotifyAcknowledgedAsync(alert, location);
            alert.Status = AlertStatus.Acknowledged;
            alert.Replied = DateTime.UtcNow;

            await events.AddEvent(alert);
        }

        public async Task RespondAsync(ResponseOption response, SingleLocationRequest locationRequest, CancellationToken token = default(CancellationToken))
        {
            await SendResponseAsync(async location => await InnerRespondAsync(response, location), locationRequest, token);
        }

        private async Task InnerRespondAsync(ResponseOption response, LocationPod location, CancellationToken token = default(CancellationToken))
        {
            // Unlike acknowledgement there is no HasReplied check, so a response is sent even
            // after one is recorded. RepliedResponseRemoteId is the value SelectedResponseString
            // later looks up.
            await alertsService.RespondAsync(alert, response, location, token);
            alert.Status = AlertStatus.Response;
            alert.RepliedResponseRemoteId = response.RemoteId;
            alert.Replied = DateTime.UtcNow;

            await events.AddEvent(alert);
        }
    }
}
