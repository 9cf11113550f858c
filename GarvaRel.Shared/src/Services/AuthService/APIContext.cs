namespace GarvaRel.Shared.Services.AuthService
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using GarvaRel.Shared.ErrorManagement;
    using GarvaRel.Shared.Interface;
    using GarvaRel.Shared.Model;
    using GarvaRel.Shared.Network;
    using GarvaRel.Shared.Network.IWSAPI;
    using GarvaRel.Shared.Utils;
    using Plugin.Connectivity;
    using global::Shared.Interface;
    using global::Shared.Services.AuthService;
    using Xamarin.Auth;

    /// <summary>
    /// API context.
    /// </summary>
    public class APIContext : BaseAPIContext
    {
        /// <summary>
        /// The authenticator.
        /// </summary>
        public CustomOAuth2Authenticator authenticator;

        /// <summary>
        /// The authentication task.
        /// </summary>
        private TaskCompletionSource<Error> authStatusTask;

        /// <summary>
        /// The instance.
        /// </summary>
        private static APIContext instance = null;

        /// <summary>
        /// The lock object.
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// The is authentication started.
        /// </summary>
        private static bool IsAuthenticationStarted = false;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static APIContext Instance
        {
            get
            {
                // The lock makes concurrent first calls share one instance, so the static
                // authenticator fields and the pending task are not split across copies.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new APIContext();
                    }

                    return instance;
                }
            }
        }

        /// <summary>
        /// Gets the authorization endpoint.
        /// </summary>
        /// <returns>The authorization endpoint.</returns>
        /// <param name="orgId">organization id.</param>
        private Uri GetAuthorizationEndpoint(int orgId)
        {
            Organization org;
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out org))
            {
                if (string.IsNullOrEmpty(org.UrlAuthorization))
                {
                   // With no explicit authorization URL configured, the default path is appended
                   // to the base URL. For example, a base URL ending in "/iws" gives
                   // ".../iws/AuthServices/Auth/connect/authorize".
                   return new Uri(org.IwsBaseUrl + "/AuthServices/Auth/connect/authorize");
                }
                else
                {
                   return new Uri(org.UrlAuthorization);
                }
            }
            // Unknown organization ids give null, which is then passed to the authenticator as its
            // authorize URL.
            return null;
        }

        /// <summary>
        /// Gets the redirection endpoint.
        /// </summary>
        /// <value>The redirection endpoint.</value>
        public override Uri RedirectionEndpoint
        {
            get
            {
                return new Uri(PlatformFeaturesExtensions.IWSAPIRedirectURI());
            }
        }

        /// <summary>
        /// Gets the client_id.
        /// </summary>
        /// <value>The client_id.</value>
        public string ClientId
        {
            get
            {
                return PlatformFeaturesExtensions.IWSAPIClientID();
            }
        }

        /// <summary>
        /// Gets the scope.
        /// </summary>
        /// <value>The scope.</value>
        private string Scope
        {
            get
            {
                return "garvarel.iws.web.api offline_access";
            }
        }

        /// <summary>
        /// Gets the secret.
        /// </summary>
        /// <value>The secret.</value>
        private string Secret
        {
            get
            {
                return "YOUR_CLIENT_SECRET";
            }
        }

        /// <summary>
        /// Gets the type of the grant.
        /// </summary>
        /// <value>The type of the grant.</value>
        public string GrantType
        {
            get
            {
                return "authorization_code";
            }
        }

        /// <summary>
        /// Gets the type of the grant change org.
        /// </summary>
        /// <value>The type of the grant change org.</value>
        public string GrantTypeChangeOrg
        {
            get
            {
                return "change_org";
            }
        }

        /// <summary>
        /// Gets the type of the grant refresh token.
        /// </summary>
        /// <value>The type of the grant refresh token.</value>
        public string GrantTypeRefreshToken
        {
            get
            {
                return "refresh_token";
            }
        }

        /// <summary>
        /// Gets or sets the smart card authentication error.
        /// </summary>
        /// <value>The smart card authentication error.</value>
        public override Error SmartCardAuthError { get; set; }

        /// <summary>
        /// Creates the authenticator.
        /// </summary>
        /// <returns>The authenticator.</returns>
        private CustomOAuth2Authenticator CreateAuthenticator(int orgId)
        {
            // This replaces the shared authenticator. Handlers on the previous one must be removed
            // first or they would still complete the pending task.
            this.authenticator = new CustomOAuth2Authenticator(
    ClientId,
    Secret,
    Scope,
    GetAuthorizationEndpoint(orgId),
    RedirectionEndpoint,
    GetAccessTokenEndPoint(orgId));

            return this.authenticator;
        }

        /// <summary>
        /// Gets the access token using change organization.
        /// </summary>
        /// <returns>The access token using change organization.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        private async Task<Error> GetAccessTokenUsingChangeOrgAsync(int orgId, string orgCode)
        {
            Logger.Info("APIContext : Get Access token using Change Org");

            // Switching organization trades the primary organization's stored access token for one
            // scoped to the target tenant. That is why the primary token is read here and not the
            // target's.
            var primaryOrgToken = await GetAccessTokenFromDBAsync(Settings.Instance.PrimaryOrganizationId, OrganizationConnection.Instance.PrimaryOrganization.Code);

            var body = this.GetBodyForChangeOrgRequest(orgCode, primaryOrgToken);

            if (this.authenticator == null)
            {
                // Refresh and change-org requests only need the token endpoint, so the primary
                // organization's authenticator is enough here.
                this.authenticator = this.CreateAuthenticator(Settings.Instance.PrimaryOrganizationId);
            }

            // The token request is always sent to the primary organization's token endpoint,
            // whatever the target organization is.
            RemoteIWSAPIResponse<Dictionary<string, string>> responseBody = await this.authenticator.GetAccessTokenUsingRefreshTokenOrChangeOrg(Settings.Instance.PrimaryOrganizationId, body);

            // Delete Access Token in db stored with the org code
            await this.DeleteAccessTokenFromDBAsync(Settings.Instance.PrimaryOrganizationId, orgCode);

            // The token request returns UnknownGeneric with a non-null Result for an HTTP 200.
            // Both conditions together mark success here.
            if (responseBody.ErrorStatusCode == Error.UnknownGeneric && responseBody.Result != null)
            {
                var accessToken = responseBody.Result["access_token"];
                var refreshToken = responseBody.Result["refresh_token"];
                await this.DecodeAndSaveTokens(Settings.Instance.PrimaryOrganizationId, orgCode, accessToken, refreshToken);
                // Callers of the change-org path compare against IWSAPIAuthenticationSuccess, so
                // the raw response code is mapped to it.
                responseBody.ErrorStatusCode = Error.IWSAPIAuthenticationSuccess;
            }

            return responseBody.ErrorStatusCode;
        }

        /// <summary>
        /// Gets the body for change org request.
        /// </summary>
        /// <returns>The body for change org request.</returns>
        /// <param name="orgCode">Org code.</param>
        /// <param name="accessToken">Access token.</param>
        private Dictionary<string, string> GetBodyForChangeOrgRequest(string orgCode, string accessToken)
        {
            return new Dictionary<string, string>
            {
                { "client_id", this.ClientId }, { "client_secret", this.Secret }, { "grant_type", this.GrantTypeChangeOrg }, { "scope", this.Scope }, { "acr_values", "tenant:" + orgCode }, { "token", accessToken }
            };
        }

        /// <summary>
        /// Registers the o auth call backs.
        /// </summary>
        private void RegisterOAuthCallBacks()
        {
            Logger.Verbose("APIContext : RegisterOAuthCallBacks");
            if (this.authenticator != null)
            {
                // These must be unregistered on every completion and error. Otherwise a later
                // authenticator's events would reach a task that has already been completed.
                this.authenticator.Completed += this.OnAuthCompleted;
                this.authenticator.Error += this.OnAuthError;
            }
        }

        /// <summary>
        /// Uns the register o auth call backs.
        /// </summary>
        private void UnRegisterOAuthCallBacks()
        {
            Logger.Verbose("APIContext: UnRegisterOAuthCallBacks");
            if (this.authenticator != null)
            {
                this.authenticator.Completed -= this.OnAuthCompleted;
                this.authenticator.Error -= this.OnAuthError;
            }
        }

        /// <summary>
        /// Decodes the and save tokens.
        /// </summary>
        /// <returns>The and save tokens.</returns>
        /// <param name="orgCode">Connected Org code.</param>
        /// <param name="accessToken">Access token.</param>
        /// <param name="refreshToken">Refresh token.</param>
        private async Task<bool> DecodeAndSaveTokens(int orgId, string orgCode, string accessToken, string refreshToken)
        {
            Logger.Verbose(string.Format("Decode and save tokens for {0} if role is available", orgCode));

            Logger.Info("Save access token in DB");
            try
            {
                // Any storage exception is turned into false. The interactive flow then reports
                // IWSAPICannotSaveTokensInDb instead of throwing.
                await this.SaveAccessTokenInDB(orgId, orgCode, accessToken, refreshToken);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes the loading page to the authenticator once authentication has started.
        /// </summary>
        /// <param name="uri">URI.</param>
        public override void OnPageLoading(Uri uri)
        {
            // Only the first page load after a login has started is forwarded. The flag is then
            // cleared, so later page loads of the same browser session are ignored here.
            if (IsAuthenticationStarted)
            {
                this.authenticator.OnPageLoading(uri);
                IsAuthenticationStarted = false;
            }
        }

        /// <summary>
        /// Authenticates the API user async.
        /// </summary>
        /// <returns>The API user async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        public async override Task<Error> AuthenticateAPIUserAsync(int orgId, string orgCode)
        {
            Error apiAuthenticationStatusCode = Error.UnknownGeneric;
            // A code that is not the connected organization goes through the change-org exchange.
            // No separate browser login is done for it.
            if (!this.IsOrgCodeIsForConnectedOrg(orgCode))
            {
                apiAuthenticationStatusCode = await this.AuthenticateIfNeededForChangeOrgAsync(orgId, orgCode);
            }
            else
            {
                apiAuthenticationStatusCode = await this.AuthenticateIfNeededAsync(orgId, orgCode);
            }

            return apiAuthenticationStatusCode;
        }

        /// <summary>
        /// Authenticates if required.
        /// </summary>
        /// <returns>The if needed async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        public Task<Error> AuthenticateIfNeededAsync(int orgId, string orgCode)
        {
            // A new completion source is created for each call. Only the callback of the latest
            // login can complete the task a caller awaits.
            this.authStatusTask = new TaskCompletionSource<Error>();
            // This is not awaited, because it is async void. The returned task completes from
            // OnAuthCompleted, OnAuthError, or the offline check in StartAuthenticationAsync.
            this.StartAuthenticationAsync(orgId, orgCode);
            return this.authStatusTask.Task;
        }

        /// <summary>
        /// Accesses the token available async.
        /// </summary>
        /// <returns>The token available async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        private async Task<bool> AccessTokenAvailableAsync(int orgId, string orgCode)
        {
            var accessToken = await this.GetAccessTokenFromDBAsync(orgId, orgCode);
            if (string.IsNullOrEmpty(accessToken))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This makes sure the primary organization has a usable token, then exchanges it for the
        /// target tenant. The order is: stored token, interactive login if none, exchange, refresh
        /// on 401/400, login again if refresh fails, and one retry of the exchange.
        /// </summary>
        private async Task<Error> AuthenticateIfNeededForChangeOrgAsync(int orgId, string orgCode)
        {
            Logger.Info("Authenticate for chang org");
            // The exchange needs the primary token, so without one the user must sign in to the
            // primary organization first.
            if (!await this.AccessTokenAvailableAsync(Settings.Instance.PrimaryOrganizationId, OrganizationConnection.Instance.PrimaryOrganization.Code))
            {
                var error = await this.AuthenticateIfNeededAsync(Settings.Instance.PrimaryOrganizationId, OrganizationConnection.Instance.PrimaryOrganization.Code);

                // if authentication is not successful for primary org,then return error code
                if (error != Error.IWSAPIAuthenticationSuccess)
                {
                    return error;
                }
            }

            var errorCode = await this.GetAccessTokenUsingChangeOrgAsync(orgId, orgCode);

            // check whether the access token is valid or not. If it is not valid, then get new access token using refresh token
            if (errorCode == Error.IWSAPIErrorUnauthorized)
            {
                var refreshErrorCode = await this.GetAccessTokenUsingRefreshTokenAsync(Settings.Instance.PrimaryOrganizationId, OrganizationConnection.Instance.PrimaryOrganization.Code);

                //// if refresh token is also invalid, then authenticate user again
                if (refreshErrorCode == Error.IWSAPIErrorUnauthorized)
                {
                    var error = await this.AuthenticateIfNeededAsync(Settings.Instance.PrimaryOrganizationId, OrganizationConnection.Instance.PrimaryOrganization.Code);
                    if (error != Error.IWSAPIAuthenticationSuccess)
                    {
                        return error;
                    }
                }

                // The exchange is retried only once. Its result is returned even if it fails
                // again.
                errorCode = await this.GetAccessTokenUsingChangeOrgAsync(orgId, orgCode);
            }

            return errorCode;
        }

        /// <summary>
        /// Starts the authentication async.
        /// </summary>
        /// <returns>The authentication async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        private async void StartAuthenticationAsync(int orgId, string orgCode)
        {
            Logger.Info("APIContext: Start Authentication");
            // When offline, the task completes at once and no browser is opened.
            if (!CrossConnectivity.Current.IsConnected)
            {
                this.authStatusTask.TrySetResult(Error.CannotConnect);
                return;
            }

            // These are stored before orgCode is rewritten below, so tokens are saved under the
            // code originally requested.
            this.OrgCode = orgCode;
            OrgId = orgId;

            if (!this.IsOrgCodeIsForConnectedOrg(orgCode))
            {
                // Sign-in for an organization other than the connected one is done against the
                // primary tenant.
                orgCode = OrganizationConnection.Instance.PrimaryOrganization.Code;
            }

            // Any stored token for this organization is dropped before login, so a cancelled login
            // leaves no token behind.
            await this.DeleteAccessTokenFromDBAsync(orgId, orgCode);

            // These statics are read by the authenticator when it builds the initial URL and when
            // it posts the code to the token endpoint. They must be set before OAuthLogin.
            CustomOAuth2Authenticator.Tenant = orgCode;
            CustomOAuth2Authenticator.OrgId = orgId;
            this.UnRegisterOAuthCallBacks();
            this.authenticator = this.CreateAuthenticator(orgId);
            this.RegisterOAuthCallBacks();
            DiContainer.Default.Resolve<IEnvironment>().OAuthLogin(this.authenticator);
            // This is set only after the login UI is requested, so OnPageLoading forwards pages
            // only for this login.
            IsAuthenticationStarted = true;
        }

        /// <summary>
        /// Raises the auth completed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private async void OnAuthCompleted(object sender, AuthenticatorCompletedEventArgs e)
        {
            // Handlers are removed first, so a second event from the same authenticator cannot
            // complete the task twice.
            this.UnRegisterOAuthCallBacks();
            if (e.IsAuthenticated)
            {
                Logger.Info("API User is Authenticated. Received Access and Refresh Token");
                Logger.Verbose("APIContext: API User is  Authenticated");


                // A successful result also requires the response to carry both access_token and
                // refresh_token. A missing key throws here.
                if (await this.DecodeAndSaveTokens(OrgId, this.OrgCode, e.Account.Properties["access_token"], e.Account.Properties["refresh_token"]))
                {
                    Logger.Info("Invokes authentication success event");
                    this.authStatusTask.TrySetResult(Error.IWSAPIAuthenticationSuccess);
                }
                else
                {
                    this.authStatusTask.TrySetResult(Error.IWSAPICannotSaveTokensInDb);
                }
            }
            else
            {
                // Any unauthenticated completion is reported as a cancel, whatever its cause.
                Logger.Info("API User is not Authenticated. Cancelled by User");
                this.authStatusTask.TrySetResult(Error.IWSAPICancelled);
            }
        }

        /// <summary>
        /// Raises the auth error event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void OnAuthError(object sender, AuthenticatorErrorEventArgs e)
        {
            if (this.authenticator != null)
            {
                this.UnRegisterOAuthCallBacks();
                // Errors are hidden and the flow is cancelled, so the login UI closes without
                // showing its own error. The task still gets a result below.
                this.authenticator.ShowErrors = false;
                this.authenticator.OnCancelled();
            }

            Logger.Error("APIContext :Error in OAuth Authentication:" + e.Message);
            // Connectivity is checked after the failure, so going offline is reported as
            // CannotConnect and not as a generic error.
            if (!CrossConnectivity.Current.IsConnected)
            {
                this.authStatusTask.TrySetResult(Error.CannotConnect);
                return;
            }

            this.authStatusTask.TrySetResult(Error.UnknownGeneric);
        }

        /// <summary>
        /// Gets the refresh token from database async.
        /// </summary>
        /// <returns>The refresh token from database async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        private async Task<string> GetRefreshTokenFromDBAsync(int orgId, string orgCode)
        {
            Logger.Info("Get Refresh Token from DB");
            // The indexer throws for an unknown orgId. Callers pass only configured organizations.
            var org = OrganizationConnection.Configurations[orgId];
            // Rows are keyed by lower-cased organization code, IWS id and user id. The save path
            // must use the same lower-casing.
            var currentUser = await DiContainer.Default.Resolve<IDao>().Find<APITokenTable>(x => x.OrgCode == orgCode.ToLower() && x.IWSID == org.IwsID && x.UserID == org.User.UserId);
            if (currentUser != null)
            {
                return currentUser.RefreshToken;
            }

            return null;
        }

        /// <summary>
        /// Gets the access token using refresh token async.
        /// </summary>
        /// <returns>The access token using refresh token async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="connectedOrgCode">Connected org code.</param>
        public async override Task<Error> GetAccessTokenUsingRefreshTokenAsync(int orgId, string connectedOrgCode)
        {
            Logger.Info("APIContext : Get Access token using Refresh Token");
            var refreshToken = await this.GetRefreshTokenFromDBAsync(orgId, connectedOrgCode);
            var request = this.GetBodyForRefreshTokenRequest(refreshToken);

            if (this.authenticator == null)
            {
                this.authenticator = this.CreateAuthenticator(orgId);
            }

            RemoteIWSAPIResponse<Dictionary<string, string>> responseBody = await this.authenticator.GetAccessTokenUsingRefreshTokenOrChangeOrg(orgId, request);

            // Delete Access Token in database using old details
            await this.DeleteAccessTokenFromDBAsync(orgId, connectedOrgCode);

            if (responseBody.ErrorStatusCode == Error.UnknownGeneric && responseBody.Result != null)
            {
                var accessToken = responseBody.Result["access_token"];
                var newRefreshToken = responseBody.Result["refresh_token"];
                await this.DecodeAndSaveTokens(orgId, connectedOrgCode, accessToken, newRefreshToken);
            }

            // This returns the raw response code, so success shows up as UnknownGeneric and not
            // IWSAPIAuthenticationSuccess.
            return responseBody.ErrorStatusCode;
        }

        /// <summary>
        /// Gets the body for refresh token request.
        /// </summary>
        /// <returns>The body for refresh token request.</returns>
        /// <param name="refreshToken">Refresh token.</param>
        private Dictionary<string, string> GetBodyForRefreshTokenRequest(string refreshToken)
        {
            return new Dictionary<string, string> { { "client_id", this.ClientId }, { "client_secret", this.Secret }, { "grant_type", this.GrantTypeRefreshToken }, { "refresh_token", refreshToken } };
        }

        /// <summary>
        /// Gets the end point for get access token. 
        /// </summary>
        /// <returns>The access token end point.</returns>
        public override Uri GetAccessTokenEndPoint(int orgId)
        {
            Organization org;
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out org))
            {
                if (string.IsNullOrEmpty(org.UrlToken))
                {
                    // The token endpoint falls back the same way as the authorize endpoint, using
                    // the "/AuthServices/Auth/connect/token" path under the base URL.
                    return new Uri(org.IwsBaseUrl + "/AuthServices/Auth/connect/token");
                }
                else
                {
                    return new Uri(org.UrlToken);
                }
            }
            // null is returned for unknown organizations, and the token POST is then made to a
            // null address.
            return null;
        }
    }
}
