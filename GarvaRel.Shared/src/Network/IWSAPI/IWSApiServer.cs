/*
 * Wraps the remote IWS REST API for one organization. IsAPIAvailable reads the product list from
 * the organization's IWS base URL and stores the API root, API version path, authorization URL and
 * token URL on that organization. It then reports whether any product exposes an API URL. Each
 * request method builds an Authorization header, resolves an IRestClientFactory from the DI
 * container, points it at connectedOrg.UrlAPI and requests a path that starts with
 * connectedOrg.UrlAPIVersion, so both values must already be set. Replies are mapped through
 * PublishingAPIMapper where needed and wrapped in a RemoteIWSAPIResponse that holds a result, an
 * error code or an IWSAPIException. The distribution list call also keeps the raw lists in memory
 * so the hierarchy call can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.AO;
using GarvaRel.Shared.Model.Collaboration;
using GarvaRel.Shared.Model.Common;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Model.Publish;
using GarvaRel.Shared.Model.R;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using Shared.Network.DataTransfer.Iws;
using Res;
using System.Linq.Expressions;
using GarvaRel.Shared.Model.Reporting;

namespace GarvaRel.Shared.Network.IWSAPI
{
    /// <summary>
    /// Interface function for accessing remote resources via IWS
    /// </summary>
    public class IWSApiServer
    {
        #region Private members

        /// <summary>
        /// Raw lists from the last successful GetDistributionListsUsingAPIAsync.
        /// GetDistributionListsHierarchyUsingAPIAsync maps from this list and fetches only while it
        /// is empty. The list is not keyed by org code.
        /// </summary>
        private List<DistributionListAPIModel> tempDistributionList = new List<DistributionListAPIModel>();
        /// <summary>
        /// Organization whose Id and URLs every call uses. IsAPIAvailable also writes its UrlAPI,
        /// UrlAPIVersion, UrlAuthorization and UrlToken.
        /// </summary>
        private Organization connectedOrg = null;

        /// <summary>
        /// Each call reassigns this from the DI container and reconfigures it, so its base URL and
        /// headers are those of the most recent call on this instance.
        /// </summary>
        protected IRestClientFactory restClientFactory { get; set; }
        /// <summary>
        /// Sent as the AvailableForMobile query value in GetMobileTemplatesUsingAPIAsync. Nothing
        /// shown here changes it from true.
        /// </summary>
        bool AvailableForMobile = true;
        #endregion Private members

        /// <summary>
        /// A null organization is accepted. IsAPIAvailable then returns false, but the request
        /// methods dereference it directly.
        /// </summary>
        public IWSApiServer(Organization connectedorg)
        {
            connectedOrg = connectedorg;
        }

        /// <summary>
        /// This is the step shown here that fills in the API root and version path the request
        /// methods build on, so it has to run before them. Unlike those methods, it logs a failure
        /// and rethrows it instead of packaging it as an error code.
        /// </summary>
        public async Task<bool> IsAPIAvailable()
        {
            if (connectedOrg == null)
            {
                Logger.Info("IWSApiServer: API Availability :Organization Object is null");
                return false;
            }

            // The products lookup goes to IwsBaseUrl with no headers, because the API URL and
            // credentials are only known once this reply arrives.
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            restClientFactory.CreateRestClient(connectedOrg.IwsBaseUrl, null);
            try
            {
                IWSProducts products = await restClientFactory.GetAsync<IWSProducts>(connectedOrg.Id, "garvarel-iws/products/");
                // URLs are stored before the availability check, so the authorization and token
                // URLs are updated even when no product has an API URL and the result is false.
                SetURLsForApp(products);

                return CheckIfAPIAvailable(products);
            }
            catch (Exception ex)
            {
                Logger.Info("IWSApiServer:API Availability Exception :" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns true as soon as one product has a non-empty UrlAPI. A null response, or a
        /// product list with no such entry, gives false.
        /// </summary>
        private bool CheckIfAPIAvailable(IWSProducts response)
        {
            if (response == null)
            {
                return false;
            }

            foreach (var product in response.Products)
            {
                if (!String.IsNullOrEmpty(product.UrlAPI))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks every product, so when several carry the same kind of URL, the last non-empty one
        /// wins. Empty values never overwrite what the organization already holds.
        /// </summary>
        private void SetURLsForApp(IWSProducts response)
        {
            if (response == null)
            {
                return;
            }

            foreach (var product in response.Products)
            {
                if (!String.IsNullOrEmpty(product.UrlAPI))
                {
                    // Splits the API URL into root and version path. For a UrlAPI whose path is
                    // /api/v1, LocalPath is "/api/v1", UrlAPI keeps everything except that path,
                    // and UrlAPIVersion becomes "api/v1/". Request methods pass UrlAPI as the
                    // client base and prefix each relative path with UrlAPIVersion, giving
                    // api/v1/orgs/...
                    var uri                      = new Uri(product.UrlAPI);
                    connectedOrg.UrlAPI          = product.UrlAPI.Replace(uri.LocalPath, "");
                    connectedOrg.UrlAPIVersion   = uri.LocalPath.TrimStart('/') + "/";
                    
                }

                if (!String.IsNullOrEmpty(product.UrlAuthentication))
                {
                    connectedOrg.UrlAuthorization = product.UrlAuthentication;
                }

                if (!String.IsNullOrEmpty(product.UrlToken))
                {
                    connectedOrg.UrlToken = product.UrlToken;
                }
            }
        }

        /// <summary>
        /// Fetches a bearer token for this organization's Id and the given org code and returns it
        /// as the only header. Callers await this outside their try blocks, so a token failure
        /// reaches the caller as an exception instead of an error code.
        /// </summary>
        async Task<NameValueCollection> CreateAPIHeader(string orgCode)
        {
            UserAuthenticationService userAuthenticationService = new UserAuthenticationService();
            string bearerToken = await userAuthenticationService.GetAccessTokenAsync(connectedOrg.Id, orgCode);

            return new NameValueCollection{
                        { "Authorization", "Bearer " + bearerToken}
            };
        }

        /// <summary>
        /// Every request method follows the same pattern. On success ErrorStatusCode is
        /// IWSAPIResponseSuccess. A GarvaRelException supplies its own error. Any other exception
        /// maps to a generic code. Callers must check ErrorStatusCode rather than Result, which
        /// stays unset on failure.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<APIEventDetailsDTO>> GetAPIEventDetailsAsync(string orgCode, string eventId)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<APIEventDetailsDTO> pkgdResponse = new RemoteIWSAPIResponse<APIEventDetailsDTO>();
            // The client base is the API root saved by IsAPIAvailable. The relative path built
            // below supplies the version segment.
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                
                // With UrlAPIVersion "api/v1/", org code ABC and event 42, this becomes
                // api/v1/orgs/ABC/AccountEvents/42.
                string events_url         = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/AccountEvents/{1}", orgCode, eventId);
                
                APIEventDetailsDTO events = await restClientFactory.GetAsync<APIEventDetailsDTO>(connectedOrg.Id, events_url);
                pkgdResponse.Result       = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Same flow as GetAPIEventDetailsAsync, but it requests the StatusSummary sub-resource of
        /// the event.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<APIEventUsersSummaryDTO>> GetAPIEventUsersSummaryAsync(string orgCode, string eventId)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<APIEventUsersSummaryDTO> pkgdResponse = new RemoteIWSAPIResponse<APIEventUsersSummaryDTO>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string events_url         = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/AccountEvents/{1}/StatusSummary", orgCode, eventId);
                
                APIEventUsersSummaryDTO events = await restClientFactory.GetAsync<APIEventUsersSummaryDTO>(connectedOrg.Id, events_url);
                pkgdResponse.Result       = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }



        /// <summary>
        /// Fetches one page of event users starting at StartPoint, asks the server to filter them
        /// by status, then filters again locally before packaging. The cancellation token goes only
        /// to the GET. A cancellation lands in the catch clauses below and comes back as an error
        /// code.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<APIUserListModel>> GetAPIEventUserListAsync(string orgCode, string eventId, string selectedCommonName,int StartPoint, CancellationToken cancellationToken = default(CancellationToken))
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<APIUserListModel> pkgdResponse = new RemoteIWSAPIResponse<APIUserListModel>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string tempName = selectedCommonName;

                // An empty selection, or one equal to the upper-cased localized "all" string, is
                // sent as an empty status, so the server applies no status filter. This comparison
                // is case-sensitive against the upper-cased text.
                if (string.IsNullOrEmpty(tempName) || (!string.IsNullOrEmpty(tempName) && tempName.Equals(Res.strings.all.ToUpper())))
                {
                    tempName = string.Empty;
                }
                Logger.Verbose("Selected Event User Status Value: " + tempName);

                // The status value is URL-encoded, and StartPoint becomes the offset; for example,
                // 50 gives offset=50.
                string events_url         = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/AccountEvents/{1}/EventUsers?eventUserStatusValue={2}&offset={3}", orgCode, eventId,WebUtility.UrlEncode(tempName), StartPoint.ToString());
                var events= await restClientFactory.GetAsync<APIUserListModel>(connectedOrg.Id, events_url,null,cancellationToken);


                List<AOUser> temp = new List<AOUser>();
                // Compared case-insensitively with the localized "all" string. On a match, every
                // returned user is kept. Otherwise only users whose EventUserStatus.CommonName
                // equals tempName exactly are kept.
                if (selectedCommonName.Equals(strings.all, StringComparison.InvariantCultureIgnoreCase))
                {
                    temp = events.UserList.ToList();
                }
                else
                {
                    temp = (from u in events.UserList where u.EventUserStatus.CommonName.Equals(tempName) select u).ToList();
                }
                events.UserList = temp;
                // TotalRecords is replaced by the count after local filtering, so it describes
                // this returned page, not any total the server sent. With 20 users returned and 5
                // matching the status, it becomes 5.
                events.TotalRecords = temp.Count;

                pkgdResponse.Result       = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Sends a PUT with the one-element list from BuildBody to change a single user's status
        /// within the event.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<List<APIUpdateStatusModel>>> UpdateAPIEventUserStatus(string orgCode, string eventId, string loginId, string statusCommonName, string comments)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<List<APIUpdateStatusModel>> pkgdResponse = new RemoteIWSAPIResponse<List<APIUpdateStatusModel>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {

                List<APIUpdateStatusModel> body = BuildBody(loginId, statusCommonName,comments);

                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/AccountEvents/{1}/EventUserStatus", orgCode, eventId);

                // The reply is deserialized as the same list type that was sent.
                List<APIUpdateStatusModel> events = await restClientFactory.PutAsync<List<APIUpdateStatusModel>>(connectedOrg.Id, request_url, body);
                pkgdResponse.Result = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

    

		/// <summary>
		/// Fetches one user's details for an event. loginId is URL-encoded, but userPropParameters
		/// is inserted as given, so it must already be valid query-string text.
		/// </summary>
		public async Task<RemoteIWSAPIResponse<UserHistoryDetails>> GetAOAPIUserDetailAsync(string orgCode, string eventId, string loginId, string userPropParameters)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<UserHistoryDetails> pkgdResponse = new RemoteIWSAPIResponse<UserHistoryDetails>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                Logger.Verbose("Selected Org's Details Value: " + orgCode);

                string events_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/AccountEvents/{1}/Users/{2}?UserProperties={3}", orgCode, eventId, WebUtility.UrlEncode(loginId), userPropParameters);

                UserHistoryDetails events = await restClientFactory.GetAsync<UserHistoryDetails>(connectedOrg.Id, events_url);
                pkgdResponse.Result = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Posts a body built from the scenario to the targeted-users search and returns the
        /// resulting user data. Unlike the event calls, an unexpected exception here maps to
        /// IWSAPIGenericPublishFailed.
        /// </summary>
        internal async Task<RemoteIWSAPIResponse<RemoteAlertUserData>> RetrieveTargetedUsersCountUsingAPIAsync(string orgCode, Scenario scenario)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<RemoteAlertUserData> pkgdResponse = new RemoteIWSAPIResponse<RemoteAlertUserData>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                // Built inside the try, so a mapping failure is packaged as an error code rather
                // than thrown to the caller.
                AlertTargetedUsersAPIModel body = BuildTargetedUserRequestBody(scenario);
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/users/search/alert_users_targeted", orgCode);

                RemoteAlertUserData response = await restClientFactory.PostAsync<RemoteAlertUserData>(connectedOrg.Id, request_url, null, body);

                pkgdResponse.Result = response;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (IWSAPIException iwsApiEx)
            {
                // This clause comes ahead of the GarvaRelException clause. The server error is
                // kept only in IWSAPIError, nothing is logged, and ErrorStatusCode is never
                // assigned, so callers of methods with this clause must also check IWSAPIError.
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.IWSAPIGenericPublishFailed;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Delegates entirely to PublishingAPIMapper.MapTargetedUsers.
        /// </summary>
        AlertTargetedUsersAPIModel BuildTargetedUserRequestBody(Scenario scenario)
        {
            return PublishingAPIMapper.MapTargetedUsers(scenario);
        }
        /// <summary>
        /// Returns the organization's devices as plain Devices models. GetDevicesUsingAPIAsync
        /// calls the same path but maps the array into TargetDevice entries.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<List<Devices>>> GetAPIOrgDevicesDetailAsync(string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<List<Devices>> pkgdResponse = new RemoteIWSAPIResponse<List<Devices>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                Logger.Verbose("Selected Org's Details Value: " + orgCode);

                string events_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/devices", orgCode);

                Devices[] events = await restClientFactory.GetAsync<Devices[]>(connectedOrg.Id, events_url);
                // A null array from the client makes ToList throw, and that is reported as
                // UnknownGeneric.
                pkgdResponse.Result = events.ToList<Devices>();
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Wraps the single status change in a list because the PUT sends a list. The login id,
        /// status common name and comments are copied unchanged.
        /// </summary>
        List<APIUpdateStatusModel> BuildBody(string loginId, string statusCommonName,string comments)
        {
            return new List<APIUpdateStatusModel> { new APIUpdateStatusModel { LOGIN_ID = loginId, EventUserStatusValue = statusCommonName ,Comments = comments} };
        }

        /// <summary>
        /// Only the alert duration goes in the body. The End action travels in the query string
        /// built by PutEndAlert.
        /// </summary>
        EndAlertAPIModel CreateBody(string AlertDuration)
        {
            return new EndAlertAPIModel { AlertDuration = AlertDuration };
        }

        /// <summary>
        /// Builds the Authorization header from the primary organization's stored IWS access token
        /// instead of requesting a user token. With no connection or no primary organization, the
        /// token stays empty and the header value is just "Bearer ". It is synchronous, so the
        /// collaboration calls need no await before their client is set up.
        /// </summary>
        NameValueCollection CreateAPIHeaderForCollaborate()
        {
             string access_token = "";
            if (OrganizationConnection.IsConnected && OrganizationConnection.Instance.PrimaryOrganization != null)
            {
                access_token = OrganizationConnection.Instance.PrimaryOrganization.ConfigIwsAccessToken;
            }

            return new NameValueCollection{
                        { "Authorization", "Bearer " + access_token}
            };
        }

        /// <summary>
        /// Collaboration call that uses the stored-token header and returns the APIScsUserId for
        /// the org code. Errors are packaged the same way as the event calls.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<APIScsUserId>> GetAPISCSUserIdAsync(string orgCode)
        {
            NameValueCollection headers = new NameValueCollection();
            headers = CreateAPIHeaderForCollaborate();

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<APIScsUserId> pkgdResponse = new RemoteIWSAPIResponse<APIScsUserId>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);

            try
            {
                string get_scs_id_url= connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/collaboration/GetSCSUserId", orgCode);
                APIScsUserId result = await restClientFactory.GetAsync<APIScsUserId>(connectedOrg.Id, get_scs_id_url);

                pkgdResponse.Result          = result;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Same stored-token flow as GetAPISCSUserIdAsync, against the GetKmsKey path, with the
        /// reply read as APIKMSKeyId.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<APIKMSKeyId>> GetAPIKMSKeyIdAsync(string orgCode)
        {
            NameValueCollection headers = new NameValueCollection();
            headers = CreateAPIHeaderForCollaborate();

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<APIKMSKeyId> pkgdResponse = new RemoteIWSAPIResponse<APIKMSKeyId>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);

            try
            {
                string get_scs_id_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/collaboration/GetKmsKey", orgCode);
                APIKMSKeyId result = await restClientFactory.GetAsync<APIKMSKeyId>(connectedOrg.Id, get_scs_id_url);
                 
                pkgdResponse.Result = result;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        public async Task<RemoteIWSAPIResponse<APISystemConfigs>> GetAPISystemConfigsAsync(string orgCode)
        {
            NameValueCollection headers = new NameValueCollection();
            headers = CreateAPIHeaderForCollaborate();

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<APISystemConfigs> pkgdResponse = new RemoteIWSAPIResponse<APISystemConfigs>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);

            try
            {
                // Repeating paramName asks for four named settings in one request: DOMAIN_ID,
                // ENDED_COLLABORATION_SHOW_DAYS, IS_SCS_PRODUCTION and SCS_DISCOVERY_URL. The
                // reply is read as APISystemConfigs.
                string get_scs_discv = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/collaboration/GetSystemConfigs?paramName=DOMAIN_ID&paramName=ENDED_COLLABORATION_SHOW_DAYS&paramName=IS_SCS_PRODUCTION&paramName=SCS_DISCOVERY_URL", orgCode);
                APISystemConfigs result = await restClientFactory.GetAsync<APISystemConfigs>(connectedOrg.Id, get_scs_discv);

                pkgdResponse.Result = result;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Ends an alert with a PUT to the alert resource, with action=End in the query and the
        /// duration in the body. An IWSAPIException is kept in IWSAPIError, and other failures
        /// become error codes.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<IWSAPIErrorModel>> PutEndAlert(string orgCode, string alertUID, string AlertDuration)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);

            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();

            RemoteIWSAPIResponse<IWSAPIErrorModel> pkgdResponse = new RemoteIWSAPIResponse<IWSAPIErrorModel>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                Logger.Verbose("Selected Org's Details Value: " + orgCode);
                EndAlertAPIModel body = CreateBody(AlertDuration);

                // alertUID is placed in the path without URL encoding.
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alerts/{1}?action=End", orgCode,alertUID);

                IWSAPIErrorModel events = await restClientFactory.PutAsync<IWSAPIErrorModel>(connectedOrg.Id, request_url, body);
                pkgdResponse.Result = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

		 /// <summary>
		 /// Reads the alert summary report for one alert. It handles errors the same way as
		 /// PutEndAlert, including the IWSAPIError path.
		 /// </summary>
		 public async Task<RemoteIWSAPIResponse<AlertReportSummary>> GetAlerSummaryAsync(string orgCode, string alertUID)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<AlertReportSummary> pkgdResponse = new RemoteIWSAPIResponse<AlertReportSummary>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                Logger.Verbose("Selected Org's Details Value: " + orgCode);
               
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alerts/{1}/reports/alertsummary", orgCode, alertUID);

                AlertReportSummary events = await restClientFactory.GetAsync<AlertReportSummary>(connectedOrg.Id, request_url);
                pkgdResponse.Result = events;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }
            return pkgdResponse;
        }

        /// <summary>
        /// Requests response details for one response id, limited to user recipients and the given
        /// fields. The reply is kept as an untyped object in UserDetails, and the caller interprets
        /// its shape.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>> GetAlertSummaryUsersDetailsAsync(string orgCode, string alertUID, string responseId,string userProperties)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<AlertReportSummaryUsersDetails> pkgdResponse = new RemoteIWSAPIResponse<AlertReportSummaryUsersDetails>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                Logger.Verbose("Selected Org's Details Value: " + orgCode);
                
                // responseId and userProperties are inserted without URL encoding.
                string request_url = connectedOrg.UrlAPIVersion + string.Format("/orgs/{0}/alerts/{1}/report/alertresponsedetail?Details={2}&RecipientType=User&Fields={3}", orgCode, alertUID, responseId, userProperties);

                AlertReportSummaryUsersDetails usersDetails = new AlertReportSummaryUsersDetails();
                usersDetails.UserDetails = await restClientFactory.GetAsync<Object>(connectedOrg.Id, request_url);

                pkgdResponse.Result = usersDetails;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }
            return pkgdResponse;
        }
        /// <summary>
        /// Lists alert templates, asking only for those flagged for mobile, and maps the reply into
        /// ScenarioSummary items.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<List<ScenarioSummary>>> GetMobileTemplatesUsingAPIAsync(string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<List<ScenarioSummary>> pkgdResponse = new RemoteIWSAPIResponse<List<ScenarioSummary>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                // string.Format renders the bool field as "True", so the query ends in
                // AvailableForMobile=True.
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alerttemplates?AvailableForMobile={1}", orgCode, AvailableForMobile);

                ScenarioListItems scenariosApi = await restClientFactory.GetAsync<ScenarioListItems>(connectedOrg.Id, request_url);
                pkgdResponse.Result = PublishingAPIMapper.MapToScenarioSummaryList(scenariosApi);
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Fetches the publish-context distribution lists, maps them to Target items and, once that
        /// succeeds, caches the raw array for the hierarchy call.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<List<Target>>> GetDistributionListsUsingAPIAsync(string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<List<Target>> pkgdResponse = new RemoteIWSAPIResponse<List<Target>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/lists?context=publish", orgCode);

                DistributionListAPIModel[] distributionLists = await restClientFactory.GetAsync<DistributionListAPIModel[]>(connectedOrg.Id, request_url);
                pkgdResponse.Result = PublishingAPIMapper.MapToDistributionList(distributionLists);
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
                // Assigned only after the mapping and the success status, so a failed call leaves
                // the previous cache as it was.
                tempDistributionList = distributionLists.ToList();
            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Builds the list hierarchy from the cached raw lists, fetching them first only when the
        /// cache is empty. A non-empty cache is reused whatever orgCode is passed. The fetch's own
        /// response object is not read, and ErrorStatusCode is set to success on both paths.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<List<RemoteHierarchyNode>>> GetDistributionListsHierarchyUsingAPIAsync(string orgCode)
        {
            RemoteIWSAPIResponse<List<RemoteHierarchyNode>> pkgdResponse = new RemoteIWSAPIResponse<List<RemoteHierarchyNode>>();
            if (tempDistributionList.Count == 0)
            {
                await GetDistributionListsUsingAPIAsync(orgCode);
            }
            // If the cache is still empty after the fetch, an empty array is passed to the mapper.
            pkgdResponse.Result = PublishingAPIMapper.MapToDistributionListHierarchyList(tempDistributionList.ToArray());
            pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            return pkgdResponse;
        }
        /// <summary>
        /// Same devices path as GetAPIOrgDevicesDetailAsync, but deserialized as APIOrgDevices and
        /// mapped into TargetDevice entries for publishing.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<List<TargetDevice>>> GetDevicesUsingAPIAsync(string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<List<TargetDevice>> pkgdResponse = new RemoteIWSAPIResponse<List<TargetDevice>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/devices", orgCode);

                APIOrgDevices[] distributionLists = await restClientFactory.GetAsync<APIOrgDevices[]>(connectedOrg.Id, request_url);
                pkgdResponse.Result = PublishingAPIMapper.MapToTargetDeviceList(distributionLists);
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Fetches one alert template by id and maps it to a RemoteScenario. Here the scenario id
        /// comes before the org code in the parameter list.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<RemoteScenario>> GetScenarioUsingAPIAsync(string scenarioID, string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<RemoteScenario> pkgdResponse = new RemoteIWSAPIResponse<RemoteScenario>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alerttemplates/{1}", orgCode, scenarioID);

                ScenarioContentAPIModel scenario = await restClientFactory.GetAsync<ScenarioContentAPIModel>(connectedOrg.Id, request_url);
                pkgdResponse.Result = PublishingAPIMapper.MapToRemoteScenario(scenario);
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Publishes the scenario as a new alert with a POST and returns the created alert data.
        /// Unexpected exceptions map to IWSAPIGenericPublishFailed, as in the targeted-users call.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<AlertData>> PublishUsingAPIAsync(string orgCode, Scenario scenario)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<AlertData> pkgdResponse = new RemoteIWSAPIResponse<AlertData>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                // Built inside the try, so a scenario without an AlertTemplate raises a
                // NullReferenceException here, which is reported as IWSAPIGenericPublishFailed.
                ScenarioContentAPIModel scenarioReqBody = BuildPublishRequestBody(scenario);
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alerts", orgCode);

                AlertData response = await restClientFactory.PostAsync<AlertData>(connectedOrg.Id, request_url, null, scenarioReqBody);
                pkgdResponse.Result = response;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.IWSAPIGenericPublishFailed;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// The scenario's Id becomes the template common name. The template's title, body, severity
        /// and type are copied as they are, while response options and target users come from
        /// PublishingAPIMapper. scenario.AlertTemplate must be non-null.
        /// </summary>
        ScenarioContentAPIModel BuildPublishRequestBody(Scenario scenario)
        {
            return new ScenarioContentAPIModel
            {
                TemplateCommonName = scenario.Id,
                AlertTemplateDetails = new RemoteAlertTemplateContentAPIModel
                {
                    Header = scenario.AlertTemplate.Title,
                    Body = scenario.AlertTemplate.Body,
                    Severity = scenario.AlertTemplate.Severity,
                    Type = scenario.AlertTemplate.Type,
                    ResponseOptions = PublishingAPIMapper.MapResponseOptionsToPublishAPIRequestBody(scenario.AlertTemplate).ToArray()
                },
                TargetUsers = PublishingAPIMapper.MapTargetUsersForPublishing(scenario)
            };
        }
        /// <summary>
        /// Reads the severity list and turns it into a dictionary through
        /// MapSeverityListToDictionary.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetSeverityListUsingAPIAsync(string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<Dictionary<string, string>> pkgdResponse = new RemoteIWSAPIResponse<Dictionary<string, string>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alert/Severity", orgCode);

                List<SeverityAPIModel> severityListAPIModel = await restClientFactory.GetAsync<List<SeverityAPIModel>>(connectedOrg.Id, request_url);
                pkgdResponse.Result = PublishingAPIMapper.MapSeverityListToDictionary(severityListAPIModel);
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }

        /// <summary>
        /// Same flow as GetSeverityListUsingAPIAsync, applied to the alert type list and mapped
        /// through MapTypeListToDictionary.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetTypeListUsingAPIAsync(string orgCode)
        {
            NameValueCollection headers = await CreateAPIHeader(orgCode);
            restClientFactory = DiContainer.Default.Resolve<IRestClientFactory>();
            RemoteIWSAPIResponse<Dictionary<string, string>> pkgdResponse = new RemoteIWSAPIResponse<Dictionary<string, string>>();
            restClientFactory.CreateRestClient(connectedOrg.UrlAPI, headers);
            try
            {
                string request_url = connectedOrg.UrlAPIVersion + string.Format("orgs/{0}/alert/Types", orgCode);

                List<TypeAPIModel> typeListAPIModel = await restClientFactory.GetAsync<List<TypeAPIModel>>(connectedOrg.Id, request_url);
                pkgdResponse.Result = PublishingAPIMapper.MapTypeListToDictionary(typeListAPIModel);
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (IWSAPIException iwsApiEx)
            {
                pkgdResponse.IWSAPIError = iwsApiEx;
            }
            catch (GarvaRelException garvarelEx)
            {
                pkgdResponse.ErrorStatusCode = garvarelEx.Error;
                Logger.Error(garvarelEx.Message);
            }
            catch (Exception ex)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(ex.Message);
            }

            return pkgdResponse;
        }
    }
}
