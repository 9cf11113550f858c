/*
 * Sends REST requests to the server through a rest client factory taken from the dependency
 * container, giving it a base URL and standard headers. The constructor resolves the factory and
 * creates its client; CreateRestClient repeats this on demand and replaces the factory. Each
 * request passes along the serializer last assigned through Serializer and a per-organization URL
 * from GetRegionalPss, which can redirect to an organization's remote server. GetAsync also checks
 * for expiry status codes and posts a version expiry event with the parsed date on the message
 * bus.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ErrorManagement;
using System.Collections.Specialized;
using System.Globalization;
namespace GarvaRel.Shared.Network
{
	public class PssServer
	{
		protected IRestClientFactory client { get; set; }
		/// <summary>
		/// Holds the serializer last assigned through Serializer so it can go with each request; it
		/// stays null until that setter is used.
		/// </summary>
		private IRestSerializer Serializer_Temp { get; set; }
		/// <summary>
		/// Reading returns the factory's serializer, while writing sets both the factory's
		/// serializer and Serializer_Temp.
		/// </summary>
		public IRestSerializer Serializer { get { return client.Serializer; } set { Serializer_Temp = value; client.Serializer = value; } }
		/// <summary>
		/// Set only by the constructor. CreateRestClient does not update it, so GetRegionalPss
		/// keeps comparing against this value.
		/// </summary>
		string garvarelServerUrl = "";

		public PssServer(string pssUrl = "", NameValueCollection headers = null)
		{
			if (!string.IsNullOrEmpty(pssUrl))
				garvarelServerUrl = pssUrl.Trim();
			else
				garvarelServerUrl = Settings.Instance.PssUrlOrDefault;

			headers = CreateHttpHeaders(headers);
			client = DiContainer.Default.Resolve<IRestClientFactory>();
			client.CreateRestClient(garvarelServerUrl, headers);
		}

		/// <summary>
		/// Adds the standard headers to the given collection in place, creating one when null. On a
		/// NameValueCollection, Add with a key that is already present appends a second value
		/// instead of replacing it.
		/// </summary>
		private NameValueCollection CreateHttpHeaders(NameValueCollection headers)
		{
			if (headers == null)
				headers = new NameValueCollection();
			headers.Add("appCode", Settings.Instance.ApplicationCode);
			headers.Add("udid", Settings.Instance.Udid);
			headers.Add("pssClientApiVersion", "1.4");
			headers.Add("DeviceInfo", Settings.Instance.DeviceInfo);
			return headers;
		}

		/// <summary>
		/// orgId is not used here. The new factory replaces the one in client for all later
		/// requests.
		/// </summary>
		public void CreateRestClient(int orgId, string pssUrl = "", NameValueCollection headers = null)
		{
			string local_garvarelServerUrl = "";

			if (!string.IsNullOrEmpty(pssUrl))
				local_garvarelServerUrl = pssUrl.Trim();
			else
				local_garvarelServerUrl = Settings.Instance.PssUrlOrDefault;

			headers = CreateHttpHeaders(headers);
			client = DiContainer.Default.Resolve<IRestClientFactory>();
			client.CreateRestClient(local_garvarelServerUrl, headers);
		}

		/// <summary>
		/// Falls back to the base URL unless all of these hold: the organization is known (-1 means
		/// none), its IWS base URL differs from the base URL ignoring case, and it has a remote
		/// server URL. Example: base "a", IwsBaseUrl "b", RemotePssUrl "c" gives "c"; with
		/// IwsBaseUrl "A" it gives "a".
		/// </summary>
		private string GetRegionalPss(int orgId)
		{
			string regionalUrl = garvarelServerUrl;
			Organization organization;
			if (OrganizationConnection.Instance != null && orgId != -1
				&& OrganizationConnection.Configurations.TryGetValue(orgId, out organization)
				&& !string.Equals(regionalUrl.ToLower(), organization.IwsBaseUrl.ToLower())
				&& !string.IsNullOrEmpty(organization.RemotePssUrl))
				regionalUrl = organization.RemotePssUrl;
			return regionalUrl;
		}

		public async Task<RemoteResponse<TResult>> GetAsync<TResult>(string path, int orgId, Dictionary<string, object> urlParams = null, CancellationToken token = default(CancellationToken))
		{
			var remoteResponse = await client.GetAsync<RemoteResponse<TResult>>(orgId, path, urlParams, token, Serializer_Temp, GetRegionalPss(orgId));

			if (remoteResponse != null)
			{
				// Both expiry codes carry the date in StatusMessage. When that is empty, the error
				// is logged and the response is returned without an event.
				if (remoteResponse.StatusCode == Error.ApplicationWillExpire || remoteResponse.StatusCode == Error.ApplicationExpired)
				{
					DateTime date_Time = DateTime.Now;
					if (remoteResponse.StatusCode == Error.ApplicationWillExpire && string.IsNullOrEmpty(remoteResponse.StatusMessage))
					{
						Logger.Error("Status Code is ApplicationWillExpire but no expiration date given");
						return remoteResponse;
					}
					else if (remoteResponse.StatusCode == Error.ApplicationExpired && string.IsNullOrEmpty(remoteResponse.StatusMessage))
					{
						Logger.Error("Status Code is ApplicationExpired but no expiration date given");
						return remoteResponse;
					}
					// Only the first ten characters are parsed, as year-month-day. A message
					// shorter than ten characters or in another format throws here.
					date_Time = DateTime.ParseExact(remoteResponse.StatusMessage.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture);
					Logger.Info($"Version Expiry Message: Code = {remoteResponse.StatusCode.ToString()} Version Expire At {date_Time.ToString()}");
					VersionExpieryEvent messagebusversionexpiry = new VersionExpieryEvent(date_Time);
					// Listeners on the default message bus receive the expiry date, and the
					// response still goes back to the caller.
					DSoft.Messaging.MessageBus.Default.Post(messagebusversionexpiry);
				}
			}
			return remoteResponse;
		}

		public async Task<RemoteResponse<TResult>> PostAsync<TResult>(string path, int orgId, Dictionary<string, object> urlParams, object body, CancellationToken token = default(CancellationToken))
		{
			// The post and download methods do no status handling of their own; callers check
			// IsOkResponse themselves.
			return await client.PostAsync<RemoteResponse<TResult>>(orgId, path, urlParams, body, token, Serializer_Temp, GetRegionalPss(orgId));
		}

		public async Task<RemoteResponse<TResult>> PostAsync<TResult>(string path, int orgId, Dictionary<string, object> urlParams, Report report, ReportMediaInfo mediaInfo, CancellationToken token = default(CancellationToken))
		{
			return await client.PostAsync<RemoteResponse<TResult>>(orgId, path, urlParams, report, mediaInfo, token, Serializer_Temp, GetRegionalPss(orgId));
		}

		public async Task<FileInfo> DownloadFileAsync(string path, int orgId, Dictionary<string, object> urlParams, CancellationToken token = default(CancellationToken))
		{
			return await client.DownloadFileAsync(orgId, path, urlParams, token, Serializer_Temp, GetRegionalPss(orgId));
		}
	}
}
