/*
 * Wraps the self-service REST endpoints for one organization: reading and updating the signed-in
 * user's profile, listing the subscriptions the user holds and those still available, and adding,
 * updating or deleting organization subscriptions. Each public method first stores any extra input
 * in an instance field, then passes a private worker to ProcessRequestForSelfService along with an
 * org code and the organization Id. Each worker builds a bearer header, resolves a REST client,
 * derives the user name from the organization's access token and calls the endpoint. Failures
 * inside a worker's try block end up in a RemoteIWSAPIResponse as an error status or an API error
 * list. Profile reads fill organization.SelfServiceCache with attribute metadata first and device
 * groups second, and only then map the profile values against that cache, so the order of those
 * steps matters.
 */
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Res;
using Shared.Model.SelfService;
using ProfileItem =Shared.Model.SelfService.ProfileItem;

namespace Shared.Network.SelfService
{
    /// <summary>
    /// Every request takes its Id, base URL, API version prefix, access token, cache and bilingual
    /// flag from the organization given to the constructor. The pending-input fields are written by
    /// a public entry point just before its worker runs and are read only by that worker.
    /// </summary>
    public class SelfServiceAPIServices : BaseAPIService
    {
        /// <summary>
        /// Set by UpdateSelfServiceProfileAsync and read by BuildBody, because the worker delegate
        /// receives only an org code and a cancellation token.
        /// </summary>
        private List<ProfileItem> updateProfileItems;
        /// <summary>
        /// Each worker assigns this again from the DI container and calls CreateRestClient on it
        /// before sending anything, so a client configured by an earlier call is never used as it
        /// stands.
        /// </summary>
        protected IRestClientFactory client { get; set; }
        OrganizationConnection connection;
        /// <summary>
        /// List posted by the AddUpdateOrganizationSubscriptionsAsync worker, one request per
        /// entry; it is replaced on every call to the public overload.
        /// </summary>
        private List<OrgSubscription> subscriptions;
        private Organization organization;
        /// <summary>
        /// Gives the delete worker the OrgCode for the URL and the OrganizationName used to prefix
        /// API errors; DeleteOrgSubscriptionAsync sets it.
        /// </summary>
        private OrgSubscription subscriptionTobeDeleted;


        #region Constructors

        /// <summary>
        /// Only stores its arguments; no request is made until one of the public methods is called.
        /// </summary>
        public SelfServiceAPIServices (OrganizationConnection connection, Organization organization) :
               base ()
        {
            this.connection = connection;
            this.organization = organization;
        }

        #endregion




        #region common method and properties
        private NameValueCollection CreateAPIHeader ()
        {

            // The token is looked up by organization Id on every call, so each request gets a
            // newly built header collection, e.g. a token "abc" yields "Authorization: Bearer
            // abc".
            string access_token = GetAccessTokenFromOrgConfig (organization.Id);
            NameValueCollection headers = new NameValueCollection () { { "Authorization", "Bearer " + access_token }, };
            return headers;
        }
        #endregion common method and properties

        #region Update-Profile
        /// <summary>
        /// The items are kept in a field because the worker delegate cannot take them as a
        /// parameter; a second call before the first worker runs would replace them.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> UpdateSelfServiceProfileAsync (Func<Error, Task<bool>> executeOnError, string arg1, List<ProfileItem> profileItems, CancellationToken token = default (CancellationToken))
        {
            updateProfileItems = profileItems;
            return await ProcessRequestForSelfService (UpdateSelfServiceUserProfileAsync, executeOnError, arg1, organization.Id, token);
        }

        /// <summary>
        /// Builds the request body from the edited profile items.
        /// </summary>
        /// <returns>Body for the update profile request</returns>
        private Dictionary<string, string> BuildBody ()
        {
            Dictionary<string, string> body = new Dictionary<string, string> ();
            // Only items flagged IsEdited go into the body; if none are edited, an empty
            // dictionary is sent.
            foreach (ProfileItem profileItem in updateProfileItems) {
                if (profileItem.IsEdited) {
                    string propertyValue = profileItem.Value;
                    // An extension is joined to the value with an "x": Value "5551234" with Extn
                    // "22" gives "5551234x22". A null or empty Extn leaves the value as it is.
                    if (!string.IsNullOrEmpty (profileItem.Extn)) {
                        propertyValue += "x";
                        propertyValue += profileItem.Extn;
                    }
                    // Field types other than TEXT and PICKER count as delivery devices and are
                    // keyed "Device:" plus their common name, the same prefix the profile read
                    // puts on device fields. TEXT and PICKER items use their bare common name. Two
                    // edited items that produce the same key make Add throw, which the worker's
                    // generic catch reports as UnknownGeneric.
                    if (profileItem.FieldType != FieldType.TEXT && profileItem.FieldType != FieldType.PICKER) {
                        body.Add ("Device:" + profileItem.CommonName, propertyValue);
                    } else {
                        body.Add (profileItem.CommonName, propertyValue);
                    }
                }
            }
            return body;
        }

