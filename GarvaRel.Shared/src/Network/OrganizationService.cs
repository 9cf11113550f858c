/*
 * Fetches organization configuration, registers and unregisters the device address, and downloads
 * media and the organization logo through an AuthorizedPssServer. The constructor builds the
 * server object asynchronously: GetPssUrl decides which server URL to use, and every public method
 * awaits that task before touching server. The URL comes from the pssUrl argument when one is
 * given. Otherwise it comes from the stored organization, and failing that from the settings saved
 * for the user.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Network
{
    public class OrganizationService
    {
        /// <summary>
        /// Null until initTask completes. It is assigned only in GetPssUrl.
        /// </summary>
        private AuthorizedPssServer server;
        private string remotepssUrl = "";
        /// <summary>
        /// Awaited by each public method. If setup fails, the exception is rethrown on every later
        /// await.
        /// </summary>
        private readonly Task initTask;

        public OrganizationService(OrganizationUser user, string pssUrl, int orgId = -1)
        {
            // The async setup is awaited by each method before server is used, so any exception
            // it raises reaches the caller.
            initTask = GetPssUrl(user, pssUrl, orgId);
        }

        /// <summary>
        /// Chooses the URL in this order: a non-empty pssUrl argument; else, when orgId is not -1,
        /// the stored organization's RemotePssUrl; else the URL saved in settings for user.UserId.
        /// </summary>
        private async Task GetPssUrl(OrganizationUser user, string pssUrl, int orgId)
        {
            Logger.Info($"In method GetPssUrl with user: {(user != null ? "not null" : "null")}, pssUrl: {pssUrl}, orgId: {orgId}");

            if (string.IsNullOrEmpty(pssUrl))
            {
                var dao = DiContainer.Default.Resolve<IDao>();

                if (orgId != -1)
                {
                    var activeOrganization = await dao.Find<Organization>(orgId);
                    if (activeOrganization != null)
                    {
                        remotepssUrl = activeOrganization.RemotePssUrl;
                        Logger.Info($"activeOrganization is not null. remotepssUrl: {remotepssUrl}");
                    }
                }

                // Also reached when orgId is -1 or the organization is missing or has no URL. This
                // branch reads user.UserId.
                if (string.IsNullOrEmpty(remotepssUrl))
                {
                    remotepssUrl = Settings.Instance.GetRemotePssUrl(user.UserId);
                    Logger.Info("remotepssUrl: " + remotepssUrl);
                }
            }
            else
            {
                remotepssUrl = pssUrl;
            }

            server = new AuthorizedPssServer(remotepssUrl, user, orgId);
            // PssSerializer only deserializes and throws on Serialize.
            server.Serializer = new PssSerializer();
        }


        public async Task<Organization> GetOrganizationConfigurationAsync(VerifiedEmail verifiedEmail, long checkpoint = 0, CancellationToken token = default(CancellationToken))
        {
            // The checkpoint fills the {checkpoint} placeholder in the path and defaults to 0.
            var parameters = new Dictionary<string, object> { { "checkpoint", checkpoint } };

            Logger.Info("Get Configuration Sent");

            await initTask;

            // Passes -1 as the organization ID for this request.
            var response = await server.GetAsync<RemoteMobileConfiguration>(
                "/api/configurations/{checkpoint}", -1, parameters, token);

            if (!response.IsOkResponse())
            {
                Logger.Warn("Get Configuration Failure - " + response.StatusCodeString);
                throw RemoteReturnedNotOkException.FromResponse(response);
            }

            Logger.Info("Get Configuration Success - " + response.StatusCodeString);

            var mobileConfiguration = response.Result.MobileConfiguration;
            Logger.Info($"Org config received: IWS ID: {mobileConfiguration.Settings.IwsId} and VPS ID: {mobileConfiguration.Settings.VpsResource.VpsId}");
            // Combines the settings with the server's user into an Organization.
            return mobileConfiguration.Settings.Map(verifiedEmail, server.User);
        }

        public async Task RegisterDeviceAddressAsync(string deviceAddress, CancellationToken token = default(CancellationToken))
        {
            // The device address is Base64-encoded before it fills the path placeholder.
            var parameters = new Dictionary<string, object> { { "deviceAddress", TextUtils.Base64Encode(deviceAddress) } };
            await initTask;
            var response = await server.GetAsync<RegisterDeviceAddressResult>("/api/users/registerdeviceaddress/{deviceAddress}", -1, parameters, token);

            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
        }

        public async Task UnregisterDeviceAddressAsync(String deviceAddress, int orgId, CancellationToken token = default(CancellationToken))
        {
            Logger.Info($"In method: UnregisterDeviceAddressAsync with deviceAddress: {deviceAddress}, orgId: {orgId}");
            var parameters = new Dictionary<string, object> { { "deviceAddress", TextUtils.Base64Encode(deviceAddress) } };
            await initTask;
            // Unlike registration, which passes -1, this passes the caller's orgId.
            var response = await server.GetAsync<RegisterDeviceAddressResult>("/api/users/unregisterdeviceaddress/{deviceAddress}", orgId, parameters, token);

            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
        }

        /// <summary>
        /// Icon ids are used as the path unchanged, while media ids are appended to the multimedia
        /// endpoint.
        /// </summary>
        private static string GetResourcePath(String id, ResourceType resourceType)
        {
            switch (resourceType)
            {
                case ResourceType.Icon: return id; // icon id is actually the complete path at the moment
                case ResourceType.Media: return "api/multimedia/" + id;
                default: throw new InvalidOperationException("Unknown resource type " + resourceType);
            }
        }

        public async Task<FileInfo> DownloadResourceAsync(int orgId, String id, ResourceType resourceType, CancellationToken token)
        {
            await initTask;
            var fileDownloadResult = await server.DownloadFileAsync(GetResourcePath(id, resourceType), orgId, null, token);
            return fileDownloadResult;
        }

        /// <summary>
        /// Downloads the logo and saves it under a name built from the user ID and the logo ID. For
        /// example, user 42 and logo "abc" give "42-abc". It returns the name that SaveFile
        /// reports.
        /// </summary>
        public async Task<OrganizationIcon> DownloadOrgIconAsync(int orgId, string logoId, CancellationToken token)
        {
            await initTask;
            var fileDownloadResult = await server.DownloadFileAsync("/api/multimedia/{mediaid}", orgId, new Dictionary<string, object> { { "mediaid", logoId } }, token);

            var filename = DiContainer.Default.Resolve<IFileManager>().SaveFile(fileDownloadResult.DownloadedFileName, this.server.User.UserId + "-" + logoId);
            return new OrganizationIcon
            {
                FileName = filename,
                MediaId = logoId
            };
        }
    }
}
