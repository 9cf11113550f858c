/*
 * Runs remote API calls under a retry-after-reauthentication policy chosen per organization.
 * ProcessRequestForPublishSDK and ProcessAPIRequest look up the organization's configuration,
 * falling back to the primary organization, and dispatch to a biometric, smart-card or
 * OAuth/password path. Each path runs the request delegate once. Only on a session-expired or
 * unauthorized error does it obtain a fresh token and run the same delegate a second time. The
 * protected fields context and validation are shared state that these paths overwrite. The
 * optional executeOnError callback lets the caller decide whether re-authentication or smart-card
 * fallback goes ahead.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.DataTransfer.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;

namespace GarvaRel.Shared.Services
{
	/// <summary>
	/// Base for services whose calls return RemoteIWSAPIResponse; derived classes pass their calls
	/// in as delegates so one retry policy wraps them all.
	/// </summary>
	public abstract class BaseAPIService
	{
		/// <summary>
		/// Rebuilt from the newly stored access token just before the second attempt in the
		/// two-argument OAuth, smart-card and biometric paths.
		/// </summary>
		protected Validation validation;
		/// <summary>
		/// Starts null and is replaced by several methods with the context for the organization
		/// being served; AccessTokenAvailableAsync and GetAccessTokenFromDb rely on it being set
		/// first.
		/// </summary>
		protected global::Shared.Services.AuthService.IAPIContext context = null;

		/// <summary>
		/// Counts any non-empty stored token as available; the token's expiry is not looked at
		/// here.
		/// </summary>
		async Task<bool> AccessTokenAvailableAsync(int orgId, string orgCode)
		{
			var tokenDB = await context.GetAccessTokenFromDBAsync(orgId, orgCode);
			if (string.IsNullOrEmpty(tokenDB))
				return false;
			return true;
		}


		/// <summary>
		/// Loads the organization's context before checking storage, so later context calls in the
		/// same flow target this organization. A stored token short-circuits to success without
		/// contacting the server.
		/// </summary>
		public async Task<Error> AuthenticateIfNeededAsync(int orgId, string orgCode)
		{
			context = OrganizationConnection.Instance.GetAPIContext(orgId);
			if (await AccessTokenAvailableAsync(orgId, orgCode))
				return Error.IWSAPIAuthenticationSuccess;

			return await context.AuthenticateAPIUserAsync(orgId, orgCode);
		}
		/// <summary>
		/// Biometric path for session expiry: it reloads the organization configuration and
		/// rebuilds validation from the configuration token, then retries exactly once. If the
		/// reload fails, the original response is returned with its error code replaced by the
		/// reload error.
		/// </summary>
		private async Task<RemoteIWSAPIResponse<TResult>> ProcessRequestUsingBiometricAuth<TResult>(int orgId, Func<string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
		{
			var result = await request(arg1, token);

			if (result.ErrorStatusCode == Error.PublishingAPISessionExpired)
			{
				//fetch access token from OrgConfigAsync
				var accesstokenFromDBTask = await FetchAccessTokenFromOrgConfigAsync(orgId);

				if (accesstokenFromDBTask == Error.Ok)
				{
					var accessTokenFromDB = GetAccessTokenFromOrgConfig(orgId);
					validation = new Validation(accessTokenFromDB, true);
					result = await request(arg1, token);
				}
				else
					result.ErrorStatusCode = accesstokenFromDBTask;
			}
			return result;
		}
		/// <summary>
		/// OAuth path for session expiry. An unreachable API returns the original expired response
		/// untouched. Otherwise it tries the refresh token first and asks the caller only when the
		/// refresh reports IWSAPIErrorUnauthorized. It then authenticates and, on success, rebuilds
		/// validation and retries once.
		/// </summary>
		private async Task<RemoteIWSAPIResponse<TResult>> ProcessRequestUsingOAuth<TResult>(int orgId, Func<string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
		{
			context = OrganizationConnection.Instance.GetAPIContext(orgId);
			var currentConnectedOrgCode = OrganizationConnection.Instance.PrimaryOrganization.Code;

			bool authenticateagain = true;
			// Stays UnknownGeneric when the caller declines, so that becomes the error code handed
			// back.
			Error reauthStatus = Error.UnknownGeneric;
			var result = await request(arg1, token);

			if (result.ErrorStatusCode == Error.PublishingAPISessionExpired)
			{
				bool isReachable = await IsAPIAvailable(OrganizationConnection.Instance.PrimaryOrganization);
				if (!isReachable)
				{
					return result;
				}
				//Initially check if refresh token can renew the access token 
				if (await GetAccessTokenUsingRefreshTokenAsync(orgId, currentConnectedOrgCode) == Error.IWSAPIErrorUnauthorized)
				{
					// A null callback counts as consent to re-authenticate.
					authenticateagain = executeOnError != null ? await executeOnError(result.ErrorStatusCode) : true;
				}
				if (authenticateagain)
				{
					//User authentication strategy is passwords or errors else cases
					reauthStatus = await AuthenticateIfNeededAsync(orgId, currentConnectedOrgCode);
				}
				if (reauthStatus == Error.IWSAPIAuthenticationSuccess)
				{
					//While error status code is success not required to check response validation,response status code success is bypassed in api
					var accessTokenFromDB = await context.GetAccessTokenFromDBAsync(orgId, currentConnectedOrgCode);
					validation = new Validation(accessTokenFromDB, true);
					result = await request(arg1, token);
				}
				else
				{
					// A fresh empty response replaces the original, so the caller gets only the
					// error code and no partial data.
					result = new RemoteIWSAPIResponse<TResult>();
					result.ErrorStatusCode = reauthStatus;
				}
			}

			return result;
		}
		//For CAC/PIV setting
		private async Task<RemoteIWSAPIResponse<TResult>> ProcessRequestUsingDerivedCredentials<TResult>(int orgId, Func<string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
		{
			context = OrganizationConnection.Instance.GetAPIContext(orgId);
			var currentConnectedOrgCode = OrganizationConnection.Instance.PrimaryOrganization.Code;
			var result = await request(arg1, token);
			var reauthStatus = Error.UnknownGeneric;
			if (result.ErrorStatusCode == Error.PublishingAPISessionExpired)
			{
				if (executeOnError != null)
					await executeOnError(result.ErrorStatusCode);
				reauthStatus = await context.AuthenticateAPIUserAsync(orgId, currentConnectedOrgCode);
				if (reauthStatus == Error.CertificateAuthenticationFails)
				{
					var fallbackAccepted = executeOnError != null ? await executeOnError(reauthStatus) : true;
					if (fallbackAccepted)
					{
						// The fallback flag is raised only around the single
						// AuthenticateIfNeededAsync call so that this one attempt uses the
						// fallback strategy.
						OrganizationConnection.Configurations[orgId].IsUserAuthenticationInFallbackMode = true;
						reauthStatus = await AuthenticateIfNeededAsync(orgId, currentConnectedOrgCode);
						//To be reset after called to AuthenticateIfNeededAsync
						OrganizationConnection.Configurations[orgId].IsUserAuthenticationInFallbackMode = false;
					}
					else
						reauthStatus = Error.IWSAPICancelled;
				}
				if (reauthStatus == Error.IWSAPIAuthenticationSuccess)
				{
					//While error status code is success not required to check response validation
					var accessTokenFromDB = await context.GetAccessTokenFromDBAsync(orgId, currentConnectedOrgCode);
					validation = new Validation(accessTokenFromDB, true);
					result = await request(arg1, token);
				}
				else
				{
					result = new RemoteIWSAPIResponse<TResult>();
					result.ErrorStatusCode = reauthStatus;
				}
			}

			return result;
		}
		/// <summary>
		/// The biometric flag is checked before the smart-card method, so it wins when both are
		/// set. An unknown orgId borrows the primary organization's settings but still passes the
		/// original orgId on.
		/// </summary>
		public async Task<RemoteIWSAPIResponse<TResult>> ProcessRequestForPublishSDK<TResult>(int orgId, Func<string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1 = null, CancellationToken token = default(CancellationToken))
		{
			if (!OrganizationConnection.Configurations.TryGetValue(orgId, out Organization val))
				val = OrganizationConnection.Instance.PrimaryOrganization;

			if (val.IsUserAuthenticatedViaBiometric)
				return await ProcessRequestUsingBiometricAuth(orgId, request, executeOnError, arg1, token);

			if (val.UserAuthMethod == UserAuthenticationMethod.SMARTCARD)// for CAC / PIV setting
				return await ProcessRequestUsingDerivedCredentials(orgId, request, executeOnError, arg1, token);

			return await ProcessRequestUsingOAuth(orgId, request, executeOnError, arg1, token);
		}

		/// <summary>
		/// Same dispatch for five-string requests. The paths reached from here retry on
		/// IWSAPIErrorUnauthorized rather than on session expiry.
		/// </summary>
		public async Task<RemoteIWSAPIResponse<TResult>> ProcessAPIRequest<TResult>(int orgId, Func<string, string, string, string, string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			// Make sure we don't break for getting APIs with OrgId as an argument
			if (!OrganizationConnection.Configurations.TryGetValue(orgId, out Organization val))
				val = OrganizationConnection.Instance.PrimaryOrganization;

			if (val.IsUserAuthenticatedViaBiometric)
				return await ProcessAPIRequestAPIUsingBiometricAuth(orgId, request, executeOnError, arg1, arg2, arg3, arg4, arg5, cancellationToken);

			if (val.UserAuthMethod == UserAuthenticationMethod.SMARTCARD)
				return await ProcessAPIRequestAPIUsingDerivedCredentials(orgId, request, executeOnError, arg1, arg2, arg3, arg4, arg5, cancellationToken);

			return await ProcessRequest(orgId, request, executeOnError, arg1, arg2, arg3, arg4, arg5, cancellationToken);
		}

		/// <summary>
		/// On unauthorized it reloads the organization configuration and retries once with the same
		/// arguments. A failed reload overwrites the error code on the original response.
		/// </summary>
		private async Task<RemoteIWSAPIResponse<TResult>> ProcessAPIRequestAPIUsingBiometricAuth<TResult>(int orgId, Func<string, string, string, string, string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1, string arg2, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			var result = await request(arg1, arg2, arg3, arg4, arg5, cancellationToken);
			if (result.ErrorStatusCode == Error.IWSAPIErrorUnauthorized)
			{
				//fetch access token from OrgConfigAsync
				var accesstokenFromDBTask = await FetchAccessTokenFromOrgConfigAsync(orgId);

				if (accesstokenFromDBTask == Error.Ok)
				{
					result = await request(arg1, arg2, arg3, arg4, arg5, cancellationToken);
				}
				else
					result.ErrorStatusCode = accesstokenFromDBTask;
			}
			return result;
		}
		/// <summary>
		/// Here arg1 doubles as the organization code. Unlike the password path, the callback is
		/// consulted before any authentication and can stop it. On failure the original response is
		/// kept and only its error code is overwritten.
		/// </summary>
		private async Task<RemoteIWSAPIResponse<TResult>> ProcessAPIRequestAPIUsingDerivedCredentials<TResult>(int orgId, Func<string, string, string, string, string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1, string arg2, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			context = OrganizationConnection.Instance.GetAPIContext(orgId);
			var orgCode = arg1;
			Error reauthStatus = Error.UnknownGeneric;
			var result = await request(arg1, arg2, arg3, arg4, arg5, cancellationToken);
			if (result.ErrorStatusCode == Error.IWSAPIErrorUnauthorized)
			{
				var authenticateAgain = executeOnError != null ? await executeOnError(result.ErrorStatusCode) : true;
				if (authenticateAgain)
				{
					//User authentication strategy is passwords or errors else cases
					reauthStatus = await context.AuthenticateAPIUserAsync(orgId, orgCode);
				}
				if (reauthStatus == Error.CertificateAuthenticationFails)
				{
					var fallbackAccepted = executeOnError != null ? await executeOnError(reauthStatus) : true;
					if (fallbackAccepted)
					{
						OrganizationConnection.Configurations[orgId].IsUserAuthenticationInFallbackMode = true;
						reauthStatus = await AuthenticateIfNeededAsync(orgId, orgCode);
						//To be reset after called to AuthenticateIfNeededAsync
						OrganizationConnection.Configurations[orgId].IsUserAuthenticationInFallbackMode = false;
					}
					else
						reauthStatus = Error.IWSAPICancelled;
				}
				if (reauthStatus == Error.IWSAPIAuthenticationSuccess)
				{
					result = await request(arg1, arg2, arg3, arg4, arg5, cancellationToken);
				}
				else
				{
					result.ErrorStatusCode = reauthStatus;
				}
			}
			return result;
		}


		/// <summary>
		/// Treats arg1 as the organization code. It runs the same refresh-token, consent and
		/// authenticate sequence as the OAuth path, without a reachability check. A successful
		/// retry sends the same five arguments again.
		/// </summary>
		public async Task<RemoteIWSAPIResponse<TResult>> ProcessRequest<TResult>(int orgId, Func<string, string, string, string, string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1, string arg2, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			var eventOrgCode = arg1;

			bool authenticateagain = true;
			Error reauthStatus = Error.UnknownGeneric;
			var result = await request(arg1, arg2, arg3, arg4, arg5, cancellationToken);
			if (result.ErrorStatusCode == Error.IWSAPIErrorUnauthorized)
			{
				//Initially check if refresh token can renew the access token 
				if (await GetAccessTokenUsingRefreshTokenAsync(orgId, eventOrgCode) == Error.IWSAPIErrorUnauthorized)
				{
					authenticateagain = executeOnError != null ? await executeOnError(result.ErrorStatusCode) : true;
				}
				if (authenticateagain)
				{
					//User authentication strategy is passwords or errors else cases
					reauthStatus = await AuthenticateIfNeededAsync(orgId, eventOrgCode);
				}
				if (reauthStatus == Error.IWSAPIAuthenticationSuccess)
				{
					result = await request(arg1, arg2, arg3, arg4, arg5, cancellationToken);
				}
				else
				{
					result = new RemoteIWSAPIResponse<TResult>();
					result.ErrorStatusCode = reauthStatus;
				}
			}

			return result;
		}
		/// <summary>
		/// Loads the organization's context first so the refresh runs against the right
		/// organization.
		/// </summary>
		private async Task<Error> GetAccessTokenUsingRefreshTokenAsync(int orgId, string currentConnectedOrgCode)
		{
			context = OrganizationConnection.Instance.GetAPIContext(orgId);
			return await context.GetAccessTokenUsingRefreshTokenAsync(orgId, currentConnectedOrgCode);
		}

		private async Task<bool> IsAPIAvailable(Organization organization)
		{
			return await AuthService.APIContext.Instance.IsAPIAvailable(organization);
		}

		/// <summary>
		/// Wraps reachability in an empty response carrying CannotConnect or Ok, so callers can
		/// return it directly as a failed result.
		/// </summary>
		private async Task<RemoteIWSAPIResponse<TResult>> ReturnErrorCodesForAPIAvailability<TResult>(Organization organization)
		{
			RemoteIWSAPIResponse<TResult> response = new RemoteIWSAPIResponse<TResult>();
			var isAvailable = await IsAPIAvailable(organization);
			if (!isAvailable)
			{
				response.ErrorStatusCode = Error.CannotConnect;
			}
			else
			{
				response.ErrorStatusCode = Error.Ok;
			}
			return response;
		}

		/// <summary>
		/// The primary organization must be reachable before the request runs. On unauthorized, the
		/// configuration refreshed is Settings' primary organization id, not one derived from arg1,
		/// and the request is then retried once.
		/// </summary>
		public async Task<RemoteIWSAPIResponse<TResult>> ProcessRequestForCollaboration<TResult>(Func<string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1, CancellationToken cancellationToken = default(CancellationToken))
		{
			var currentConnectedOrgCode = arg1;

			var response = await ReturnErrorCodesForAPIAvailability<TResult>(OrganizationConnection.Instance.PrimaryOrganization);
			if (response.ErrorStatusCode != Error.Ok)
			{
				return response;
			}
			var result = await request(currentConnectedOrgCode, cancellationToken);
			if (result.ErrorStatusCode == Error.IWSAPIErrorUnauthorized)
			{
				//fetch access token from OrgConfigAsync
				var accesstokenFromDBTask = await FetchAccessTokenFromOrgConfigAsync(Settings.Instance.PrimaryOrganizationId);

				if (accesstokenFromDBTask == Error.Ok)
				{
					result = await request(currentConnectedOrgCode, cancellationToken);
				}
				else
					result.ErrorStatusCode = accesstokenFromDBTask;
			}

			return result;
		}

		/// <summary>
		/// Maps the refresh outcome to an Error instead of throwing. Completion, or a null Instance
		/// where nothing is refreshed, gives Ok. A GarvaRelException gives its own Error, and any
		/// other exception is logged and gives CollaborationLoadError.
		/// </summary>
		public async Task<Error> FetchAccessTokenFromOrgConfigAsync(int orgId)
		{
			//fetch token from config api
			try
			{
				if (OrganizationConnection.Instance != null)
				{
					await OrganizationConnection.Instance.RefreshConfigurationForAccessTokenAsync(orgId);
				}
				return Error.Ok;
			}
			catch (GarvaRelException atEx)
			{
				Logger.Error($"FetchAccessTokenFromOrgConfigAsync:{atEx.Message}");
				return atEx.Error;
			}
			catch (Exception ex)
			{
				Logger.Error($"FetchAccessTokenFromOrgConfigAsync:{ex.Message}");
				return Error.CollaborationLoadError;
			}

		}

		/// <summary>
		/// 	Note;
		/// 	Get access token makes authentication if needed
		/// </summary>
		/// <returns>The access token async.</returns>
		/// <param name="orgId">Org identifier.</param>
		/// <param name="orgCode">Org code.</param>
		public async Task<string> GetAccessTokenAsync(int orgId, string orgCode)
		{
			// Make sure we don't break for getting APIs with OrgId as an argument
			if (OrganizationConnection.Configurations.TryGetValue(orgId, out Organization val))
			{
				// Biometric organizations read the token kept in their configuration and never
				// trigger authentication.
				if (val.IsUserAuthenticatedViaBiometric)
				{
					return GetAccessTokenFromOrgConfig(orgId);
				}
				else
				{
					return await GetAccessTokenFromDb(orgId, orgCode);

				}
			}
			else
				return await GetAccessTokenFromDb(orgId, orgCode);
		}

		/// <summary>
		/// Returns an empty string, never null, when the organization has no configuration.
		/// </summary>
		protected string GetAccessTokenFromOrgConfig(int orgId)
		{
			if (OrganizationConnection.Configurations.ContainsKey(orgId))
			{
				return OrganizationConnection.Configurations[orgId].ConfigIwsAccessToken;
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns null when authentication does not succeed, which callers can tell apart from the
		/// empty string of the configuration route.
		/// </summary>
		private async Task<string> GetAccessTokenFromDb(int orgId, string orgCode)
		{
			if (await AuthenticateIfNeededAsync(orgId, orgCode) == Error.IWSAPIAuthenticationSuccess)
				return await context.GetAccessTokenFromDBAsync(orgId, orgCode);

			return null;
		}

		/// <summary>
		/// arg2 is the organization id used to index Configurations, while arg1 goes to the
		/// request. While the security dialog is showing, it returns an Ok response with no data
		/// and never calls the request.
		/// </summary>
		public async Task<RemoteIWSAPIResponse<TResult>> ProcessRequestForSelfService<TResult>(Func<string, CancellationToken, Task<RemoteIWSAPIResponse<TResult>>> request, Func<Error, Task<bool>> executeOnError, string arg1 = null, int arg2 = 0, CancellationToken token = default(CancellationToken))
		{
			RemoteIWSAPIResponse<TResult> result;
			if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
			{
				result = new RemoteIWSAPIResponse<TResult>();
				result.ErrorStatusCode = Error.Ok;
				return result;
			}

			result = await ReturnErrorCodesForAPIAvailability<TResult>(OrganizationConnection.Configurations[arg2]);
			if (result.ErrorStatusCode != Error.Ok)
			{
				return result;
			}

			result = await request(arg1, token);
			if (result.ErrorStatusCode == Error.IWSAPIErrorUnauthorized)
			{
				//fetch access token from OrgConfigAsync
				var accesstokenFromDBTask = await FetchAccessTokenFromOrgConfigAsync(arg2);

				if (accesstokenFromDBTask == Error.Ok)
				{
					// A still-null UrlAPIVersion after the refresh makes it recheck reachability
					// before retrying; CannotConnect is returned without a second call.
					if (OrganizationConnection.Configurations[arg2].UrlAPIVersion != null)
					{
						result = await request(arg1, token);
					}
					else
					{
						result = await ReturnErrorCodesForAPIAvailability<TResult>(OrganizationConnection.Configurations[arg2]);
						if (result.ErrorStatusCode != Error.Ok)
						{
							return result;
						}
						result = await request(arg1, token);
					}
				}
				else
					result.ErrorStatusCode = accesstokenFromDBTask;
			}

			return result;
		}

		/// <summary>
		/// Returns null for a blank token or one that does not split into exactly three
		/// dot-separated parts; for example "a.b" gives two parts and returns null. It also returns
		/// null on any parsing or claim failure, logging at Info level.
		/// </summary>
		protected AccessTokenDecodedName DecodeAccessToken(string accessToken)
		{
			AccessTokenDecodedName name = null;
			try
			{
				if (string.IsNullOrWhiteSpace(accessToken))
					return name;
				var strTokens = accessToken.Split('.');
				if (strTokens.Length != 3)
					return name;
				JwtSecurityToken token = new JwtSecurityTokenHandler().ReadJwtToken(accessToken);
				// First throws when the claim is absent; the catch below returns the still-null
				// name.
				var USERNAME = token.Claims.First(claim => claim.Type == "USERNAME").Value;
				var DISPLAYNAME = token.Claims.First(claim => claim.Type == "DISPLAYNAME").Value;
				name = new AccessTokenDecodedName();
				name.USERNAME = USERNAME;
				name.DISPLAYNAME = DISPLAYNAME;
				return name;
			}
			catch (JsonSerializationException ex)
			{
				Logger.Info(ex.Message);
				return name;
			}
			catch (Exception ex)
			{
				Logger.Info(ex.Message);
				return name;
			}
		}
	}
}
