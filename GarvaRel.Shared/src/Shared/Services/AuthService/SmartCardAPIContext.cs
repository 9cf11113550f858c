/*
 * Runs certificate (smart card) sign-in through a shared instance. AuthenticateAPIUserAsync
 * creates a TaskCompletionSource, starts a fire-and-forget flow and returns the pending task. That
 * flow deletes any stored token and asks the platform environment to open the organization's MTLS
 * token service. OnPageLoading then reads "token=" or "error=" from each loaded URI, saves the
 * token or maps the error code, and completes the task. One field and one static flag track a
 * single flow at a time.
 */
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Shared.Services.AuthService
{
    // Singleton instance for SmartCardAPIContext
    public class SmartCardAPIContext : BaseAPIContext
    {
        /// <summary>
        /// The lock makes concurrent first accesses share one instance.
        /// </summary>
        public static SmartCardAPIContext Instance {
            get {
                lock (padlock) {
                    if (instance == null) {
                        instance = new SmartCardAPIContext();
                    }
                    return instance;
                }
            }
        }
        //This is the URI to which access token data will be returned via a GET after  the certificate authorization
        public override Uri RedirectionEndpoint {
            get {
                return new Uri(PlatformFeaturesExtensions.IWSAPIRedirectURI());
            }
        }
        // Derived credentials access token endpoint
        public override Uri GetAccessTokenEndPoint(int orgId)
        {
            Organization tmpOrg;
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out tmpOrg) == true)
            {
                // The path ends in "?", so StartAuthenticationAsync appends query parameters
                // directly. Unknown organizations yield null.
                return new Uri(tmpOrg.IwsBaseUrl + "/selfservice/authcac/MTLSTokenService.aspx?");
            }
            return null;
        }
        public override Error SmartCardAuthError { get; set; }
        /// <summary>
        /// Completed with TrySetResult, so later attempts to finish the same flow are ignored.
        /// </summary>
        TaskCompletionSource<Error> authStatusTask;
        /// <summary>
        /// Ignores every URI until StartAuthenticationAsync has set IsAuthenticationStarted.
        /// </summary>
        public override async void OnPageLoading(Uri uri)
        {
            if (IsAuthenticationStarted)
            {
                var error = Error.CertificateAuthenticationFails;

                // Example: "?token=abc" has "=" at 6, giving Substring(1, 5), which is "token". A
                // query with no "=" gives an empty key, so neither branch runs and the task
                // completes with CertificateAuthenticationFails.
                var queryUri = uri.Query.IndexOf("=") > 0 ? uri.Query.Substring(uri.Query.IndexOf("?") + 1, uri.Query.IndexOf("=") - 1) : string.Empty;
                if (queryUri.ToUpper().Equals("TOKEN"))
                {
                    // Takes everything after the first "=" as the token.
                    var accessToken = uri.Query.Substring(uri.Query.IndexOf("=") + 1); //Extracting the Access Token from f"token={access_token}";
                    Logger.Verbose("Derived credentials Access Token received");

                    // Uses the static OrgId and the OrgCode set when the flow started; no refresh
                    // token is kept.
                    await SaveAccessTokenInDB(OrgId, OrgCode, accessToken, string.Empty);
                    error = Error.IWSAPIAuthenticationSuccess;
                    SmartCardAuthError = Error.Ok;
                }
                else if (queryUri.ToUpper().Equals("ERROR"))
                {
                    var authErrorStatusCode = uri.Query.Substring(uri.Query.IndexOf("=") + 1); //Extracting the error status code from f"error={error_status_code}";
                    Logger.Info("Derived credentials error code:" + authErrorStatusCode);
                    error = Error.CertificateAuthenticationFails;
                    // Example: "1030" maps to CertificateInvalidOrgCode; any code not listed maps
                    // to UnknownGeneric.
                    SmartCardAuthError = MapToAuthenticationError(authErrorStatusCode);
                }
                authStatusTask.TrySetResult(error);
                // Cleared after completing, so later page loads no longer affect this flow.
                IsAuthenticationStarted = false;
            }
        }
        private Error MapToAuthenticationError(string errorCode)
        {
            switch (errorCode)
            {
                case "1020": return Error.CertificateInvalidRedirectUri;
                case "1030": return Error.CertificateInvalidOrgCode;
                case "2010": return Error.CertificateMTLSNotConfigured;
                case "2030": return Error.CertificateInvalid;
                case "3010": return Error.CertificateUserNotFound;
                case "3020": return Error.CertificateUserNotActive;
                case "4010": return Error.CertificateServiceError;
                case "1040": return Error.CertificateAuthCancelled;
                default: return Error.UnknownGeneric;
            }
        }
        /// <summary>
        /// Being async void, this reports its outcome only through authStatusTask. When offline it
        /// finishes with CannotConnect before touching the stored token.
        /// </summary>
        private async void StartAuthenticationAsync(int orgId, string orgCode)
        {
            Logger.Info("SmartCardAPIContext: Start Authentication");
            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected == false)
            {
                authStatusTask.TrySetResult(Error.CannotConnect);
                return;
            }
            OrgCode = orgCode;
            OrgId = orgId;
            // Deleting first means a failed or cancelled sign-in leaves no old token behind.
            await DeleteAccessTokenFromDBAsync(orgId, orgCode); //Deleting the existing access token from DB
            Uri endPoint = GetAccessTokenEndPoint(orgId);
            // If the organization is not connected, this finishes authStatusTask with
            // CertificateAuthenticationFails and returns.
            if (endPoint == null)
            {
                authStatusTask.TrySetResult(Error.CertificateAuthenticationFails);
                return;
            }
            // Builds the endpoint followed by "orgcode=<code>&callbackuri=<redirect URI>",
            // inserting both values as given.
            Uri authorityAuthenticateUrl = new Uri(endPoint.OriginalString + "orgcode=" + orgCode + "&callbackuri=" + RedirectionEndpoint.OriginalString);

            await DiContainer.Default.Resolve<Shared.Interface.IEnvironment>().SmartCardAuthenticationAsync(authorityAuthenticateUrl);
            // Set only after SmartCardAuthenticationAsync completes; OnPageLoading acts on a URI
            // only once this flag is true.
            IsAuthenticationStarted = true;
        }
        /// <summary>
        /// Static, so shared by every instance, including ones made through the public constructor.
        /// </summary>
        private static bool IsAuthenticationStarted = false;
        public override Task<Error> AuthenticateAPIUserAsync(int orgId, string orgCode)
        {
            // Each call replaces the field, so OnPageLoading completes only the latest caller's
            // task.
            authStatusTask = new TaskCompletionSource<Error>();
            StartAuthenticationAsync(orgId,orgCode);
            return authStatusTask.Task;
        }
        public override Task<Error> GetAccessTokenUsingRefreshTokenAsync(int orgId, string connectedOrgCode)
        {
            // Always unauthorized, since this flow stores no refresh token.
            return Task.FromResult(Error.IWSAPIErrorUnauthorized);
        }
        public SmartCardAPIContext() { }
        private static SmartCardAPIContext instance = null;
        private static readonly object padlock = new object();
    }
}
