using System;
using GarvaRel.Shared.ErrorManagement;
using System.Threading.Tasks;

namespace Shared.Services.AuthService
{
    /// <summary>
    /// Access token handling per organization, stored and refreshed in the database.
    /// </summary>
    public interface IAPIContext
    {
        /// <summary>
        /// OAuth1 provides RedirectionEndpoint property which is required to fetch
        /// Authorization code from redirect Url. This property is not used in OAuth2.
        /// For this interface compatibility this property is added for OAuth2.
        /// RedirectionEndpoint is also required to unify the existing SAML code path.
        /// </summary>
        /// <value>The redirect endpoint URI.</value>
        Uri RedirectionEndpoint { get; }
        /// <summary>
        /// Token endpoint differs per organization id.
        /// </summary>
        Uri GetAccessTokenEndPoint(int orgId);
        /// <summary>
        /// Holds the last smart card sign-in error.
        /// </summary>
        Error SmartCardAuthError { get; set; }
        /// <summary>
        /// Reads a stored token for the organization id and code.
        /// </summary>
        Task<string> GetAccessTokenFromDBAsync(int orgId, string orgCode);
        Task<Error> AuthenticateAPIUserAsync(int orgId, string orgCode);
        /// <summary>
        /// Gets a new access token from the refresh token.
        /// </summary>
        Task<Error> GetAccessTokenUsingRefreshTokenAsync(int orgId, string connectedOrgCode);
        /// <summary>
        /// Deletes the stored token for the organization.
        /// </summary>
        Task DeleteAccessTokenFromDBAsync(int orgId, string orgCode);
        /// <summary>
        /// Called for each URI the sign-in page loads.
        /// </summary>
        void OnPageLoading(Uri uri);
    }
}
