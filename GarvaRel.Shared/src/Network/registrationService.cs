/*
 * Makes registration and discovery calls to the server: registering and verifying an email,
 * finding the regional server URL from the email's mapped domain or from an organization code, and
 * verifying a device. Each method builds a small request body from the internal DTO classes and
 * sends it through a plain PssServer with organization id -1. A non-OK status is logged and thrown
 * as RemoteReturnedNotOkException; otherwise the result is returned. Emails and organization codes
 * are Base64-encoded with TextUtils before sending.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using GarvaRel.Shared.Registration;
using System.Threading;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using System.Collections.Specialized;
using System;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Network
{

	/// <summary>
	/// Property names are lower-case. With a serializer that keeps names, they are the exact field
	/// names of the request body, so renaming a property changes the request.
	/// </summary>
	internal class RemoteEmailRegistration
	{
		public string email { get; set; }
		public string udid { get; set; }
	}

	internal class DiscoverPSSMappedDomain
	{
		public string accessKey { get; set; }
		public string emailAddressBase64 { get; set; }
	}
	internal class DiscoverPSSViaOrgCode
	{
		public string accessKey { get; set; }
		public string orgCodeBase64 { get; set; }
	}

	/// <summary>
	/// Carries both the encoded email and the encoded organization code, so VerifyUserDevice
	/// encodes both even when only one is used.
	/// </summary>
	internal class VerifyDevice
	{
		public string deviceType { get; set; }
		public string keyName { get; set; }
		public string accessKey { get; set; }		
		public string timestamp { get; set; }
		public string emailAddressBase64 { get; set; }
		public string orgCodeBase64 { get; set; }
	}

    public class RegistrationService
	{
		PssServer server;

		/// <summary>
		/// pssUrl must not be null because Length is read directly; an empty string falls back to
		/// PssServer's default URL.
		/// </summary>
		public RegistrationService(string pssUrl = "")
		{
			if (pssUrl.Length > 0)
				server = new PssServer(pssUrl);
			else
				server = new PssServer();
		}

		/// <summary>
		/// PssServer adds the standard headers to the caller's collection in place.
		/// </summary>
		public RegistrationService(NameValueCollection headers)
		{
			server = new PssServer("", headers); 
		}

		public async Task<string> RegisterWithEmail(string email, string udid, CancellationToken token = default(CancellationToken))
		{
			var req = new RemoteEmailRegistration { email = email, udid = udid };
			// Organization id -1 means no organization, so GetRegionalPss keeps the base URL.
			var res = await server.PostAsync<RegistrationKey>("api/users/createemail", -1, null, req, token);
			if (!res.IsOkResponse())
			{
				Logger.Warn("Email Verification/Confirmation Failed - " + res.StatusCodeString);
				throw RemoteReturnedNotOkException.FromResponse(res);
			}

			return res.Result.EmailRegistrationKey;
		}

		public async Task<CheckOnEmail> VerifyEmail(string email, string registrationKey, CancellationToken token = default(CancellationToken))
		{
			// The dictionary keys match the {registrationKey} and {email} path placeholders. The
			// email is Base64-encoded and the key is passed as given.
			var res = await server.GetAsync<CheckOnEmail>("api/users/CheckOnEmailVerification/{registrationKey}/{email}", -1, new Dictionary<string, object>() { { "registrationKey", registrationKey }, { "email", TextUtils.Base64Encode(email) } }, token);
			if (!res.IsOkResponse())
			{
				Logger.Warn("Email Verification/Confirmation Failed - " + res.StatusCodeString);
				throw RemoteReturnedNotOkException.FromResponse(res);
			}
			return res.Result;
		}

		public async Task<RegionalPssInfo> DiscoverPSSUrlViaMappedDomain(string accessKey, string email, CancellationToken token)
		{
			Logger.Info("Discover PSS Url (mapped domains)");
			var req = new DiscoverPSSMappedDomain { accessKey = accessKey, emailAddressBase64 = TextUtils.Base64Encode(email) };
			var res = await server.PostAsync<RegionalPssInfo>("api/users/discoverpssurlViaMappedDomain", -1, null, req, token);
			if (!res.IsOkResponse())
			{
				Logger.Warn("Discover PSS Url (mapped domains) failed - " + res.StatusCodeString);
				throw RemoteReturnedNotOkException.FromResponse(res);
			}
			return res.Result;
		}

		public async Task<RegionalPssInfo> DiscoverPSSUrlViaOrgCode(string accessKey, string orgCode, CancellationToken token)
		{
			Logger.Info("Discover PSS Url via org code");
			var req = new DiscoverPSSViaOrgCode { accessKey = accessKey, orgCodeBase64 = TextUtils.Base64Encode(orgCode) };
			var res = await server.PostAsync<RegionalPssInfo>("api/users/discoverpssurlviaorgcode", -1, null, req, token);
			if (!res.IsOkResponse())
			{
				Logger.Warn("Discover PSS Url failed - " + res.StatusCodeString);
				throw RemoteReturnedNotOkException.FromResponse(res);
			}
			return res.Result;
		}

		public async Task<OrganizationUser> VerifyUserDevice(string deviceType, string keyName, string accessKey, string timeStamp, string email, string orgCode, CancellationToken token)
		{
			Logger.Info("Verifying device address");
			var req = new VerifyDevice { deviceType = deviceType, keyName = keyName, accessKey = accessKey, timestamp = timeStamp, emailAddressBase64 = TextUtils.Base64Encode(email), orgCodeBase64 = TextUtils.Base64Encode(orgCode)};

			var res = await server.PostAsync<VerifyDeviceAddressResult>("api/users/VerifyUserDevice", -1, null, req, token);
			if (!res.IsOkResponse())
			{
				Logger.Warn("Verify Device Address Failed - " + res.StatusCodeString);
				throw RemoteReturnedNotOkException.FromResponse(res);
			}
			// The server's device result is converted with Map into the returned OrganizationUser.
			return res.Result.Map();
		}

		/// <summary>
		/// Base64 of the string's UTF-8 bytes; for example "ab" becomes "YWI=".
		/// </summary>
		static string EncodeOrganizationToken(string organizationToken)
		{
			return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(organizationToken));
		}
	}
}
