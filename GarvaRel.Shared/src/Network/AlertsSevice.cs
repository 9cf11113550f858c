/*
 * Reports a recipient's handling of an alert to the server as POST requests: the chosen response
 * option, the received and acknowledged delivery events, and a success or failure delivery status.
 * Each public method builds one of the internal body types from the Alert and posts it through the
 * shared AuthorizedPssServer. The Alert's RemoteId is sent as the delivery task id, and its
 * OrganizationId is passed along with each call. Any response that is not OK is turned into a
 * RemoteReturnedNotOkException. NotifyReceivedAsync and NotifyAcknowledgedAsync both go through
 * TrackAsync and differ only in the event code they send.
 */
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Network
{
    public class AlertsService
    {
        /// <summary>
        /// Delivery event codes that TrackAsync sends as the DeliveryEvent string, so a received
        /// notice sends "3" and an acknowledgement sends "4".
        /// </summary>
        private static readonly int ReceiveDeliveryEventCode = 3;
        private static readonly int AckDeliveryEventCode = 4;

        /// <summary>
        /// UpdateDeliveryStatusAsync casts these values to int for TaskResult.Type, so Success
        /// posts 0 and Failure posts 1; renumbering them changes what the server receives.
        /// </summary>
        public enum DeliveryStatus
        {
            Success = 0,
            Failure = 1
        }

        private readonly AuthorizedPssServer server;

        public AlertsService(AuthorizedPssServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// A null location sends a body whose Location is null. alert.Recipient is read without a
        /// check, so it must not be null. Description is always sent as an empty string.
        /// </summary>
        public async Task RespondAsync(Alert alert, ResponseOption responseOption, LocationPod location, CancellationToken token = default(CancellationToken))
        {
            var postData = new RespondToAlertBody
            {
                OptionId = responseOption.RemoteId,
                DeliveryTaskId = alert.RemoteId,
                AlertMessageId = alert.MessageId,
                Location = location == null
                    ? null
                    : new RemoteLocation
                    {
                        Altitude = location.Altitude,
                        Longitude = location.Longitude,
                        Latitude = location.Latitude,
                        TimeStamp = location.TimeStamp.ToUniversalTime().ToUnixTime()
                    },
                ExternalDeviceId = alert.ExternalDeviceId,
                RecipientId = alert.Recipient.Id,
                Description = ""
            };
            Logger.Info(string.Format("Sending Alert Response . Option {0} , Delievery TaskId - {1}", postData.OptionId, postData.DeliveryTaskId));
            // Only the response status is checked; the bool result is never read.
            var response = await server.PostAsync<bool>("api/alerts/response", alert.OrganizationId, null, postData, token);
            if (!response.IsOkResponse())
            {
                Logger.Warn(string.Format("Alert Response Failed to send. status {0}", response.StatusCodeString));
                // The exception reaches the caller, so the success log below is written only after
                // an OK response.
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
            Logger.Info(string.Format("Success in sending response {0}", responseOption));
        }

        public async Task NotifyAcknowledgedAsync(Alert alert, LocationPod location, CancellationToken token = default(CancellationToken))
        {
            await TrackAsync(alert, location, AckDeliveryEventCode, token);
        }

        public async Task NotifyReceivedAsync(Alert alert, LocationPod location, CancellationToken token = default(CancellationToken))
        {
            await TrackAsync(alert, location, ReceiveDeliveryEventCode, token);
        }

        /// <summary>
        /// The event code is sent as its decimal string. Location is handled as in RespondAsync:
        /// the timestamp is converted to UTC before ToUnixTime, so the value does not depend on the
        /// device's time zone.
        /// </summary>
        private async Task TrackAsync(Alert alert, LocationPod location, int status, CancellationToken token = default(CancellationToken))
        {
            var postData = new TrackAlertBody
            {
                DeliveryEvent = status.ToString(),
                DeliveryTaskId = alert.RemoteId,
                Location = location == null
                    ? null
                    : new RemoteLocation
                    {
                        Altitude = location.Altitude,
                        Longitude = location.Longitude,
                        Latitude = location.Latitude,
                        TimeStamp = location.TimeStamp.ToUniversalTime().ToUnixTime()
                    },
                RecipientId = alert.Recipient.Id
            };
            var response = await server.PostAsync<bool>("api/alerts/tracking", alert.OrganizationId, null, postData, token);
            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
        }

        /// <summary>
        /// Sends only the delivery task id and the numeric status, with no location or recipient.
        /// </summary>
        public async Task UpdateDeliveryStatusAsync(Alert alert, DeliveryStatus status, CancellationToken token = default(CancellationToken))
        {
            var postData = new DeliveryStatusBody
            {
                DeliveryTaskId = alert.RemoteId,
                TaskResult = new TaskResult
                {
                    Type = (int)status
                }
            };
            var response = await server.PostAsync<bool>("api/alerts/deliverystatus", alert.OrganizationId, null, postData, token);
            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
        }
    }

    /// <summary>
    /// Request payloads for the three endpoints above. With default JSON serialization, the
    /// property names become the field names, so renaming a property changes what is posted.
    /// </summary>
    internal class TrackAlertBody
    {
        public string DeliveryEvent { get; set; }
        public string DeliveryTaskId { get; set; }
        public string RecipientId { get; set; }
        public RemoteLocation Location { get; set; }
    }

    internal class RespondToAlertBody
    {
        public int OptionId { get; set; }
        public string DeliveryTaskId { get; set; }
        public string AlertMessageId { get; set; }
        public string ExternalDeviceId { get; set; }
        public string RecipientId { get; set; }
        public RemoteLocation Location { get; set; }
        public string Description { get; set; }
    }

    internal class TaskResult
    {
        public int Type { get; set; }
    }

    internal class DeliveryStatusBody
    {
        public string DeliveryTaskId { get; set; }
        public TaskResult TaskResult { get; set; }
    }
}
