using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ControlFailover
{
    /// <summary>
    /// What the SDK publishing and reporting services share: requests go to the IWS server with
    /// the operator's session or the user's API access token; an expired token is renewed through
    /// the base service.
    /// </summary>
    public abstract class SdkService : BaseAPIService
    {
        protected readonly IwsServer server;

        protected SdkService()
        {
        }

        protected SdkService(IwsServer server, string sessionOrAccessToken, bool isAccessToken)
        {
            this.server = server;
            validation = new Validation(sessionOrAccessToken, isAccessToken);
        }

        /// <summary>
        /// The user's API access token for the organization, signing in first when none is stored.
        /// </summary>
        public async Task<string> GetAccessTokenAsync(int orgId, string orgCode)
        {
            if (await AuthenticateIfNeededAsync(orgId, orgCode) != Error.IWSAPIAuthenticationSuccess)
            {
                return null;
            }
            return await context.GetAccessTokenFromDBAsync(orgId, orgCode);
        }

        protected Task<RemoteIWSAPIResponse<TResult>> SendAsync<TPayload, TAnswer, TResult>(
            Func<TPayload> payload, Func<TAnswer, TResult> map, Func<Error, Task<bool>> executeOnError, CancellationToken token)
            where TPayload : RequestPayload
        {
            return ProcessRequestForPublishSDK<TResult>(server.Organization.Id, async (arg, cancellationToken) =>
            {
                var response = new RemoteIWSAPIResponse<TResult>();
                try
                {
                    response.Result = map(await server.SendAsync<TPayload, TAnswer>(payload(), validation, cancellationToken));
                    response.ErrorStatusCode = Error.IWSAPIResponseSuccess;
                }
                catch (IwsException e)
                {
                    Logger.Error("SDK request failed: " + e);
                    response.ErrorStatusCode = e.Error;
                }
                return response;
            }, executeOnError, null, token);
        }

        protected static Task<RemoteIWSAPIResponse<TResult>> NotSupported<TResult>(string operation)
        {
            Logger.Info($"{operation} is not offered by the SDK interface");
            return Task.FromResult(new RemoteIWSAPIResponse<TResult> { ErrorStatusCode = Error.PublishingUnknownError });
        }
    }
}
