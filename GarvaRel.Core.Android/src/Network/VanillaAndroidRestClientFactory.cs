/*
 * Keeps a single VanillaAndroidRestClient that every request goes through. CreateRestClient must
 * run before any other member, because all of them dereference restClient. Each request method
 * first replaces the client's serializer when one is passed, then forwards to the matching client
 * call. A serializer set this way stays in place for later calls.
 */
using System.Collections.Specialized;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Net;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using FileInfo = GarvaRel.Shared.Network.FileInfo;

namespace GarvaRel.Core.Android.Source.Network
{
    public class VanillaAndroidRestClientFactory : IRestClientFactory
    {
        /// <summary>
        /// Public and settable. CreateRestClient replaces it with a new client.
        /// </summary>
        public VanillaAndroidRestClient restClient { get; set; }

        /// <summary>
        /// Reads and writes pass straight through to the current client, so this fails when no
        /// client has been created yet.
        /// </summary>
        public IRestSerializer Serializer
        {
            get
            {
                return restClient.Serializer;
            }

            set
            {
                restClient.Serializer = value;
            }
        }

        /// <summary>
        /// Defaults to an empty base URL and null headers, both passed unchanged to the client's
        /// constructor.
        /// </summary>
        public void CreateRestClient(string pssUrl = "", NameValueCollection headers = null)
        {
            restClient = new VanillaAndroidRestClient(pssUrl, headers);
        }


        public Task<FileInfo> DownloadFileAsync(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            // The serializer change is not undone. For example, GetAsync with serializer S1
            // followed by PostAsync with null still uses S1.
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            return restClient.DownloadFileAsync(orgId, path, urlParams, token);
        }

        public Task<TResult> GetAsync<TResult>(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams = null, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            // Forwards with the same arguments.
            return restClient.GetAsync<TResult>(orgId,path, urlParams, token);
        }

        public Task<TResult> PostAsync<TResult>(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams, System.Collections.Generic.Dictionary<string, object> bodyParams, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            // Dictionary body overload; the parameters are forwarded as given.
            return restClient.PostAsync<TResult>(orgId, path, urlParams, bodyParams, token);
        }

        public Task<TResult> PostAsync<TResult>(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams, object body, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            // Object body overload, chosen by argument type.
            return restClient.PostAsync<TResult>(orgId, path, urlParams, body, token);
        }

        public Task<TResult> PostAsync<TResult>(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams, Report report, ReportMediaInfo mediaInfo, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            // Report upload overload; the report and media info are passed through to the client.
            return restClient.PostAsync<TResult>(orgId, path, urlParams, report, mediaInfo, token);
        }

        public Task<TResult> PutAsync<TResult>(int orgId, string path, object body, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            // Passes null for the URL parameters, because this overload takes none.
            return restClient.PutAsync<TResult>(orgId,path, null, body, token);
        }

        public Task<TResult> DeleteAsync<TResult>(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams = null, CancellationToken token = default(CancellationToken), IRestSerializer serializer = null, string baseUrl = "")
        {
            if (serializer != null)
            {
                restClient.Serializer = serializer;
            }
            // Forwards the URL parameters as given, including null.
            return restClient.DeleteAsync<TResult>(orgId, path, urlParams, token);
        }
    }
}
