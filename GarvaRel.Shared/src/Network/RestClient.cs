/*
 * Wraps HttpClient for calls to the PSS API. Each public verb builds a request from a relative
 * path template and URL parameters, then hands it to SendAsync. SendAsync checks connectivity,
 * times the call, deserializes the body with the pluggable Serializer and maps failures to the
 * app's exceptions. A 301 response is followed once, to the scheme and host in its Location
 * header, after the instance's HttpClient is rebuilt for that host with the same default headers.
 * If the 301 body marks a PSS migration and the retry succeeds, the new URL is saved to Settings
 * and the database, and the organization's live alerts are ended.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Utils;
using global::Shared.Utils;
using Plugin.Connectivity;
namespace GarvaRel.Shared.Network
{
    public class RestClient
    {
        /// <summary>
        /// Replaced by CreateHttpClient whenever a 301 is followed, so all later calls on this
        /// instance go to the redirected host, whether or not the URL is saved.
        /// </summary>
        private HttpClient client;
        /// <summary>
        /// Base URL read by the protected PutAsync; it changes only when SavePssUrlAsync saves a
        /// migrated URL.
        /// </summary>
        private string baseUrl;
        /// <summary>
        /// Default headers kept so that a client rebuilt after a redirect carries the same headers;
        /// may be null.
        /// </summary>
        private NameValueCollection headers;
        /// <summary>
        /// Set from the first response of each send, before any redirect is followed; the catch
        /// blocks pass it to the status-to-exception mapping.
        /// </summary>
        private HttpStatusCode StatusCode;

        /// <summary>
        /// Greedy pattern from the first '{' to the last '}', used only to shorten paths written to
        /// the log.
        /// </summary>
        private static readonly Regex paramPlaceholderRegex = new Regex("{.*}");
        /// <summary>
        /// Resolves the RestClientFactory delegate from the DI container and invokes it, so the
        /// concrete client type is decided by that registration.
        /// </summary>
        public static RestClient CreateRestClient(string baseUrl, NameValueCollection headers = null)
        {
            var restClient = DiContainer.Default.Resolve<RestClientFactory>();
            return restClient(baseUrl, headers);
        }

        /// <summary>
        /// The HttpClient is built immediately; Serializer defaults to RestJsonSerializer and can
        /// be replaced before any call.
        /// </summary>
        public RestClient(string baseUrl, NameValueCollection headers = null)
        {
            this.baseUrl = baseUrl;
            this.headers = headers;
            CreateHttpClient(baseUrl, headers);
            Serializer = new RestJsonSerializer();
        }

        private void CreateHttpClient(string url, NameValueCollection lstHeaders)
        {
            // The message handler comes from the registered factory, so that factory decides how
            // the handler is configured.
            HttpMessageHandler handler = DiContainer.Default.Resolve<IHttpMessageHandlerFactory>().Create();
            client = new HttpClient(handler);
            // The trailing slash matters because request URIs are relative: with a base ending in
            // '/api' a relative 'events' replaces 'api', while with '/api/' it resolves to
            // '/api/events'.
            client.BaseAddress = new Uri(EnsureEndsWithSlash(url));
            // TryAddWithoutValidation accepts a User-Agent value that the header parser would
            // otherwise reject.
            client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", Settings.Instance.UserAgent);
            if (lstHeaders != null)
            {
                // Add validates names and values, so a malformed entry throws here, either at
                // construction or when a redirect rebuilds the client.
                Array.ForEach(lstHeaders.AllKeys, name => client.DefaultRequestHeaders.Add(name, lstHeaders[name]));
            }

        }
        private string EnsureEndsWithSlash(string baseUrl)
        {
            // Ordinal check: a URL ending in 'api' gains a trailing '/', and one already ending in
            // '/' is returned unchanged.
            if (!baseUrl.EndsWith("/", StringComparison.Ordinal))
            {
                baseUrl = baseUrl + "/";
            }
            return baseUrl;
        }

        private static void VerifyConnectivity()
        {
            // Called before each try block, so an offline device fails at once with CannotConnect,
            // with no error log and no timing entry.
            if (!CrossConnectivity.Current.IsConnected)
            {
                Logger.Verbose("Device is not connected, skipping web request");
                throw new GarvaRelException(Error.CannotConnect);
            }
        }

        public IRestSerializer Serializer { get; set; }

        public Task<TResult> GetAsync<TResult>(int orgId, string path,
            Dictionary<string, object> urlParams = null, CancellationToken token = default(CancellationToken))
        {
            // The path template, placeholders still in it, is passed on for logging rather than
            // the filled-in URL.
            var request = CreateRequest(path, urlParams, HttpMethod.Get);
            return SendAsync<TResult>(orgId, request, path, token);
        }


        public Task<TResult> DeleteAsync<TResult>(
           int orgId,
           string path,
           Dictionary<string, object> urlParams = null,
           CancellationToken token = default(CancellationToken))
        {
            var request = CreateRequest(path, urlParams, HttpMethod.Delete);
            return SendAsync<TResult>(orgId, request, path, token);
        }

        #region Migration Changes

        /// <summary>
        /// Added for migration flow.
        /// Check whether PsS is migrated or not.
        /// </summary>
        /// <returns><c>True</c>, if PSS is being redirected for Migration Activity, <c>false</c> otherwise.</returns>
        /// <param name="response">Response.</param>
        private bool RedirectionForMigration(HttpResponseMessage response)
        {
            // Compared case-insensitively against the StatusCodeString parsed from the 301
            // response body.
            var migrationCheck = "PssUrlPermanentRedirect";
            var isPssMigrated = false;
            try
            {
                // Reads the 301 body synchronously and parses it as a RemoteResponse. Any failure,
                // including a null StatusCodeString, is logged and counts as no migration.
                var json = Serializer.Deserialize<RemoteResponse<string>>(response.Content.ReadAsStringAsync().Result);
                if (json != null && String.Equals(json.StatusCodeString.ToUpper(), migrationCheck.ToUpper(), StringComparison.OrdinalIgnoreCase))
                {
                    isPssMigrated = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error in Redirection for migration : " + ex.Message);
            }
            return isPssMigrated;
        }




        /// <summary>
        /// Clone the specified httprequestMessage.
        /// </summary>
        /// <returns>The clone.</returns>
        /// <param name="req">Req.</param>
        /// <param name="response">Response.</param>
        /// <param name="newUri">New URI.</param>
        private HttpRequestMessage Clone(HttpRequestMessage req, HttpResponseMessage response, string newUri)
        {
            Logger.Info("Create clone of request message");
            // The clone gets the absolute redirected URI, so the rebuilt client's base address
            // does not change it. Only content, version and properties are carried over;
            // per-request headers are not.
            HttpRequestMessage clone = new HttpRequestMessage(req.Method, newUri);
            // Copy the request content for every method other than GET.
            if (req.Method != HttpMethod.Get)
            {
                // The same content instance is assigned to the clone.
                clone.Content = req.Content;
            }
            clone.Version = req.Version;

            foreach (var prop in req.Properties)
            {
                clone.Properties.Add(prop);
            }
            return clone;
        }
        /// <summary>
        /// Save the specified new regional PSS url in DB and Update in settings.
        /// </summary>
        /// <returns>The PSS URL async.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="newRegionalPssUrl">New regional PSS URL.</param>
        private async Task SavePssUrlAsync(int orgId, string newRegionalPssUrl)
        {
            Logger.Info("Save new regional pss url");
            // A non-positive orgId returns before anything is saved, so Settings and baseUrl keep
            // the old URL even though the client has already been rebuilt for the new host.
            if (orgId <= 0)
            {
                Logger.Info("Save new regional pss url");
                return;
            }
            // Only an organization found in the loaded configurations has its stored regional URL
            // updated. Otherwise the new URL is only logged, but Settings and baseUrl still change
            // below.
            if (OrganizationConnection.Configurations.TryGetValue(orgId, out Organization organization))
            {
                Logger.Verbose("New Regional Pss:" + newRegionalPssUrl + "for orgaization: " + organization.Name);
                await UpdateDB.UpdateRegionalPssInDb(organization, newRegionalPssUrl);
            }
            else
            {
                Logger.Verbose("New Regional Pss:" + newRegionalPssUrl);
            }

            Settings.Instance.PssUrl = newRegionalPssUrl;
            baseUrl = newRegionalPssUrl;
        }


        /// <summary>
        /// Redirecteds for migration from the header.
        /// </summary>
        /// <returns>The for migration from header.</returns>
        /// <param name="response">Response.</param>
        private string RedirectedUrlFromResponseHeader(HttpResponseMessage response)
        {
            Logger.Verbose("Redirect Uri: " + response.Headers.Location.ToString());
            var redirectedUrl = "";
            try
            {
                // The Location header must be absolute; a relative value fails to parse, and the
                // method then returns an empty string.
                Uri uri = new Uri(response.Headers.Location.ToString());
                // Only scheme and host are kept, so any port, path and query in the Location are
                // dropped; the caller appends the original request path.
                redirectedUrl = uri.Scheme + "://" + uri.Host;
            }
            catch (Exception ex)
            {
                Logger.Error("Error in extracting location header : " + ex.Message);
            }
            return redirectedUrl;
        }

        #endregion


        /// <summary>
        /// Sends a prepared request and deserializes a successful body into TResult. The steps run
        /// in this order: connectivity check, send, an optional single redirect with client rebuild
        /// and migration save, body read, success check, deserialize. The body is read before
        /// EnsureSuccessStatusCode so that a 400 response's content can reach IWSAPIException.
        /// Errors are translated and rethrown, and elapsed time is logged for every call that
        /// reaches the try.
        /// </summary>
        protected virtual async Task<TResult> SendAsync<TResult>(int orgId,
            HttpRequestMessage request,
            string pathWithoutParams,
            CancellationToken token)
        {
            VerifyConnectivity();
            var watch = Stopwatch.StartNew();
            var responseContent = string.Empty;
            try
            {
                var response = await client.SendAsync(request, token);
                DiagnosticsQueue.Instance.Enqueue(request, response);
                StatusCode = response.StatusCode;
                Logger.Info("Response Status code :" + StatusCode.ToString());

                // Only 301 (Moved) takes the redirect branch; any other status goes straight to
                // the body read.
                if (StatusCode == HttpStatusCode.Moved)
                {
                    Logger.Info("Response Status code :" + HttpStatusCode.Moved.ToString());
                    var newRegionalPssUrl = RedirectedUrlFromResponseHeader(response);

                    // Only AbsolutePath is appended, so the query string is dropped: a request for
                    // '/api/events?x=1' is retried as the new scheme and host plus '/api/events'.
                    var newUri = newRegionalPssUrl + request.RequestUri.AbsolutePath;
                    Logger.Verbose("New Uri: " + newUri);
                    // Logs the retry URI a second time, as Base64 of its UTF-8 bytes.
                    Logger.Info(Convert.ToBase64String(Encoding.UTF8.GetBytes(newUri)));
                    // This must run before the retry so that the 301 body is inspected rather than
                    // the new response.
                    var blnMigration = RedirectionForMigration(response);
                    var cloneNewReq = Clone(request, response, newUri);

                    //Default Headers will be saved with the HTTPClient Instance, adding CreateHttpClient , in case of migration to create a new httpclient instance to attached with default headers.
                    CreateHttpClient(EnsureEndsWithSlash(newRegionalPssUrl), headers);
                    // The retry is sent only once; a further 301 is not followed and then fails at
                    // EnsureSuccessStatusCode, which accepts only 2xx.
                    response = await client.SendAsync(cloneNewReq, token);
                    // The original request is queued together with the retried response.
                    DiagnosticsQueue.Instance.Enqueue(request, response);
                    // The URL is saved only when all three conditions hold: the retry returned
                    // 200, the 301 body marked a migration, and IsOkResponse on the retried body
                    // returned true.
                    if (response.StatusCode == HttpStatusCode.OK && blnMigration &&
                        PSSStatusCodeCheck<TResult>(response))
                    {
                        await SavePssUrlAsync(orgId, newRegionalPssUrl);
                        // Live alerts for the organization are ended only after the new URL has
                        // been saved.
                        await UpdateDB.EndLiveAlerts(orgId);
                    }
                }
                if (response.Content != null)
                {
                    responseContent = await response.Content.ReadAsStringAsync();
                }
                response.EnsureSuccessStatusCode();
                Logger.Trace("SendAsync content = " + responseContent);
                return Serializer.Deserialize<TResult>(responseContent);
            }
            catch (Exception ex)
            {
                // Status mapping runs first; a cancellation that did not come from the caller's
                // token then becomes an "HTTP Timeout" HttpRequestException.
                ex = TranslateIWSApiException(ex, StatusCode, responseContent);
                ex = TranslateTimeoutException(ex, token);
                Logger.Error(new LoggerParams().WithMessage(GetLogErrorText(pathWithoutParams, ex)));
                throw ex;
            }
            finally
            {
                watch.Stop();
                Logger.Info(GetLogEllapsedText(orgId, pathWithoutParams, request, watch));
            }
        }
        /// <summary>
        /// Follows the same flow as SendAsync, but first resets the base address to baseUrl and
        /// reads the body only after EnsureSuccessStatusCode.
        /// </summary>
        protected virtual async Task<TResult> PutAsync<TResult>(int orgId,
            HttpRequestMessage request,
            string pathWithoutParams,
            CancellationToken token)
        {
            VerifyConnectivity();
            var watch = Stopwatch.StartNew();
            try
            {
                client.BaseAddress = new Uri(EnsureEndsWithSlash(baseUrl));
                var response = await client.SendAsync(request, token);
                DiagnosticsQueue.Instance.Enqueue(request, response);
                StatusCode = response.StatusCode;
                Logger.Info("Response Status code :" + StatusCode.ToString());
                if (StatusCode == HttpStatusCode.Moved)
                {
                    Logger.Info("Response Status code :" + HttpStatusCode.Moved.ToString());
                    var newRegionalPssUrl = RedirectedUrlFromResponseHeader(response);

                    var newUri = newRegionalPssUrl + request.RequestUri.AbsolutePath;
                    Logger.Verbose("New Uri: " + newUri);
                    Logger.Info(Convert.ToBase64String(Encoding.UTF8.GetBytes(newUri)));
                    var blnMigration = RedirectionForMigration(response);
                    var cloneNewReq = Clone(request, response, newUri);

                    //Default Headers will be saved with the HTTPClient Instance, adding CreateHttpClient , in case of migration to create a new httpclient instance to attached with default headers.
                    CreateHttpClient(EnsureEndsWithSlash(newRegionalPssUrl), headers);
                    response = await client.SendAsync(cloneNewReq, token);
                    DiagnosticsQueue.Instance.Enqueue(request, response);
                    if (response.StatusCode == HttpStatusCode.OK && blnMigration &&
                        PSSStatusCodeCheck<TResult>(response))
                    {
                        await SavePssUrlAsync(orgId, newRegionalPssUrl);
                        await UpdateDB.EndLiveAlerts(orgId);
                    }
                }
                response.EnsureSuccessStatusCode();
                var responseContent = await response.Content.ReadAsStringAsync();
                Logger.Trace("SendAsync content = " + responseContent);
                return Serializer.Deserialize<TResult>(responseContent);
            }
            catch (Exception ex)
            {
                // No response content is passed here, so a 400 builds IWSAPIException from an
                // empty string.
                ex = TranslateIWSApiException(ex, StatusCode);
                ex = TranslateTimeoutException(ex, token);
                Logger.Error(new LoggerParams().WithMessage(GetLogErrorText(pathWithoutParams, ex)));
                throw ex;
            }
            finally
            {
                watch.Stop();
                Logger.Info(GetLogEllapsedText(orgId, pathWithoutParams, request, watch));
            }
        }
        /// <summary>
        /// Pss status code check.
        /// </summary>
        /// <returns><c>true</c>, if pss status code check was psed, <c>false</c> otherwise.</returns>
        /// <param name="response">Response.</param>
        /// <typeparam name="TResult">The 1st type parameter.</typeparam>
        private bool PSSStatusCodeCheck<TResult>(HttpResponseMessage response)
        {
            // Deserializes the retried body as TResult and, by reflection, calls its public
            // IsOkResponse method if one exists. A null result, a missing method or any exception
            // gives false.
            var blnStatusCode = false;
            try
            {
                var conversionResult = response.Content.ReadAsStringAsync().Result;
                var rawData = Serializer.Deserialize<TResult>(conversionResult);
                if (rawData != null)
                {
                    var methodName = "IsOkResponse";
                    // GetMethod by name alone throws AmbiguousMatchException when the method is
                    // overloaded, and the catch turns that into false; the method is invoked with
                    // no arguments.
                    var method = rawData.GetType().GetMethod(methodName);
                    if (method != null)
                    {
                        // Convert.ToBoolean turns a null return value into false.
                        blnStatusCode = Convert.ToBoolean(method.Invoke(rawData, null));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("PSSStatusCodeCheck Error during migration : " + ex.Message);
            }
            return blnStatusCode;
        }
        /// <summary>
        /// Maps an HttpRequestException by the given status. A 400 becomes an IWSAPIException built
        /// from the response body; 404, 401, 403, 500 and 503 become GarvaRelException with the
        /// matching error. Other statuses, and other exception types, are returned unchanged.
        /// </summary>
        private Exception TranslateIWSApiException(Exception originalException, HttpStatusCode StatusCode, string responseContent = "")
        {
            if (!(originalException is HttpRequestException))
            {
                return originalException;
            }

            if (StatusCode == HttpStatusCode.BadRequest)
            {
                return IWSAPIException.CreateIWSAPIException(responseContent);
            }
            if (StatusCode == HttpStatusCode.NotFound)
            {
                return new GarvaRelException(Error.NotFound);
            }
            if (StatusCode == HttpStatusCode.Unauthorized)
            {
                return new GarvaRelException(Error.IWSAPIErrorUnauthorized);
            }
            if (StatusCode == HttpStatusCode.Forbidden)
            {
                return new GarvaRelException(Error.IWSAPIErrorForbidden);
            }
            if (StatusCode == HttpStatusCode.InternalServerError)
            {
                return new GarvaRelException(Error.InternalServerError);
            }
            if (StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                return new GarvaRelException(Error.ServiceUnavailable);
            }

            return originalException;
        }

        /// <summary>
        /// Only OperationCanceledException is considered. If the caller's token was not cancelled,
        /// the cancellation came from elsewhere, such as the HttpClient timeout, and is reported as
        /// an "HTTP Timeout" HttpRequestException; a caller cancellation is returned as is.
        /// </summary>
        private Exception TranslateTimeoutException(Exception originalException, CancellationToken token)
        {
            if (!(originalException is OperationCanceledException))
            {
                return originalException;
            }

            if (originalException is WebException && ((WebException)originalException).Status == WebExceptionStatus.Timeout)
            {
                return new GarvaRelException(Error.InternalServerError);
            }
            else if (!token.IsCancellationRequested)
            {
                return new HttpRequestException("HTTP Timeout");
            }

            return originalException;
        }
        /// <summary>
        /// The body is serialized to a string by Serializer, with Content-Type set to
        /// Serializer.MediaType.
        /// </summary>
        public Task<TResult> PostAsync<TResult>(
            int orgId,
            string path,
            Dictionary<string, object> urlParams,
            object body,
            CancellationToken token = default(CancellationToken))
        {
            return PostAsync<TResult>(orgId, path, urlParams, r =>
            {
                var content = new StringContent(Serializer.Serialize(body));
                content.Headers.ContentType = new MediaTypeHeaderValue(Serializer.MediaType);
                r.Content = content;
            }, token);
        }

        public Task<TResult> PostAsync<TResult>(
            int orgId,
            string path,
            Dictionary<string, object> urlParams,
            Dictionary<string, object> bodyParams,
            CancellationToken token = default(CancellationToken))
        {
            return PostAsync<TResult>(orgId, path, urlParams, r =>
            {
                // Form-url-encoded body; each value is sent as its ToString(), so a null value
                // throws NullReferenceException while the request is being built.
                r.Content = new FormUrlEncodedContent(
                    from p in bodyParams
                    select new KeyValuePair<string, string>(p.Key, p.Value.ToString())
                    );
            }, token);
        }

        public Task<TResult> PutAsync<TResult>(
             int orgId,
             string path,
             Dictionary<string, object> urlParams,
             object body,
             CancellationToken token = default(CancellationToken))
        {
            // The body is prepared exactly as for the serialized POST, then sent as PUT through
            // SendAsync.
            return PutAsync<TResult>(orgId, path, urlParams, r =>
            {
                var content = new StringContent(Serializer.Serialize(body));
                content.Headers.ContentType = new MediaTypeHeaderValue(Serializer.MediaType);
                r.Content = content;
            }, token);
        }


        private Task<TResult> PutAsync<TResult>(
           int orgId,
           string path,
           Dictionary<string, object> urlParams,
           Action<HttpRequestMessage> prepareRequest,
           CancellationToken token)
        {
            var request = CreateRequest(path, urlParams, HttpMethod.Put);
            // prepareRequest runs synchronously, so body-building errors are thrown directly from
            // this call, before the connectivity check or any network work.
            prepareRequest(request);
            return SendAsync<TResult>(orgId, request, path, token);
        }
        public Task<TResult> PostAsync<TResult>(int orgId, string path, Dictionary<string, object> urlParams, Action<HttpRequestMessage> prepareRequest, CancellationToken token = default(CancellationToken))
        {
            var request = CreateRequest(path, urlParams, HttpMethod.Post);
            prepareRequest(request);
            return SendAsync<TResult>(orgId, request, path, token);
        }

        /// <summary>
        /// Maps the three media types to their names; any other value throws
        /// InvalidOperationException.
        /// </summary>
        public string TypeString(MediaType mediaType)
        {
            switch (mediaType)
            {
                case MediaType.Photo:
                    return "Photo";
                case MediaType.Video:
                    return "Video";
                case MediaType.Text:
                    return "Text";
            }

            throw new InvalidOperationException("Unknown media type " + mediaType);
        }


        public Task<TResult> PostAsync<TResult>(
            int orgId,
            string path,
            Dictionary<string, object> urlParams,
            Report report,
            ReportMediaInfo mediaInfo,
            CancellationToken token = default(CancellationToken))
        {
            // Builds a multipart form with FeedId, Ext, Type, Comment and ContentType text parts,
            // followed by the file part named "file" under the original file name.
            Action<HttpRequestMessage> action = (HttpRequestMessage request) =>
            {
                var content = new MultipartFormDataContent();
                var reportIdentifier = new StringContent(report.RemoteId);
                content.Add(reportIdentifier, "FeedId");
                // Path.GetExtension keeps the dot, so "clip.mp4" gives ".mp4"; a name without an
                // extension gives an empty string.
                content.Add(new StringContent(Path.GetExtension(mediaInfo.FileName)), "Ext");
                content.Add(new StringContent(TypeString(mediaInfo.Type)), "Type");
                // A null comment is sent as an empty string.
                content.Add(new StringContent(mediaInfo.Comment ?? String.Empty), "Comment");
                content.Add(new StringContent(mediaInfo.MimeType), "ContentType");

                // The flag is true when the MIME type contains "video" or "audio"
                // (case-sensitive): "video/mp4" gives true and "image/jpeg" gives false.
                var fileContent = DiContainer.Default.Resolve<IFileManager>().GetStreamContent(mediaInfo.Path,
                                                                                               mediaInfo.MimeType.Contains("video") || mediaInfo.MimeType.Contains("audio"));
                content.Add(fileContent, "file", mediaInfo.FileName);


                request.Content = content;
            };

            return PostAsync<TResult>(orgId, path, urlParams, action, token);
        }

        /// <summary>
        /// Replaces each "{key}" with the value's ToString(). For example,
        /// "orgs/{orgId}/events/{id}" with orgId 5 and id "abc" gives "orgs/5/events/abc".
        /// Placeholders with no matching key stay in the path, and a null value throws.
        /// </summary>
        private string ReplaceUrlParameters(string path, Dictionary<string, object> urlParams)
        {
            foreach (var key in urlParams.Keys)
            {
                string value = urlParams[key].ToString();
                path = path.Replace("{" + key + "}", value);
            }
            return path;
        }

        private Uri BuildRequestPath(string path, Dictionary<string, object> urlParams)
        {
            if (urlParams != null)
            {
                path = ReplaceUrlParameters(path, urlParams);
            }

            // The result is relative and is resolved against the client's BaseAddress when sent.
            return new Uri(path, UriKind.Relative);
        }

        protected virtual HttpRequestMessage CreateRequest(string path, Dictionary<string, object> urlParams, HttpMethod httpMethod)
        {
            var uri = BuildRequestPath(path, urlParams);
            var request = new HttpRequestMessage(httpMethod, uri);

            return request;
        }

        /// <summary>
        /// Downloads the response body to a randomly named file in the temp directory and returns
        /// it with the response's media type. The redirect branch matches SendAsync, except that
        /// migration is saved without the IsOkResponse check. Failures get only timeout
        /// translation, not status mapping.
        /// </summary>
        public virtual async Task<FileInfo> DownloadFileAsync(
            int orgId,
            string path,
            Dictionary<string, object> urlParams,
            CancellationToken token = default(CancellationToken))
        {
            VerifyConnectivity();
            // The temp path is chosen before sending; GetRandomFileName only produces a name and
            // creates no file.
            var tempFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var request = CreateRequest(path, urlParams, HttpMethod.Get);
            var watch = Stopwatch.StartNew();
            try
            {

                var response = await client.SendAsync(request, token);
                DiagnosticsQueue.Instance.Enqueue(request, response);
                if (response.StatusCode == HttpStatusCode.Moved)
                {
                    Logger.Info("Response Status code :" + HttpStatusCode.Moved.ToString());
                    var newRegionalPssUrl = RedirectedUrlFromResponseHeader(response);

                    var newUri = newRegionalPssUrl + request.RequestUri.AbsolutePath;
                    Logger.Verbose("New Uri: " + newUri);
                    Logger.Info(Convert.ToBase64String(Encoding.UTF8.GetBytes(newUri)));
                    var blnMigration = RedirectionForMigration(response);
                    var cloneNewReq = Clone(request, response, newUri);

                    //Default Headers will be saved with the HTTPClient Instance, adding CreateHttpClient , in case of migration to create a new httpclient instance to attached with default headers.
                    CreateHttpClient(EnsureEndsWithSlash(newRegionalPssUrl), headers);
                    response = await client.SendAsync(cloneNewReq, token);
                    DiagnosticsQueue.Instance.Enqueue(request, response);
                    if (response.StatusCode == HttpStatusCode.OK && blnMigration)
                    {
                        await SavePssUrlAsync(orgId, newRegionalPssUrl);
                        await UpdateDB.EndLiveAlerts(orgId);
                    }
                }
                response.EnsureSuccessStatusCode();
                var fileManager = DiContainer.Default.Resolve<IFileManager>();

                // The flag is true when the response media type contains "video" or "audio".
                await fileManager.CopyHttpResponseToFileAsync(response, tempFile,
                                                              response.Content.Headers.ContentType.MediaType.Contains("video") || response.Content.Headers.ContentType.MediaType.Contains("audio"));
                fileManager.HandleNewFile(tempFile);
                return new FileInfo(tempFile, response.Content.Headers.ContentType.MediaType);
            }
            catch (Exception ex)
            {
                ex = TranslateTimeoutException(ex, token);
                Logger.Error(new LoggerParams().WithMessage(GetLogErrorText("multimedia request", ex)));
                throw ex;
            }
            finally
            {
                watch.Stop();
                Logger.Info(GetLogEllapsedText(orgId, "multimedia request", request, watch));
            }
        }

        /// <summary>
        /// Because the pattern is greedy, everything from the first '{' to the last '}' is removed:
        /// "orgs/{orgId}/events/{id}" becomes "orgs/", and "a/{x}/b" becomes "a//b".
        /// </summary>
        private static string StripUrlParamsPlaceHolders(string path)
        {
            return paramPlaceholderRegex.Replace(path, "");
        }

        private string GetLogErrorText(string pathWithoutParams, Exception e)
        {
            return string.Format("Error making call to '{0}': {1}", StripUrlParamsPlaceHolders(pathWithoutParams), e.Message);
        }

        /// <summary>
        /// Produces text such as: GET 'orgs/' for organization Id '5' request took 120 ms.
        /// </summary>
        private string GetLogEllapsedText(int orgId, string pathWithoutParams, HttpRequestMessage request, Stopwatch watch)
        {
            return string.Format("{0} '{1}' for organization Id '{2}' request took {3} ms", request.Method, StripUrlParamsPlaceHolders(pathWithoutParams), orgId, watch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Builds one verbose log entry for a request/response pair. The response content is left
        /// out when isFileRequested is true, and the parameters are cleared after logging.
        /// </summary>
        private void LogHttp(HttpRequestMessage request, HttpResponseMessage response, bool isFileRequested = false)
        {
            var logparams = new LoggerParams();
            logparams.WithMessage("Performing HTTP Request")
                .WithParam("c", GetType().Name)
                .WithParam("udid", Settings.Instance.Udid)
                .WithParam("httpStatus", response.StatusCode.ToString())
                .WithParam("request", request.RequestUri.ToString());
            if (!isFileRequested)
            {
                logparams.WithParam("response", response.Content.ToString());
            }
            Logger.Verbose(logparams);
            logparams.Clear();
        }
    }
}
