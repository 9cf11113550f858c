/*
 * Runs the base client's send and download calls on the thread pool and turns Java I/O exceptions
 * into System.Net.WebException. Shared code can then treat network failures as one exception type.
 * Any other exception propagates unchanged.
 */
using System;
using System.Collections.Specialized;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Net;
using GarvaRel.Shared.Network;
using Java.IO;
using FileInfo = GarvaRel.Shared.Network.FileInfo;

namespace GarvaRel.Core.Android.Source.Network
{
    public class VanillaAndroidRestClient : RestClient
    {
        public VanillaAndroidRestClient(string baseUrl, NameValueCollection headers)
            : base(baseUrl, headers)
        {
        }

        protected override async Task<TResult> SendAsync<TResult>(int orgId, HttpRequestMessage request, string pathWithoutParams, CancellationToken token)
        {
            try
            {
                // Task.Run moves the base call off the caller's thread, such as the UI thread. Its
                // exceptions still surface through the await into the catch below.
                return await Task.Run(async () => await base.SendAsync<TResult>(orgId, request, pathWithoutParams, token));
            }
            catch (IOException ex)
            {
                // The Java exception is kept as InnerException, and its message is reused.
                throw new System.Net.WebException(ex.Message, ex);
            }
        }

        public override async Task<FileInfo> DownloadFileAsync(int orgId, string path, System.Collections.Generic.Dictionary<string, object> urlParams, CancellationToken token = default(CancellationToken))
        {
            try
            {
                // Same wrapping as SendAsync, applied to file downloads.
                return await Task.Run(async () => await base.DownloadFileAsync(orgId, path, urlParams, token));
            }
            catch (IOException ex)
            {
                throw new System.Net.WebException(ex.Message, ex);
            }
        }
    }
}
