/*
 * Factory-held REST client. CreateRestClient sets it up with an optional URL and headers, and each
 * call names an organization and a path. Every request takes an optional cancellation token, an
 * optional serializer alongside the Serializer property, and a baseUrl defaulting to an empty
 * string. Results come back deserialized as TResult, except for downloads.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using FileInfo = GarvaRel.Shared.Network.FileInfo;
using GarvaRel.Shared.Network;

namespace GarvaRel.Shared.Interface
{
    public interface IRestClientFactory
    {
        IRestSerializer Serializer { get; set; }
        void CreateRestClient(string pssUrl = "", NameValueCollection headers = null);
        Task<TResult> GetAsync<TResult>(int organizationId, string path, Dictionary<string, object> urlParams = null,
            CancellationToken token = default, IRestSerializer serializer = null, string baseUrl ="");
        Task<TResult> PostAsync<TResult>(int organizationId, string path, Dictionary<string, object> urlParams,
            object body, CancellationToken token = default, IRestSerializer serializer = null, string baseUrl = "");
        /// <summary>
        /// Overload resolution matters here: a Dictionary&lt;string, object&gt; passed as the body
        /// binds to this bodyParams overload, not to the object-body one above, because the
        /// parameter type is the more specific match.
        /// </summary>
        Task<TResult> PostAsync<TResult>(int organizationId, string path, Dictionary<string, object> urlParams,
            Dictionary<string, object> bodyParams, CancellationToken token = default,
            IRestSerializer serializer = null, string baseUrl = "");
        /// <summary>
        /// FileInfo here resolves through the alias to GarvaRel.Shared.Network.FileInfo.
        /// </summary>
        Task<FileInfo> DownloadFileAsync(int organizationId, string path, 
            Dictionary<string, object> urlParams, CancellationToken token = default, 
            IRestSerializer serializer = null, string baseUrl = "");
        /// <summary>
        /// Report uploads pair the Report with its ReportMediaInfo in a single call.
        /// </summary>
        Task<TResult> PostAsync<TResult>(int organizationId, string path, Dictionary<string, object> urlParams,
            Report report, ReportMediaInfo mediaInfo, CancellationToken token = default,
            IRestSerializer serializer = null, string baseUrl = "");
        Task<TResult> PutAsync<TResult>(int organizationId, string path, object body, CancellationToken token = default,
            IRestSerializer serializer = null, string baseUrl = "");
        Task<TResult> DeleteAsync<TResult>(int organizationId, string path, Dictionary<string, object> urlParams = null,
            CancellationToken token = default, IRestSerializer serializer = null, string baseUrl = "");
    }
} 
