namespace GarvaRel.Shared.Services.AuthService
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using GarvaRel.Shared.ErrorManagement;
    using GarvaRel.Shared.Network.IWSAPI;
    using ModernHttpClient;
    using Newtonsoft.Json;
    using Xamarin.Auth;

    /// <summary>
    /// Custom o auth2 authenticator.
    /// </summary>
    public class CustomOAuth2Authenticator : OAuth2Authenticator
    {
        /// <summary>
        /// The tenant.
        /// </summary>
        public static string Tenant;

        /// <summary>
        /// The organization identifier.
        /// </summary>
        public static int OrgId;

        /// <summary>
        /// The code verifier.
        /// </summary>
        private string _codeVerifier;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarvaRel.Shared.Services.AuthService.CustomOAuth2Authenticator"/> class.
        /// </summary>
        /// <param name="clientId">Client identifier.</param>
        /// <param name="scope">Scope.</param>
        /// <param name="authorizeUrl">Authorize URL.</param>
        /// <param name="redirectUrl">Redirect URL.</param>
        /// <param name="getUsernameAsync">Get username async.</param>
        /// <param name="isUsingNativeUI">If set to <c>true</c> is using native user interface.</param>
        public CustomOAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
        : base(clientId, scope, authorizeUrl, redirectUrl, getUsernameAsync, isUsingNativeUI)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarvaRel.Shared.Services.AuthService.CustomOAuth2Authenticator"/> class.
        /// </summary>
        /// <param name="clientId">Client identifier.</param>
        /// <param name="clientSecret">Client secret.</param>
        /// <param name="scope">Scope.</param>
        /// <param name="authorizeUrl">Authorize URL.</param>
        /// <param name="redirectUrl">Redirect URL.</param>
        /// <param name="accessTokenUrl">Access token URL.</param>
        /// <param name="getUsernameAsync">Get username async.</param>
        /// <param name="isUsingNativeUI">If set to <c>true</c> is using native user interface.</param>
        public CustomOAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
        : base(clientId, clientSecret, scope, authorizeUrl, redirectUrl, accessTokenUrl, getUsernameAsync, isUsingNativeUI)
        {
        }

        /// <summary>
        /// Gets the initial URL async.
        /// </summary>
        /// <returns>The initial URL async.</returns>
        /// <param name="custom_query_parameters">Custom query parameters.</param>
        public override Task<Uri> GetInitialUrlAsync(Dictionary<string, string> custom_query_parameters = null)
        {
            return base.GetInitialUrlAsync(custom_query_parameters);
        }

        /// <summary>
        /// Raises the creating initial URL event.
        /// </summary>
        /// <param name="query">Query.</param>
        protected override void OnCreatingInitialUrl(IDictionary<string, string> query)
        {
            // These parameters are added to the authorize URL. The code challenge also sets
            // _codeVerifier, which OnRedirectPageLoaded later sends.
            query.Add("acr_values", "tenant:" + Tenant);
            query.Add("code_challenge", this.CreateCodeChallenge());
            query.Add("code_challenge_method", "S256");
            // The code challenge method is S256, which is PKCE with SHA-256 of the verifier.
            query.Add("supportRememberMe", "false");
        }

        /// <summary>
        /// Raises the redirect page loaded event.
        /// </summary>
        /// <param name="url">URL.</param>
        /// <param name="query">Query.</param>
        /// <param name="fragment">Fragment.</param>
        protected async override void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            // Redirects without a "code" parameter go to the base class, which raises the error.
            if (query.ContainsKey("code"))
            {
                var body = new Dictionary<string, string>();
                body.Add("grant_type", APIContext.Instance.GrantType);
                body.Add("code", query["code"]);
                body.Add("redirect_uri", APIContext.Instance.RedirectionEndpoint.ToString().Replace("///", "//"));
                body.Add("client_id", APIContext.Instance.ClientId);
                // The verifier must come from the same authenticator instance that built the
                // initial URL, or the server rejects the exchange.
                body.Add("code_verifier", this._codeVerifier);
                Dictionary<string, string> authAccount;
                try
                {
                    authAccount = await this.CustomRequestAccessTokenAsync(body);
                }
                catch (Exception ex)
                {
                    base.OnError(ex);
                    return;
                }

                if (authAccount != null)
                {
                    // This hands the token dictionary to the base class, which raises Completed
                    // with these values as the account properties.
                    this.OnRetrievedAccountProperties(authAccount);
                }
                else
                {
                    base.OnError("Expected Access Token in response, but did not receive one.");
                }
            }
            else
            {
                base.OnRedirectPageLoaded(url, query, fragment);
            }
        }

        /// <summary>
        /// Requests the access token async.
        /// </summary>
        /// <returns>The access token async.</returns>
        /// <param name="body">Body.</param>
        private async Task<Dictionary<string, string>> CustomRequestAccessTokenAsync(Dictionary<string, string> body)
        {
            var content = new FormUrlEncodedContent(body);

            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            // The static OrgId chooses the token endpoint. It is set by APIContext before the
            // login begins.
            var response = await client.PostAsync(APIContext.Instance.GetAccessTokenEndPoint(OrgId), content);
            Logger.Verbose("#### Access Token request status code: " + response.StatusCode);
            Logger.Verbose("#### Access Token request grant type: " + body["grant_type"]);
            // Any status other than 200 gives null, which is reported as an authenticator error.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                //// Access Token is stored in the response body. It is a JSON object and we deserialize it.
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(await response.Content.ReadAsStringAsync());
            }

            return null;
        }

        public async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> GetAccessTokenUsingRefreshTokenOrChangeOrg(int orgId, Dictionary<string, string> requestBody)
        {
            var content = new FormUrlEncodedContent(requestBody);

            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");

            HttpResponseMessage response = await client.PostAsync(APIContext.Instance.GetAccessTokenEndPoint(orgId), content);

            var responseBody = new RemoteIWSAPIResponse<Dictionary<string, string>>();

            // An HTTP 200 stores the parsed body. The code set here is replaced by the check
            // below.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var apiResponseResult = await response.Content.ReadAsStringAsync();
                responseBody.Result = JsonConvert.DeserializeObject<Dictionary<string, string>>(apiResponseResult);
                responseBody.ErrorStatusCode = ErrorManagement.Error.IWSAPIResponseSuccess;
            }

            // 400 and 401 both count as unauthorized. Every other status, including 200, ends as
            // UnknownGeneric.
            if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.Unauthorized)
            {
                responseBody.ErrorStatusCode = ErrorManagement.Error.IWSAPIErrorUnauthorized;
            }
            else
            {
                responseBody.ErrorStatusCode = ErrorManagement.Error.UnknownGeneric;
            }

            return responseBody;
        }

        /// <summary>
        /// Creates the code challenge.
        /// </summary>
        /// <returns>The code challenge.</returns>
        private string CreateCodeChallenge()
        {
            // 32 random bytes give a 43-character base64url verifier, which is inside the 43–128
            // length PKCE allows.
            byte[] data = new byte[32];
            var crypto = new RNGCryptoServiceProvider();
            crypto.GetBytes(data);
            // Base64 is made URL-safe by swapping '+' and '/' and dropping '=' padding. 32 bytes
            // give 44 characters with one '=', so 43 remain.
            this._codeVerifier = Convert.ToBase64String(data).Replace('+', '-').Replace('/', '_').Replace("=", string.Empty);
            var sha = new SHA256Managed();
            sha.ComputeHash(Encoding.UTF8.GetBytes(this._codeVerifier));
            // The challenge is the base64url SHA-256 of the verifier's ASCII text. It is 43
            // characters for the 32-byte hash.
            return Convert.ToBase64String(sha.Hash).Replace('+', '-').Replace('/', '_').Replace("=", string.Empty);
        }
    }
}
