/*
 * Fetches delivery reports through the IWS server's SDK interface. It sends the same request and
 * answer-mapping pipeline as the publishing service via SdkService.SendAsync. Delivery summaries
 * and organization devices are fetched and mapped to the reporting model; ending an alert and
 * listing responded users have no SDK request and return PublishingUnknownError without contacting
 * the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface.Reporting;
using GarvaRel.Shared.Model.Common;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Reporting;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.IWSAPI;

namespace GarvaRel.Shared.ControlFailover
{
    /// <summary>
    /// Delivery reports of published alerts through the IWS server's SDK interface.
    /// </summary>
    public class SDKAlertReportingService : SdkService, IAlertReportingService
    {
        public SDKAlertReportingService()
        {
        }

        public SDKAlertReportingService(IwsServer server, string sessionOrAccessToken, bool isAccessToken)
            : base(server, sessionOrAccessToken, isAccessToken)
        {
        }

        public Task<RemoteIWSAPIResponse<DeliverySummary>> GetAlertReportSummaryAsync(int orgId, string alertId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return SendAsync<DeliverySummaryRequestPayload, DeliverySummaryResponsePayload, DeliverySummary>(
                () => new DeliverySummaryRequestPayload(alertId), MapSummary, executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<List<Devices>>> GetOrgDevicesDetailAsync(int orgId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Uses the same device request as the publishing service's GetDevices. Here the group
            // name and common name of each device are folded into a nested DeviceGroup.
            return SendAsync<TargetDevicesRequestPayload, TargetDevicesResponsePayload, List<Devices>>(
                () => new TargetDevicesRequestPayload(),
                r => (r.Devices ?? new List<TargetDevice>()).Select(d => new Devices
                {
                    Name = d.DeviceName,
                    CommonName = d.DeviceCommonName,
                    deviceGroup = new DeviceGroup { Name = d.DeviceGroupName, CommonName = d.DeviceGroupCommonName },
                }).ToList(),
                executeOnError, token);
        }

        public Task<RemoteIWSAPIResponse<IWSAPIErrorModel>> PutEndAlert(int orgId, string alertId, string alertDuration, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            // Completes immediately with an error code; the alert is not ended on the server.
            return NotSupported<IWSAPIErrorModel>("Ending an alert");
        }

        public Task<RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>> GetAlertReportSummaryUsersDetailsAsync(int orgId, string alertUID, string responseId, string userProperties, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            return NotSupported<AlertReportSummaryUsersDetails>("Responded users");
        }

        /// <summary>
        /// The tracking of the alert asked for; response counts are matched to the options by index.
        /// </summary>
        private static DeliverySummary MapSummary(DeliverySummaryResponsePayload response)
        {
            // Only the first alert of the answer is read. With no alerts, the counts come from a
            // fresh RemoteTrackingSummary and the options list is empty.
            var alert = response.Alerts?.FirstOrDefault();
            var tracking = alert?.TrackingSummary ?? new RemoteTrackingSummary();
            var options = alert?.ResponseOptions ?? new List<ResponseOption>();
            return new DeliverySummary
            {
                Targeted = tracking.Targeted,
                Sent = tracking.Sent,
                Acknowledged = tracking.Acknowledged,
                NoResponse = tracking.NoResponse,
                ResponseCounts = (tracking.ResponseCounts ?? new List<RemoteResponseTracking>()).Select(c => new ResponseCount
                {
                    Id = c.Index.ToString(),
                    Text = c.Index >= 1 && c.Index <= options.Count ? options[c.Index - 1].ResponseText : null,
                    Count = c.Count,
                }).ToList(),
            };
        }
    }
}
