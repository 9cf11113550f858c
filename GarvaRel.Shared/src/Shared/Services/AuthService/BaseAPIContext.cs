/*
 * Defines the shared base for API sign-in contexts. It keeps a per-instance, three-state cache of
 * whether the product API answers for an organization. It also saves, reads and deletes access
 * tokens in a local table, matching rows on the lowercased org code, the organization's IWS id and
 * its user id. Subclasses supply the redirect URI, the token endpoint and the sign-in flow, and
 * call SaveAccessTokenInDB once a token arrives. Saving or deleting a token for the primary
 * organization also calls UpdateLogOutFeatureAsync.
 */
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using System;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Interface;

namespace Shared.Services.AuthService
{
    abstract public class BaseAPIContext : IAPIContext
    {
        /// <summary>
        /// This is the URI to which access token data will be returned via a GET after
        /// the OAuth2 authorization server signs in and grants authorization.
        /// </summary>
        public abstract Uri RedirectionEndpoint { get; }
        /// <summary>
        /// OrgCode belongs to each instance, but OrgId is static, so every context and instance
        /// shares one value and the latest setter wins.
        /// </summary>
        public string OrgCode { get; set; }
        public static int OrgId { get; set; }
        /// <summary>
        /// NOT_INITIALIZED means the next IsAPIAvailable call asks the server; YES and NO are
        /// answers cached from an earlier probe.
        /// </summary>
        private enum ProductAPIAvailable { NOT_INITIALIZED, YES, NO };
        ProductAPIAvailable IsProductAPIAvailable { get; set; }
        abstract public Task<Error> AuthenticateAPIUserAsync(int orgId, string orgCode);
        abstract public Task<Error> GetAccessTokenUsingRefreshTokenAsync(int orgId, string connectedOrgCode);
        abstract public GarvaRel.Shared.ErrorManagement.Error SmartCardAuthError { get; set; }
        abstract public void OnPageLoading(Uri uri);
        abstract public Uri GetAccessTokenEndPoint(int orgId);
        /// <summary>
        /// Resets the cache so that the next IsAPIAvailable call probes the server again.
        /// </summary>
        public void ProductApiInitialization()
        {
            IsProductAPIAvailable = ProductAPIAvailable.NOT_INITIALIZED;
            Logger.Info("APIContext : Product API Available: " + IsProductAPIAvailable.ToString());
        }
        /// <summary>
        /// Returns the cached answer only when the organization's flag is true. Example: flag true
        /// and state YES gives true with no network call; flag false gives a fresh probe even if
        /// the state was YES.
        /// </summary>
        public async Task<bool> IsAPIAvailable(Organization organization)
        {
            try
            {
                if (!organization.IsProductAPIAvailable)
                {
                    IsProductAPIAvailable = ProductAPIAvailable.NOT_INITIALIZED;
                }
                if (IsProductAPIAvailable == ProductAPIAvailable.NOT_INITIALIZED)
                {
                    IWSApiServer tmpIwsApiContext = new IWSApiServer(organization);
                    bool available = await tmpIwsApiContext.IsAPIAvailable();
                    if (available)
                    {
                        IsProductAPIAvailable = ProductAPIAvailable.YES;
                    }
                    else
                    {
                        IsProductAPIAvailable = ProductAPIAvailable.NO;
                    }
                    // Copies the probe result onto the organization, so a false result forces a
                    // new probe on the next call.
                    organization.IsProductAPIAvailable = available;
                    return available;
                }
                else if (IsProductAPIAvailable == ProductAPIAvailable.YES)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // On any failure the organization is marked unavailable and the cache is reset, so
                // the next call tries again.
                Logger.Info("" + ex.Message);
                organization.IsProductAPIAvailable = false;
                IsProductAPIAvailable = ProductAPIAvailable.NOT_INITIALIZED;
                Logger.Info("Product API Available: " + IsProductAPIAvailable.ToString());
                return false;
            }
        }
        /// <summary>
        /// Indexes Configurations directly, without the TryGetValue check used by the read and
        /// delete methods, so orgId must already be configured.
        /// </summary>
        protected async Task SaveAccessTokenInDB(int orgId, string orgCode, string accesToken, string refreshToken)
        {
            Logger.Info("Save Access Token in DB");
            var tmpDao = DiContainer.Default.Resolve<IDao>();
            APITokenTable tokenTable = new APITokenTable();
            tokenTable.IWSID = OrganizationConnection.Configurations[orgId].IwsID;
            // Stored in lowercase because Find compares against orgCode.ToLower().
            tokenTable.OrgCode = orgCode.ToLower();
            tokenTable.ProviderID = " ";
            tokenTable.AccessToken = accesToken;
            tokenTable.RefreshToken = refreshToken;
            tokenTable.UserID = OrganizationConnection.Configurations[orgId].User.UserId;
            // Replaces an existing row with the same key rather than adding a second one.
            await tmpDao.InsertOrReplace(tokenTable);
            if (orgId == Settings.Instance.PrimaryOrganizationId) {
                // get entitlements for primary organization
                await OrganizationConnection.Instance.UpdateLogOutFeatureAsync();
            }
        }
        /// <summary>
        /// Does nothing when the organization is not configured. The primary-organization refresh
        /// runs even when no row was found to delete.
        /// </summary>
        public async Task DeleteAccessTokenFromDBAsync(int orgId, string orgCode)
        {
            Organization tmpOrg;
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out tmpOrg) == false)
            {
                return;
            }
            var tmpDao = DiContainer.Default.Resolve<IDao>();
            var availableTokenTable = await tmpDao.Find<APITokenTable>(x => x.OrgCode == orgCode.ToLower() && x.IWSID == tmpOrg.IwsID && x.UserID == tmpOrg.User.UserId);
            if (availableTokenTable != null) {
                await tmpDao.Delete(availableTokenTable);
            }
            if (orgId == Settings.Instance.PrimaryOrganizationId) {
                // get entitlements for primary organization
                await OrganizationConnection.Instance.UpdateLogOutFeatureAsync();
            }
        }
        /// <summary>
        /// Returns null both when the organization is unknown and when no row matches its code, IWS
        /// id and user.
        /// </summary>
        public async Task<string> GetAccessTokenFromDBAsync(int orgId, string orgCode)
        {
            Organization tmpOrg;
            Logger.Info("Get Access Token from DB");
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out tmpOrg) == true)
            {
                var tmpDao = DiContainer.Default.Resolve<IDao>();
                var availableTokenTable = await tmpDao.Find<APITokenTable>(x => x.OrgCode == orgCode.ToLower() && x.IWSID == tmpOrg.IwsID && x.UserID == tmpOrg.User.UserId);
                if (availableTokenTable != null)
                {
                    return availableTokenTable.AccessToken;
                }
            }
            return null;
        }
        /// <summary>
        /// Any non-null stored token counts, including an empty string.
        /// </summary>
        public async Task<bool> IsAuthenticationAccessTokenAvailable(int orgId,String orgCode)
        {
            var accessToken = await GetAccessTokenFromDBAsync(orgId,orgCode);
            if (accessToken == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares case-insensitively against every configured organization and returns false when
        /// none are configured; orgCode must not be null.
        /// </summary>
        public bool IsOrgCodeIsForConnectedOrg(string orgCode)
        {
            bool isOrgCodeIsConnectedOrgCode=false;
            foreach (var org in OrganizationConnection.Configurations.Values)
            {
                if (orgCode.ToLower().Equals(org.Code.ToLower()))
                {
                    isOrgCodeIsConnectedOrgCode = true;
                    break;
                }
            }
            return isOrgCodeIsConnectedOrgCode;
        }

    }
}
