/*
 * Sends one operation to the organization's IWS server and returns its typed result. SendAsync
 * wraps the payload and validation in an IwsRequest keyed by the organization's VpsId, serializes
 * it to XML, posts it and deserializes the answer. An error on the response or its payload is
 * thrown as IwsException; for either of the two session-expired errors, the owner is told through
 * onSessionInvalid first. An answer with no Ok part also throws.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.Iws;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ControlFailover
{
    /// <summary>
    /// The organization's IWS server reached through its SDK interface: one XML request per
    /// operation, posted to "sdk" under the organization's IWS base URL. An answer carrying an
    /// error becomes an <see cref="IwsException"/>; when the error means the session is no longer
    /// valid, the owner is told first so it drops the session.
    /// </summary>
    public class IwsServer
    {
        private const string SdkPath = "sdk";

        private readonly Organization organization;
        private readonly Action onSessionInvalid;

        public IwsServer(Organization organization, Action onSessionInvalid)
        {
            this.organization = organization;
            this.onSessionInvalid = onSessionInvalid;
        }

        public Organization Organization => organization;

        public async Task<TResult> SendAsync<TPayload, TResult>(TPayload payload, Validation validation, CancellationToken token = default(CancellationToken))
            where TPayload : RequestPayload
        {
            var request = new IwsRequest<TPayload>(organization.VpsId) { Validation = validation, Payload = payload };
            string body;
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(IwsRequest<TPayload>)).Serialize(writer, request);
                body = writer.ToString();
            }

            // Trimming and adding one slash makes the base end in exactly one '/', so Uri
            // resolution appends sdk instead of replacing the last segment: a base ending in /iws
            // or /iws/ both become /iws/sdk.
            var url = new Uri(new Uri(organization.IwsBaseUrl.TrimEnd('/') + "/"), SdkPath);
            string answer;
            using (var client = new HttpClient(DiContainer.Default.Resolve<IHttpMessageHandlerFactory>().Create()))
            {
                Logger.Verbose($"IwsServer: {payload.Operation} {payload.Arg}");
                var response = await client.PostAsync(url, new StringContent(body, Encoding.UTF8, "text/xml"), token);
                answer = await response.Content.ReadAsStringAsync();
            }

            var iwsResponse = new Deserializer().Deserialize<IwsResponse<TResult>>(answer);
            // The top-level error takes precedence over one inside the payload.
            var error = iwsResponse?.Error ?? iwsResponse?.Payload?.Error;
            if (error != null)
            {
                var exception = new IwsException(error);
                if (exception.Error == ErrorManagement.Error.PublishingSessionExpired || exception.Error == ErrorManagement.Error.PublishingAPISessionExpired)
                {
                    // The owner hears about the expired session before the exception is thrown, so
                    // this runs even when the caller catches the exception.
                    onSessionInvalid?.Invoke();
                }
                throw exception;
            }
            if (iwsResponse?.Payload?.Ok == null)
            {
                throw new IwsException(new ErrorResponse { Description = "Empty answer to " + payload.Operation });
            }
            return iwsResponse.Payload.Ok.ResponsePayload;
        }
    }
}
