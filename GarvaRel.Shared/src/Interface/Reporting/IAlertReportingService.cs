/*
 * IWS alert reporting contract. Every call names an organization id, takes the same executeOnError
 * callback and a CancellationToken defaulting to one that never cancels, and returns a
 * RemoteIWSAPIResponse. PutEndAlert's payload is an IWSAPIErrorModel.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.Common;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Reporting;
using GarvaRel.Shared.Network.IWSAPI;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Interface.Reporting
{
    public interface IAlertReportingService
    {
        Task<RemoteIWSAPIResponse<IWSAPIErrorModel>> PutEndAlert(int orgId, string alertId,
            string alertDuration, Func<Error, Task<bool>> executeOnError,
            CancellationToken token = new CancellationToken());
        Task<RemoteIWSAPIResponse<DeliverySummary>> GetAlertReportSummaryAsync(int orgId, string alertId,
            Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
        /// <summary>
        /// User-level detail is keyed by alertUID, a response id and a userProperties string, all
        /// passed as strings.
        /// </summary>
        Task<RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>> GetAlertReportSummaryUsersDetailsAsync(int orgId, string alertUID, string responseId, string userProperties,
            Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());

        Task<RemoteIWSAPIResponse<List<Devices>>> GetOrgDevicesDetailAsync(int orgId, Func<Error, Task<bool>> executeOnError, CancellationToken token = new CancellationToken());
    }
}
