/*
 * Fetches alert-report data from the IWS API for one organization and reshapes it for reporting
 * screens. Each public method looks up the organization's code by orgId and hands a private
 * worker, its string arguments, the error callback and the token to ProcessAPIRequest. The workers
 * call the shared apiserver and build or reshape RemoteIWSAPIResponse results. The device-list
 * worker caches its response in deviceResponse. The users-details parser reads that cache, so
 * users are filled in only after a successful GetOrgDevicesDetailAsync call on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface.Reporting;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Common;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Reporting;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Services.Reporting
{
    /// <summary>
    /// API AlertTopic reporting Service
    /// </summary>
    public class APIAlertReportingService : BaseAPIService, IAlertReportingService
    {
        #region private members

        /// <summary>
        /// API server
        /// </summary>
        private IWSApiServer apiserver;

        /// <summary>
        /// The device response
        /// </summary>
        private RemoteIWSAPIResponse<List<Devices>> deviceResponse;
        #endregion

        #region public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="APIAlertReportingService"/> class.
        /// </summary>
        /// <param name="organization">The organization.</param>
        public APIAlertReportingService(Organization organization)
        {
            // Built once from the organization given here; every worker calls through it and
            // passes the organization code with each request.
            apiserver = new IWSApiServer(organization);
        }

        /// <summary>
        /// Get Alert report summary
        /// </summary>
        /// <param name="orgId">The org identifier.</param>
        /// <param name="alertId">Alert uid</param>
        /// <param name="executeOnError">The OnLicense error delegate.</param>
        /// <param name="token">The cancellation token</param>
        /// <returns>
        /// Alert response typed as RemoteIWSAPIResponse
        /// </returns>
        public async Task<RemoteIWSAPIResponse<DeliverySummary>> GetAlertReportSummaryAsync(int orgId, string alertId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            var org = OrganizationConnection.Configurations[orgId];
            // The worker takes five string slots plus a token, so slots this call does not need
            // are filled with null.
            var alertTopicResult = await ProcessAPIRequest<DeliverySummary>(orgId, GetAlertSummaryAsync, executeOnError, org.Code, alertId, null, null, null, token);
            return alertTopicResult;
        }

        /// <summary>
        /// arg3 to arg5 are unused; they exist so the method matches the worker shape that
        /// ProcessAPIRequest is given.
        /// </summary>
        private async Task<RemoteIWSAPIResponse<DeliverySummary>> GetAlertSummaryAsync(string orgCode, string alertId = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var alert = await apiserver.GetAlerSummaryAsync(orgCode, alertId);
            if (alert != null && alert.IsResponseSuccess())
            {
                // Only the first recipient whose RecipientType is exactly "USER" is used. The
                // null-conditional chain yields null when Result or Recipient is null, and other
                // recipient types are ignored.
                var rec = alert.Result?.Recipient?.Where(x => x.RecipientType == "USER")?.ToList()?.FirstOrDefault();
                // With no USER recipient the caller still gets success, with an empty summary.
                // Acknowledged comes from Responded, so a recipient with Targeted 10, Sent 9 and
                // Responded 4 gives Acknowledged 4.
                DeliverySummary respond = rec == null ? new DeliverySummary() : new DeliverySummary()
                {
                    Targeted = rec.Targeted,
                    Sent = rec.Sent,
                    Acknowledged = rec.Responded,
                    NoResponse = rec.NoResponse,
                    ResponseCounts = rec?.Responses?.Select(rc => new ResponseCount { Id= rc.Id, Text = rc.Response, Count = rc.Count })?.ToList()
                };
                // The success code is set here rather than copied from the server response,
                // because the result object is built anew.
                return new RemoteIWSAPIResponse<DeliverySummary>()
                {
                    Result = respond,
                    ErrorStatusCode = Error.IWSAPIResponseSuccess
                };
            }
            else if (alert != null)
            {
                // A failed server response keeps only its error code; any partial result is
                // dropped.
                return new RemoteIWSAPIResponse<DeliverySummary>() { ErrorStatusCode = alert.ErrorStatusCode };
            }

            // A null server response is reported as UnknownGeneric.
            return new RemoteIWSAPIResponse<DeliverySummary>() { ErrorStatusCode = Error.UnknownGeneric };
        }

        /// <summary>
        /// Gets the alert summary users details.
        /// </summary>
        /// <param name="orgId">The org identifier.</param>
        /// <param name="alertUID">The alert UID.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="userProperties">The user properties.</param>
        /// <param name="executeOnError">The execute on error.</param>
        /// <param name="token">The cancellation token</param>
        /// <returns>
        /// Alert response typed as RemoteIWSAPIResponse
        /// </returns>
        public async Task<RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>> GetAlertReportSummaryUsersDetailsAsync(int orgId, string alertUID, string responseId, string userProperties, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            var org = OrganizationConnection.Configurations[orgId];
            // responseId and userProperties travel in the third and fourth worker slots.
            var alertTopicResult = await ProcessAPIRequest<AlertReportSummaryUsersDetails>(orgId, GetAlertSummaryUsersDetailsAsync, executeOnError, org.Code, alertUID, responseId, userProperties, null, token);

            return alertTopicResult;
        }

        private async Task<RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>> GetAlertSummaryUsersDetailsAsync(string orgCode, string alertUID, string responseId, string userProperties, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var alerts = await apiserver.GetAlertSummaryUsersDetailsAsync(orgCode, alertUID, responseId, userProperties);
            // The parse step needs the device list cached by an earlier GetOrgDevicesDetailAsync
            // call to map user properties to devices.
            return await ParseAlertSummaryUsersDetailsResponse(alerts);
        }

        /// <summary>
        /// Gets the organization devices detail asynchronous.
        /// </summary>
        /// <param name="orgId">The org identifier.</param>
        /// <param name="executeOnError">The execute on error.</param>
        /// <param name="token">The cancellation token</param>
        /// <returns>
        /// Alert response typed as RemoteIWSAPIResponse
        /// </returns>
        public async Task<RemoteIWSAPIResponse<List<Devices>>> GetOrgDevicesDetailAsync(int orgId, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            var org = OrganizationConnection.Configurations[orgId];
            // Besides returning the list, this call refreshes the cached deviceResponse that
            // GetAlertReportSummaryUsersDetailsAsync later relies on.
            var alertTopicResult = await ProcessAPIRequest<List<Devices>>(orgId, GetAPIOrgDevicesDetailAsync, executeOnError, org.Code, null, null, null, null, token);

            return alertTopicResult;
        }

        private async Task<RemoteIWSAPIResponse<List<Devices>>> GetAPIOrgDevicesDetailAsync(string orgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The shared field is overwritten on every call, even when the request fails. A failed
            // fetch therefore stops later user-details parsing from adding users.
            deviceResponse = await apiserver.GetAPIOrgDevicesDetailAsync(orgCode);
            if (deviceResponse.IsResponseSuccess())
            {
                // Keeps devices whose Status is exactly "Enabled" and whose group name is Email or
                // Phone in any letter case. Email devices come first, then Phone. For example,
                // [Phone A, Email B, disabled Email C] becomes [B, A], and devices in other groups
                // are dropped.
                var devices = deviceResponse.Result.Where(p => p.Status.Equals("Enabled") && p.deviceGroup.CommonName.ToUpper().Equals("Email".ToUpper())).ToList();
                devices.AddRange(deviceResponse.Result.Where(p => p.Status.Equals("Enabled") && p.deviceGroup.CommonName.ToUpper().Equals("Phone".ToUpper())).ToList());
                // Result is replaced in place, so the returned response and the cached field hold
                // the same filtered list.
                deviceResponse.Result = devices;
            }
            // On failure the server response is returned unchanged, with its error code and
            // unfiltered result.
            return deviceResponse;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Parses the alert summary users details response.
        /// </summary>
        /// <param name="pkgdResponse">The PKGD response.</param>
        /// <returns>
        /// Alert response typed as RemoteIWSAPIResponse
        /// </returns>
        private async Task<RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>> ParseAlertSummaryUsersDetailsResponse(RemoteIWSAPIResponse<AlertReportSummaryUsersDetails> pkgdResponse)
        {
            // The parsing runs on the thread pool and mutates pkgdResponse in place rather than
            // building a new object.
            await Task.Run(() =>
            {
                if (pkgdResponse != null && pkgdResponse.IsResponseSuccess())
                {
                    // Without a successful cached device list, the response stays a success with
                    // no users added and ResponseText and ResponseCount left unset.
                    if (deviceResponse != null && deviceResponse.IsResponseSuccess())
                    {
                        // UserDetails is read with an "as" cast, so a value that is not a JToken
                        // skips all parsing.
                        var responseDetails = pkgdResponse.Result.UserDetails as JToken;

                        if (responseDetails != null)
                        {
                            // The JSON is expected to carry ResponseDetails.Responses with
                            // Response, Count and Users keys; these are read by direct indexing,
                            // with no per-key checks.
                            pkgdResponse.Result.ResponseText = (string)responseDetails["ResponseDetails"]["Responses"]["Response"];
                            pkgdResponse.Result.ResponseCount = (int)responseDetails["ResponseDetails"]["Responses"]["Count"];
                            var users = responseDetails["ResponseDetails"]["Responses"]["Users"];

                            // Only object elements of the Users array are visited, and each one
                            // becomes one RespondedUser.
                            foreach (var u in users.Children<JObject>())
                            {
                                var jsonObject = u;
                                var respondedUser = new RespondedUser();
                                // A property name is treated as a device CommonName, and its value
                                // is the user's address on that device.
                                foreach (var prop in jsonObject.Properties())
                                {
                                    // Matching is exact and case-sensitive on CommonName, and the
                                    // first matching device wins.
                                    var device = deviceResponse.Result.Where(t => t.CommonName == prop.Name).FirstOrDefault();
                                    // A matched device with a blank or whitespace value is not
                                    // recorded; the property then falls through to the DisplayName
                                    // and LOGIN_ID checks.
                                    if (device != null && device.deviceGroup != null && device.deviceGroup.CommonName != null && prop.Name != null && prop.Value != null && !string.IsNullOrWhiteSpace(prop.Value.ToString()))
                                    {
                                        if (device.deviceGroup.CommonName.ToUpper().Equals("Phone".ToUpper()))
                                        {
                                            // Keyed by property name and holding the device's Name
                                            // with the value. For example, a property "SMS" with
                                            // value "x" on a Phone-group device named "Text"
                                            // yields PhoneGroup["SMS"] = ("Text", "x").
                                            respondedUser.PhoneGroup.Add(prop.Name, Tuple.Create(device.Name, prop.Value.ToString()));
                                        }
                                        else if (device.deviceGroup.CommonName.ToUpper().Equals("Email".ToUpper()))
                                        {
                                            respondedUser.EmailGroup.Add(prop.Name, Tuple.Create(device.Name, prop.Value.ToString()));
                                        }
                                    }
                                    else if (prop.Name != null && prop.Name.Equals("DisplayName"))
                                    {
                                        // DisplayName and LOGIN_ID are taken only from properties
                                        // that did not match a device with a non-blank value; any
                                        // other property is ignored.
                                        respondedUser.DisplayName = prop?.Value?.ToString();
                                    }
                                    else if (prop.Name != null && prop.Name.Equals("LOGIN_ID"))
                                    {
                                        respondedUser.LOGIN_ID = prop?.Value?.ToString();
                                    }
                                }
                                // Users are appended to the collection already on the result, not
                                // replacing it.
                                pkgdResponse.Result.Users.Add(respondedUser);
                            }
                        }
                    }
                }
            });
            // The same instance is returned, so a null input comes back as null.
            return pkgdResponse;
        }

        #endregion

        /// <summary>
        /// Puts the end alert UIE.
        /// </summary>
        /// <param name="orgId">The org identifier.</param>
        /// <param name="alertId">The alert identifier.</param>
        /// <param name="alertDuration">The alert duration.</param>
        /// <param name="executeOnError">The execute on error.</param>
        /// <param name="token">The cancellation token</param>
        /// <returns>The response status</returns>
        public async Task<RemoteIWSAPIResponse<IWSAPIErrorModel>> PutEndAlert(int orgId, string alertId, string alertDuration, Func<Error, Task<bool>> executeOnError, CancellationToken token = default(CancellationToken))
        {
            var org = OrganizationConnection.Configurations[orgId];
            // alertId and alertDuration travel in the second and third worker slots.
            var endAlert = await ProcessAPIRequest<IWSAPIErrorModel>(orgId, PutEndAlertAsync, executeOnError, org.Code, alertId, alertDuration, null, null, token);
            return endAlert;
        }

        /// <summary>
        ///  Puts the end alert async
        /// </summary>
        /// <param name="orgCode">The org code.</param>
        /// <param name="alertId">The alert id.</param>
        /// <param name="alertDuration">The alert duration.</param>
        /// <param name="arg4">The arg4.</param>
        /// <param name="arg5">The arg5.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The remote api response with iws error model</returns>
        private async Task<RemoteIWSAPIResponse<IWSAPIErrorModel>> PutEndAlertAsync(string orgCode, string alertId, string alertDuration, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unlike the summary worker, any non-null server response is passed through as-is,
            // including its error status and body.
            var alert = await apiserver.PutEndAlert(orgCode, alertId, alertDuration);
            if (alert != null)
            {
                return alert;
            }

            // A null server response is reported as UnknownGeneric, as in the summary worker.
            return new RemoteIWSAPIResponse<IWSAPIErrorModel>() { ErrorStatusCode = Error.UnknownGeneric };
        }
    }
}