        private async Task<RemoteIWSAPIResponse<Dictionary<string, string>>> UpdateSelfServiceUserProfileAsync (
           string orgCode,
            CancellationToken cancellationToken = default (CancellationToken)
)
        {
            // The header, the client resolution and CreateRestClient all run before the try block,
            // so an exception from them reaches the caller instead of becoming an error status.
            NameValueCollection headers = CreateAPIHeader ();
            client = DiContainer.Default.Resolve<IRestClientFactory> ();
            RemoteIWSAPIResponse<Dictionary<string, string>> pkgdResponse = new RemoteIWSAPIResponse<Dictionary<string, string>> ();
            client.CreateRestClient (this.organization.IwsBaseUrl, headers);

            try {
                // The body is built inside the try, so a duplicate key is caught like any other
                // failure.
                Dictionary<string, string> body = BuildBody ();             
                // A null or empty user name means the token did not decode into a USERNAME.
                // Throwing GarvaRelException routes it to the catch that copies
                // IWSAPIInvalidAccessToken into the response.
                var userName = await GetUserNameFromAccessToken (this.organization.ConfigIwsAccessToken);
                if (string.IsNullOrEmpty (userName)) {
                    throw new GarvaRelException (Error.IWSAPIInvalidAccessToken);
                }
                // The URL is the version prefix followed by the relative path, e.g. prefix "v1/",
                // org "ABC" and user "jdoe" give "v1/SelfService/ABC/jdoe/Profile". The user name
                // arrives already URL-encoded.
                var uri = organization.UrlAPIVersion + string.Format ("SelfService/{0}/{1}/Profile", orgCode, userName);
                var response = await client.PutAsync<Dictionary<string, string>> (organization.Id, uri, body, cancellationToken, null, string.Empty);
                pkgdResponse.Result = response;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            } catch (IWSAPIException exception) {
                // On an API validation error, "Device:" is stripped from each error's field name
                // so it reads as the bare common name. The exception is kept as well;
                // ErrorStatusCode is not assigned on this path.
                pkgdResponse.APIErrorsList = GetUserProfileErrorList (exception.FinalAPIErrorsList);
                pkgdResponse.IWSAPIError = exception;
                Logger.Error (exception.Message);
            }
            catch (GarvaRelException exception) {
                pkgdResponse.ErrorStatusCode = exception.Error;
                Logger.Error (exception.Message);
            }
            catch (Exception exception) {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error (exception.Message);
            }
            return pkgdResponse;
        }
        #endregion Update-Profile

        #region GET Self Service  Profile
        public async Task<RemoteIWSAPIResponse<SelfServiceProfile>> GetSelfServiceProfileAsync (Func<Error, Task<bool>> executeOnError, string arg1, CancellationToken token = default (CancellationToken))
        {
            // Needs no stored input, because the worker derives everything from the organization
            // and its cache.
            return await ProcessRequestForSelfService (GetSelfServiceUserProfileAsync, executeOnError, arg1, organization.Id, token);
        }

        /// <summary>
        /// Get Self Service profile and allowed devices.
        /// </summary>
        /// <param name="orgCode">Org code of organization.</param>
        /// <param name="token">Cancellation token for the task,default value is CancellationToken.None.</param>
        /// <returns>RemoteIWSAPI response for the Task, with Self Service Profile and allowed device list.</returns>
        private async Task<RemoteIWSAPIResponse<SelfServiceProfile>> GetSelfServiceUserProfileAsync (string orgCode, CancellationToken cancellationToken = default (CancellationToken))
        {
            NameValueCollection headers = CreateAPIHeader ();
            client = DiContainer.Default.Resolve<IRestClientFactory> ();
            RemoteIWSAPIResponse<SelfServiceProfile> pkgdResponse = new RemoteIWSAPIResponse<SelfServiceProfile> ();
            client.CreateRestClient (this.organization.IwsBaseUrl, headers);
            // Order matters here. Attributes come first, because on an empty cache that call
            // resets SelfServiceCache and adds the "ATTRIBUTE" group. Devices come next and are
            // read from or added to the same cache. Only then is the profile requested and mapped.
            try {
                RemoteIWSAPIResponse<bool> attributesResponse =await GetSelfServiceAttributes (orgCode);
                // A failed step copies only its ErrorStatusCode and returns at once, so the later
                // requests are skipped.
                if(!attributesResponse.IsResponseSuccess ()) {
                    pkgdResponse.ErrorStatusCode=attributesResponse.ErrorStatusCode;
                    return pkgdResponse;
                }
                RemoteIWSAPIResponse<List<string>> devicesResponse = await GetSelfServiceDevicesAsync (orgCode);                        
                if (!devicesResponse.IsResponseSuccess ()) {
                    pkgdResponse.ErrorStatusCode = devicesResponse.ErrorStatusCode;
                    return pkgdResponse;
                }
                List<string> fieldList = new List<string> ();
                // Each device becomes a "Device:" field. For example, devices "EMAIL1" and "SMS1"
                // in a bilingual organization give
                // "Device:EMAIL1,Device:SMS1,USER-PREFERRED-LANGUAGE" before encoding.
                foreach (string deviceCommonName in devicesResponse.Result) {
                    fieldList.Add (string.Format ("{0}{1}", "Device:", deviceCommonName));
                }
                if (organization.IsBilingualEnabled)
                    fieldList.Add ("USER-PREFERRED-LANGUAGE");                  
                string fields = string.Join (",", fieldList.ToArray ());
                var userName = await GetUserNameFromAccessToken (this.organization.ConfigIwsAccessToken);
                if (string.IsNullOrEmpty (userName)) {
                    throw new GarvaRelException (Error.IWSAPIInvalidAccessToken);
                }
                // WebUtility.UrlEncode escapes the colons and commas, so the whole field list
                // travels as one query value.
                var uri = organization.UrlAPIVersion + string.Format ("SelfService/{0}/{1}/Profile?fields={2}", orgCode, userName, System.Net.WebUtility.UrlEncode (fields));
                Dictionary<string, string> response = await client.GetAsync<Dictionary<string, string>> (organization.Id, uri, null, cancellationToken, null, string.Empty);
                // LOGIN_ID and DISPLAYNAME are filtered out and ToDictionary builds a new
                // dictionary, so those keys never become profile items.
                response = response.Where ((x) => {
                    return x.Key != "LOGIN_ID" && x.Key != "DISPLAYNAME";
                }).ToDictionary ((x) => x.Key, (x) => x.Value);
                // USER-ORGANIZATION is removed the same way, but only when it is present.
                if (response.ContainsKey ("USER-ORGANIZATION")) {
                    response = response.Where ((x) => {
                        return x.Key != "USER-ORGANIZATION";
                    }).ToDictionary ((x) => x.Key, (x) => x.Value);
                }
                // The filtered values are mapped together with the cache filled by the two earlier
                // steps.
                List<ProfileItem> profileItems = SelfServiceAPIMapper.MapToProfileItems (response, organization.SelfServiceCache);
                SelfServiceProfile selfServiceProfile =new SelfServiceProfile ();
                selfServiceProfile.ProfileItems = profileItems;
                pkgdResponse.Result = selfServiceProfile;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (GarvaRelException exception) {
                pkgdResponse.ErrorStatusCode = exception.Error;
                Logger.Error (exception.Message);
            }
            catch (Exception exception) {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error (exception.Message);
            }
            return pkgdResponse;
        }

        /// <summary>
        /// get all attributes for user profile
        /// </summary>
        /// <param name="orgCode">Org code.</param>
        /// <param name="token">Cancellation token for the task,default value is CancellationToken.None.</param>
        /// <returns>true if network call successful</returns>
        private async Task<RemoteIWSAPIResponse<bool>> GetSelfServiceAttributes (string orgCode, CancellationToken token = default (CancellationToken))
        {
            RemoteIWSAPIResponse<bool> pkgdResponse = new RemoteIWSAPIResponse<bool> ();
            // Any non-empty cache counts as already loaded, whichever groups it holds. Attributes
            // are therefore fetched again only while the cache is null or empty, and Result true
            // means "available", not "fetched now".
            if (organization.SelfServiceCache != null && organization.SelfServiceCache.Count > 0) {
                pkgdResponse.Result = true;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
                return pkgdResponse;
            }
            // The cache is reset before the request. If the request or the store step fails, no
            // group is added, the cache stays empty, and the next profile read tries again.
            organization.SelfServiceCache = new Dictionary<string, Dictionary<string, DeviceOrAttribute>> ();
            NameValueCollection headers = CreateAPIHeader ();
            client = DiContainer.Default.Resolve<IRestClientFactory> ();
            client.CreateRestClient (this.organization.IwsBaseUrl, headers);
            try {
                // FIRSTNAME and LASTNAME are always requested and USER-PREFERRED-LANGUAGE only for
                // bilingual organizations, e.g. "FIRSTNAME,LASTNAME,USER-PREFERRED-LANGUAGE"
                // before URL encoding.
                List<string> attributeList = new List<string> () { "FIRSTNAME", "LASTNAME" };

                if(organization.IsBilingualEnabled)
                    attributeList.Add("USER-PREFERRED-LANGUAGE");
                
                    string commonNames = string.Join (",", attributeList);
                    var uri = organization.UrlAPIVersion + string.Format ("SelfService/{0}/Attributes?commonNames={1}", orgCode, System.Net.WebUtility.UrlEncode (commonNames));                
                List<SelfServiceAttribute> response = await client.GetAsync<List<SelfServiceAttribute>> (organization.Id, uri, null, default (CancellationToken), null, string.Empty);
                // Every returned attribute is stored under the single "ATTRIBUTE" group key.
                StoreAttributesInCache (response);
                pkgdResponse.Result = true;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (GarvaRelException exception) {
                pkgdResponse.ErrorStatusCode = exception.Error;
                Logger.Error (exception.Message);
            }
            catch (Exception exception) {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error (exception.Message);
            }
            return pkgdResponse;
        }


        /// <summary>
        /// get all allowed devices for User profile ,Text Message and SMS
        /// </summary>
        /// <param name="orgCode">Org code.</param>
        /// <param name="token">Cancellation token for the task,default value is CancellationToken.None.</param>
        /// <returns>List of commonNames of allowed delivery device</returns>
        private async Task<RemoteIWSAPIResponse<List<string>>> GetSelfServiceDevicesAsync (string orgCode, CancellationToken token = default (CancellationToken))
        {
            RemoteIWSAPIResponse<List<string>> pkgdResponse = new RemoteIWSAPIResponse<List<string>> ();
            // The cached path needs EMAIL, PHONE or TEXT-MESSAGING as a group key. A cache holding
            // only "ATTRIBUTE", which is its state right after the first attribute fetch, goes on
            // to the network call.
            if (organization.SelfServiceCache != null && organization.SelfServiceCache.Count > 0) {
                if (organization.SelfServiceCache.ContainsKey ("EMAIL") ||
                    organization.SelfServiceCache.ContainsKey ("PHONE") ||
                    organization.SelfServiceCache.ContainsKey ("TEXT-MESSAGING")) {
                    List<string> device = GetDeviceCommonNames ();
                    pkgdResponse.Result = device;
                    pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
                    return pkgdResponse;
                }
            }
            NameValueCollection headers = CreateAPIHeader ();
            client = DiContainer.Default.Resolve<IRestClientFactory> ();
            client.CreateRestClient (this.organization.IwsBaseUrl, headers);
            try {
                // All three device groups are requested in one comma-joined, URL-encoded query
                // parameter.
                string[] deviceTypes = new string[] { "EMAIL",
            "PHONE",
            "TEXT-MESSAGING" };
                string commonNames = string.Join (",", deviceTypes);
                var uri = organization.UrlAPIVersion + string.Format ("SelfService/{0}/Devices?deviceGroupCommonNames={1}", orgCode, System.Net.WebUtility.UrlEncode (commonNames));
                List<SelfServiceDevice> response = await client.GetAsync<List<SelfServiceDevice>> (organization.Id, uri, null, default (CancellationToken), null, string.Empty);
                // Devices are merged into the cache and the result is then read back from it, so
                // the cached and fetched paths both return upper-cased common names taken from
                // every non-attribute group.
                StoreDevicesInCache (response);
                pkgdResponse.Result = GetDeviceCommonNames ();
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
             catch (GarvaRelException exception) {
                pkgdResponse.ErrorStatusCode = exception.Error;
                Logger.Error (exception.Message);
            }
            catch (Exception exception) {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error (exception.Message);
            }
            return pkgdResponse;
        }

        /// <summary>
        /// get commonnames of all allowed devices excluding fields
        /// </summary>
        /// <returns>List of commomnnames of devices</returns>
        private List<string> GetDeviceCommonNames ()
        {
            // The cache must be non-null here; both callers reach this only after the cache has
            // been created.
            List<string> devices = new List<string> ();
            foreach (var field in organization.SelfServiceCache.Values) {
                // A group holding any of FIRSTNAME, LASTNAME or USER-PREFERRED-LANGUAGE is treated
                // as the attribute group and skipped; every other group adds all its keys. For
                // example, {"ATTRIBUTE": {FIRSTNAME, LASTNAME}, "EMAIL": {EMAIL1}, "PHONE":
                // {MOBILE}} gives EMAIL1 and MOBILE, in dictionary enumeration order.
                if (!field.ContainsKey ("FIRSTNAME") && 
                    !field.ContainsKey ("LASTNAME") &&
                    !field.ContainsKey("USER-PREFERRED-LANGUAGE")) {
                    devices.AddRange (field.Keys);
                }
            }
            return devices;
        }

        /// <summary>
        /// Stores the response in cache
        /// <param name="Attributes">SelfServiceAttribute list returned by API </param>
        private void StoreAttributesInCache (List<SelfServiceAttribute> attributes)
        {
            // Each attribute's metadata is copied into a DeviceOrAttribute, with IsReadOnly
            // inverted into IsEditable and the allowed values and min/max bounds carried over.
            Dictionary<string, DeviceOrAttribute> field = new Dictionary<string, DeviceOrAttribute> ();
            foreach (SelfServiceAttribute attribute in attributes) {
                DeviceOrAttribute deviceOrAttribute = new DeviceOrAttribute ();
                deviceOrAttribute.DisplayName = attribute.Name;
                deviceOrAttribute.IsEditable = !attribute.IsReadOnly;
                deviceOrAttribute.MinValue = attribute.MinValue;
                deviceOrAttribute.MaxValue = attribute.MaxValue;
                deviceOrAttribute.IsMandatory = attribute.IsMandatory;
                deviceOrAttribute.AttributeType = attribute.AttributeType;
                deviceOrAttribute.AttributeValues = attribute.Values;
                // A repeated attribute CommonName makes Add throw, which the caller's generic
                // catch reports as UnknownGeneric.
                field.Add (attribute.CommonName, deviceOrAttribute);
            }
            if (organization.SelfServiceCache == null) {
                organization.SelfServiceCache = new Dictionary<string, Dictionary<string, DeviceOrAttribute>> ();
            }
            // Add throws if "ATTRIBUTE" already exists. GetSelfServiceAttributes resets the cache
            // just before calling here, so the key is new at that point.
            organization.SelfServiceCache.Add ("ATTRIBUTE", field);
        }

        /// <summary>
        /// Stores the response in cache
        /// <param name="SelfServiceDevice">SelfServiceDevice list</param>
        private void StoreDevicesInCache (List<SelfServiceDevice> devices)
        {
            if (organization.SelfServiceCache == null) {
                organization.SelfServiceCache = new Dictionary<string, Dictionary<string, DeviceOrAttribute>> ();
            }
            // Devices are grouped by DeviceGroup.CommonName and appended to a group that is
            // already cached. The key is upper-cased, e.g. "email1" is stored as "EMAIL1", so a
            // name that matches an existing key in the same group after upper-casing makes Add
            // throw.
            foreach (SelfServiceDevice device in devices) {
                var channelDevices = new Dictionary<string, DeviceOrAttribute> ();
                var key = device.DeviceGroup.CommonName;
                if (organization.SelfServiceCache.ContainsKey (key)) {
                    channelDevices = organization.SelfServiceCache[key];
                }
                var deviceOrAttribute = new DeviceOrAttribute ();
                deviceOrAttribute.DisplayName = device.Name;
                deviceOrAttribute.IsEditable = !device.IsReadOnly;
                deviceOrAttribute.IsMandatory = device.Required;
                channelDevices.Add (device.CommonName.ToUpper (), deviceOrAttribute);
                // For an existing group this writes back the same dictionary that was just changed
                // in place; a new group is added under its key.
                if (organization.SelfServiceCache.ContainsKey (key)) {
                    organization.SelfServiceCache[key] = channelDevices;
                }
                else {
                    organization.SelfServiceCache.Add (key, channelDevices);
                }
            }
        }
		/// <summary>
		/// Decodes the token on a thread-pool task and returns USERNAME URL-encoded for use as a
		/// path segment, or null when decoding gives nothing. Callers pass the organization's
		/// ConfigIwsAccessToken.
		/// </summary>
		private async Task<string> GetUserNameFromAccessToken(string accessToken)
		{
			string username = null;
			await Task.Run(() =>
			{
				var tokenUsername = DecodeAccessToken(accessToken);
				if (tokenUsername != null)
				{
					// WebUtility.UrlEncode turns reserved characters into escapes and spaces into
					// "+", e.g. "j doe" becomes "j+doe".
					username =System.Net.WebUtility.UrlEncode (tokenUsername.USERNAME);
				}
			});
			return username;
		}

        /// <summary>
        /// Attached deviceGroupCommon With userprofile item fieldName
        /// </summary>
        /// <param name="apiErrorList">Api error list.</param>
        /// <returns>List of updated api error</returns>

        private List<IWSAPIError> GetUserProfileErrorList (List<IWSAPIError> apiErrorList)
        {
            // A null list is returned as null, so callers can tell "no list" apart from an empty
            // one.
            if (apiErrorList == null) {
                return null;
            }
            List<IWSAPIError> mappedErrorList = new List<IWSAPIError> ();
            foreach (IWSAPIError error in apiErrorList) {
                // The prefix check ignores case, and everything up to the first colon is removed,
                // e.g. "device:EMAIL1" becomes "EMAIL1". The error objects are changed in place,
                // so the exception's own list shows the same change.
                if (error.Field.StartsWith ("Device:", StringComparison.OrdinalIgnoreCase))
                    error.Field = error.Field.Substring (error.Field.IndexOf (":") + 1);
                mappedErrorList.Add (error);
            }
            return mappedErrorList;
        }

		#endregion

		#region Get Subscriptions

		public async Task<RemoteIWSAPIResponse<Subscription>> GetSubscriptionsAsync(Func<Error, Task<bool>> executeOnError,CancellationToken token = default (CancellationToken))
		{
			// The org code is this organization's own Code, not one supplied by the caller.
			var orgCode = this.organization.Code;
			return await ProcessRequestForSelfService (GetSubscriptionsAsync, executeOnError,orgCode , organization.Id, token);
		}


		/// <summary>
		/// Fetches both user's subscriptions and available subscriptions.
		/// </summary>
		/// <returns>Organizations</returns>
		/// <param name="orgCode">Org code.</param>
		/// <param name="token">Cancellation token for the task,default value is CancellationToken.None</param>
		private async Task<RemoteIWSAPIResponse<Subscription>> GetSubscriptionsAsync(string orgCode, CancellationToken cancellationToken = default(CancellationToken))
		{
			RemoteIWSAPIResponse<Subscription> pkgdResponse = new RemoteIWSAPIResponse<Subscription>();

			try
			{
				//First try getting all subscriptions a user has subscribed tooo

				var userSubscribedOrgs = await GetUserSubscribedOrganizationsAsync(orgCode);
				// If the user's subscriptions cannot be read, their error list and status are
				// returned and the available list is never requested.
				if (!userSubscribedOrgs.IsResponseSuccess())
				{
					pkgdResponse.APIErrorsList = userSubscribedOrgs.APIErrorsList;
					pkgdResponse.ErrorStatusCode = userSubscribedOrgs.ErrorStatusCode;
					return pkgdResponse;
				}

				var availableSubscriptionsToUser = await GetOrgsAvailableForSubscriptionAsync(orgCode);
				if (!availableSubscriptionsToUser.IsResponseSuccess())
				{
					pkgdResponse.APIErrorsList = availableSubscriptionsToUser.APIErrorsList;
					pkgdResponse.ErrorStatusCode = availableSubscriptionsToUser.ErrorStatusCode;
					return pkgdResponse;
				}

                //sort all available subscriptions as per locale
                List<OrgSubscription> availableSubscriptions = availableSubscriptionsToUser.Result;
                // The sort runs in place and ignores case, comparing names under the culture from
                // ILocalize, which is resolved again for every comparison.
                availableSubscriptions.Sort((org1, org2) =>
				{
                    return string.Compare(org1.OrganizationName, org2.OrganizationName, true, DiContainer.Default.Resolve<ILocalize>().CurrentCulture);
				});

                //subtract the list of subscribedOrgs from All the availble subscriptions
                List<OrgSubscription> subscribedSubscriptions = userSubscribedOrgs.Result;
                // Except keeps the sorted order and drops each available entry that
                // OrgCodeComparer treats as equal to a subscribed one. As set subtraction, it also
                // collapses duplicates within the available list. Example: available [A, B, C]
                // with subscribed [B] gives [A, C].
                availableSubscriptions = availableSubscriptions.Except(subscribedSubscriptions, new OrgCodeComparer()).ToList();               

                Subscription subscription = new Subscription();
                // Active subscriptions are returned in the order the API sent them; only the
                // available list is sorted.
                subscription.ActiveSubscriptions = subscribedSubscriptions;
                subscription.AvailableSubscriptions = availableSubscriptions;
                               
                pkgdResponse.Result = subscription;
				pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;


			}
			catch (GarvaRelException exception)
			{
                
				pkgdResponse.ErrorStatusCode = exception.Error;
				Logger.Error(exception.Message);
			}
			catch (Exception exception)
			{
				
				pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
				Logger.Error(exception.Message);
			}
			return pkgdResponse;
		}

		/// <summary>
		/// gets organizations to which a user has subscribed to 
		/// </summary>
		/// <param name="orgCode">Org Code of the current organization</param>
		/// <param name="cancellationToken">Optional CancellationToken</param>
		/// <returns></returns>
		private async Task<RemoteIWSAPIResponse<List<OrgSubscription>>> GetUserSubscribedOrganizationsAsync(string orgCode,CancellationToken cancellationToken = default(CancellationToken))
		{
			NameValueCollection headers = CreateAPIHeader();

			client = DiContainer.Default.Resolve<IRestClientFactory>();


			RemoteIWSAPIResponse<List<OrgSubscription>> pkgdResponse = new RemoteIWSAPIResponse<List<OrgSubscription>>();

			client.CreateRestClient(organization.IwsBaseUrl, headers);

			try
			{				              
				var userName = await GetUserNameFromAccessToken(this.organization.ConfigIwsAccessToken);
                // The user-specific path, e.g. "SelfService/ABC/jdoe/OrgSubscriptions", lists what
                // the user already holds.
                var uri = organization.UrlAPIVersion + string.Format("SelfService/{0}/{1}/OrgSubscriptions", orgCode, userName);
                var responseSubscribedOrgs = await client.GetAsync<List<OrgSubscription>>(organization.Id,uri, 
								null, CancellationToken.None, null, string.Empty);

				pkgdResponse.Result = responseSubscribedOrgs;
				pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

			}
			catch (IWSAPIException exception)
			{
				// An API error keeps the server's list and the exception but does not assign
				// ErrorStatusCode, as in the other workers.
				pkgdResponse.APIErrorsList = exception.FinalAPIErrorsList;
				pkgdResponse.IWSAPIError = exception;
				Logger.Error("Error in UserOrgSubscriptions API response: " + exception.Message);
			}
			catch (GarvaRelException exception)
			{
				pkgdResponse.ErrorStatusCode = exception.Error;
				Logger.Error(exception.Message);
			}
			catch (Exception exception)
			{
				pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
				Logger.Error(exception.Message);
			}
			return pkgdResponse;
		}

		/// <summary>
		/// gets orgs the user can subscribe to 
		/// </summary>
		/// <param name="orgCode">Org Code of the current organization</param>
		/// <param name="cancellationToken">Optional CancellationToken</param>
		/// <returns></returns>
		private async Task<RemoteIWSAPIResponse<List<OrgSubscription>>> GetOrgsAvailableForSubscriptionAsync(string orgCode, CancellationToken cancellationToken = default(CancellationToken))
		{
			NameValueCollection headers = CreateAPIHeader();

			client = DiContainer.Default.Resolve<IRestClientFactory>();


			RemoteIWSAPIResponse<List<OrgSubscription>> pkgdResponse = new RemoteIWSAPIResponse<List<OrgSubscription>>();

			client.CreateRestClient(organization.IwsBaseUrl, headers);

			try
			{
				// This path has no user segment and lists the subscriptions the organization
				// offers.
				var uri = organization.UrlAPIVersion + string.Format("SelfService/{0}/OrgSubscriptions", orgCode);
                var responseAvailableOrgs = await client.GetAsync<List<OrgSubscription>>(organization.Id,uri, 
					null, CancellationToken.None, null, string.Empty);

				pkgdResponse.Result = responseAvailableOrgs;
				pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

			}
			catch (IWSAPIException exception)
			{
				pkgdResponse.APIErrorsList = exception.FinalAPIErrorsList;
				pkgdResponse.IWSAPIError = exception;
				Logger.Error("Error in OrgSubscriptions API response: " + exception.Message);
			}
			catch (GarvaRelException exception)
			{
				pkgdResponse.ErrorStatusCode = exception.Error;
				Logger.Error(exception.Message);
			}
			catch (Exception exception)
			{
				pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
				Logger.Error(exception.Message);
			}
			return pkgdResponse;
		}

		#endregion



		#region ADD Org Subscriptions

		public async Task<RemoteIWSAPIResponse<bool>> AddUpdateOrganizationSubscriptionsAsync (List<OrgSubscription> subscriptions,Func<Error, Task<bool>> executeOnError, CancellationToken token = default (CancellationToken))
		{
			var orgCode = this.organization.Code;
			// The list is kept in a field for the worker, which sends one POST per entry.
			this.subscriptions = subscriptions;
			return await ProcessRequestForSelfService (AddUpdateOrganizationSubscriptionsAsync, executeOnError, orgCode, organization.Id, token);
		}

		/// <summary>
		/// Adds or updates subscriptions of the org
		/// </summary>
		/// <param name="orgCode">Org Code of the current organization</param>
		/// <param name="cancellationToken">Optional CancellationToken</param>
		/// <returns></returns>
		private async Task<RemoteIWSAPIResponse<bool>> AddUpdateOrganizationSubscriptionsAsync(string orgCode, CancellationToken cancellationToken = default(CancellationToken))
		{
            NameValueCollection headers = CreateAPIHeader ();
            client = DiContainer.Default.Resolve<IRestClientFactory> ();
			RemoteIWSAPIResponse<bool> pkgdResponse = new RemoteIWSAPIResponse<bool> ();

			client.CreateRestClient (organization.IwsBaseUrl, headers);
                // Requests go out one at a time in list order, and the loop stops at the first
                // failure, so later subscriptions are not attempted. After a full pass the
                // response reflects the last request. An empty list sends nothing and returns the
                // response as it was constructed.
                foreach(OrgSubscription subscription in this.subscriptions)
                {
				Dictionary<string, string> payload = new Dictionary<string, string> ();
				// The dates are parsed with DateTime.Parse before the try block, so an unparseable
				// StartDate or EndDate raises from this method instead of becoming an error
				// status.
				if (!string.IsNullOrEmpty (subscription.StartDate)) {
					payload.Add ("StartDate", System.DateTime.Parse (subscription.StartDate).ToLongDateTimeString ());
				}
				// An empty EndDate leaves the key out of the payload, while one equal to
				// strings.none sends the key with an empty value, so the API receives these two
				// cases differently.
				if (!string.IsNullOrEmpty (subscription.EndDate)) {						
					if (!subscription.EndDate.Equals (strings.none)) {
						payload.Add ("EndDate", System.DateTime.Parse (subscription.EndDate).ToLongDateTimeString ());
					}
					else {
						// clearing end date. for api we need to send it as empty
						payload.Add ("EndDate", string.Empty);
					}
				}
				var addOrgCode = subscription.OrgCode;
				try
				{
					var userName = await GetUserNameFromAccessToken(this.organization.ConfigIwsAccessToken);
					if (string.IsNullOrEmpty (userName))
					{
						throw new GarvaRelException (Error.IWSAPIInvalidAccessToken);
					}

					// The last segment is the subscribed organization's code, e.g.
					// "SelfService/ABC/jdoe/OrgSubscriptions/XYZ", the same shape the delete uses.
					var uri = organization.UrlAPIVersion + string.Format ("SelfService/{0}/{1}/OrgSubscriptions/{2}", orgCode, userName, addOrgCode);
					// The response body is discarded; success means only that PostAsync did not
					// throw.
					await client.PostAsync<string>(organization.Id, uri, null, payload, cancellationToken, null, string.Empty);

					pkgdResponse.Result = true;
					pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
				}

				catch (IWSAPIException exception)
				{
					// The organization name is added to the error so the caller can tell which of
					// several posts failed.
					PrependSubscriptionNameInErrorMessage(exception.FinalAPIErrorsList, subscription.OrganizationName);
					pkgdResponse.APIErrorsList = exception.FinalAPIErrorsList;
					pkgdResponse.IWSAPIError = exception;
					Logger.Error("Error in AddUpdateOrganizationSubscriptions API response: " + exception.Message);
				}
				catch (GarvaRelException exception)
				{
					pkgdResponse.ErrorStatusCode = exception.Error;
					Logger.Error(exception.Message);
				}
				catch (Exception exception)
				{
					pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
					Logger.Error(exception.Message);
				}
                if (!pkgdResponse.IsResponseSuccess()) {
                    break;
                }
			}
			return pkgdResponse;
		}
		#endregion


		#region Delete Org Subscriptions

		public async Task<RemoteIWSAPIResponse<Dictionary<string,string>>> DeleteOrgSubscriptionAsync (Func<Error, Task<bool>> executeOnError,string connectedOrgCode,OrgSubscription subscription,CancellationToken token = default (CancellationToken))
		{
            // Unlike the other subscription calls, the org code comes from the caller as
            // connectedOrgCode; the subscription is kept in a field for the worker.
            subscriptionTobeDeleted = subscription;   
			return await ProcessRequestForSelfService (DeleteSubscribedOrgAsync, executeOnError, connectedOrgCode, organization.Id, token);
		}

        /// <summary>
        /// Deletes a subscribed organization for the user
        /// </summary>
        /// Organizations that the user has already subscribed to can be deleted using this API
        /// 
        /// <param name="orgCode">Org Code of the current organization</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <returns></returns>
        private async Task<RemoteIWSAPIResponse<Dictionary<string,string>>> DeleteSubscribedOrgAsync (string orgCode, CancellationToken cancellationToken = default (CancellationToken))
        {
            NameValueCollection headers = CreateAPIHeader ();
            client = DiContainer.Default.Resolve<IRestClientFactory> ();

            RemoteIWSAPIResponse<Dictionary<string,string>> pkgdResponse = new RemoteIWSAPIResponse<Dictionary<string, string>>();

            client.CreateRestClient (organization.IwsBaseUrl, headers);

            try
            {
				// A null subscriptionTobeDeleted fails here inside the try and is reported as
				// UnknownGeneric.
				var orgCodeTobeDeleted = subscriptionTobeDeleted.OrgCode;
                var userName = await GetUserNameFromAccessToken(this.organization.ConfigIwsAccessToken);
                if (string.IsNullOrEmpty (userName))
                {
                    throw new GarvaRelException (Error.IWSAPIInvalidAccessToken);
                }

                var uri = organization.UrlAPIVersion + string.Format ("SelfService/{0}/{1}/OrgSubscriptions/{2}", orgCode, userName, orgCodeTobeDeleted);
				// The DELETE response dictionary is returned as Result unchanged.
				var response = await client.DeleteAsync<Dictionary<string,string>> (organization.Id, uri, null, cancellationToken, null, string.Empty);
				pkgdResponse.Result = response;
                pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;
            }
            catch (IWSAPIException exception)
            {
				// The catch also reads subscriptionTobeDeleted, to label the first API error with
				// the organization's name.
				PrependSubscriptionNameInErrorMessage(exception.FinalAPIErrorsList, subscriptionTobeDeleted.OrganizationName);
				pkgdResponse.APIErrorsList = exception.FinalAPIErrorsList;
					pkgdResponse.IWSAPIError = exception;
                Logger.Error(exception.Message);
            }
            catch (GarvaRelException exception)
            {
                pkgdResponse.ErrorStatusCode = exception.Error;
                Logger.Error(exception.Message);
            }
            catch (Exception exception)
            {
                pkgdResponse.ErrorStatusCode = Error.UnknownGeneric;
                Logger.Error(exception.Message);
            }
            return pkgdResponse;
        }

		/// <summary>
		/// To differentiate which subscription is having api error, the prefix 
		/// of subscription name will be added while storing the api error in the model itself.
		/// </summary>
		/// <param name="apiErrorsList">API errors list.</param>
		/// <param name="organizationName">Organization name.</param>
		private void PrependSubscriptionNameInErrorMessage(List<IWSAPIError> apiErrorsList, string organizationName)
		{
			// Only the first error's message changes, in place, e.g. "Invalid start date" for
			// "North" becomes "[North]: Invalid start date". A null or empty list is left as it
			// is.
			if (apiErrorsList != null && apiErrorsList.Count > 0) {
				apiErrorsList[0].Message = string.Format("[{0}]: {1}", organizationName, apiErrorsList[0].Message);
			}
		}
		#endregion
	}
}
