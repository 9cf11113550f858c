/*
 * Prepares collaboration for the primary organization. InitAsync checks connectivity, API
 * availability and the config access token, then obtains the collaboration user attributes and
 * reports through the success or error callback given at construction. GetCollabAPIModelAsync uses
 * attributes stored in the database when both the KMS key and the SCS user id are stored.
 * Otherwise it fetches the SCS user id, KMS key and system config from the API, in that order,
 * into RollingCollabDTO, stops at the first failure, and saves the result. Other members handle
 * auto enrollment, endpoint and registration id updates, and lookups of supported file types and
 * app-specific error codes.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Collaboration;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Services.Collaboration;
using GarvaRel.Shared.Utils;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.Collaboration
{
    public class CollaborationViewModel : ViewModel
    {
        #region Members

        private CollaborationAPIService CollabAPIService;
        /// <summary>
        /// Set by InitAsync; stays null when the fetch returned nothing.
        /// </summary>
        public CollaborationUserAttribute FinalUserAttributeModel = null;
        /// <summary>
        /// A new instance is created for each remote fetch and filled one step at a time by the
        /// three Get*Async methods.
        /// </summary>
        private CollaborationDTO RollingCollabDTO;
        private Action OnSuccessHandler;
        private Action<Error> OnErrorHandler;
        /// <summary>
        /// Reset to false by InitAsync and set to true only by UpdateRegIdForCollabUserAsync.
        /// </summary>
        public bool IsCollabSuccessfullyIntialized = false;
        #endregion

        #region Properties

        public string CollabUserDisplayName
        {
            get
            {
                if (!string.IsNullOrEmpty(OrganizationConnection.Instance.PrimaryOrganization.ConfigIwsAccessToken))
                {
                    // The display name is extracted from the config access token by the API
                    // service; null is returned when no token is set.
                    return (CollabAPIService.GetDisplayNameFromAccessToken(OrganizationConnection.Instance.PrimaryOrganization.ConfigIwsAccessToken));
                }
                return null;
            }
        }

        public string CollabAPIURLEndpoint
        {
            get
            {
                var org = OrganizationConnection.Instance.PrimaryOrganization;
                // Nothing is inserted between the version and "orgs", so UrlAPIVersion must end
                // with "/". For example, UrlAPI "A", UrlAPIVersion "v2/" and code "XY" give
                // "A/v2/orgs/XY".
                return (org.UrlAPI + "/" + org.UrlAPIVersion + string.Format("orgs/{0}", org.Code));
            }
        }

        public string MPNAddress
        {
            get
            {
                // The MPN address and the user's auth token, joined by a semicolon.
                return Settings.Instance.GetMPNAddress() + ";" + OrganizationConnection.Instance.PrimaryOrganization.User.AuthToken;
            }
        }

        public string BBMChatURL
        {
            get
            {
                Organization org = OrganizationConnection.Instance.PrimaryOrganization;
                // A fixed relative path is appended to the API URL; null is returned when the
                // organization has no API URL.
                if (org.UrlAPI != null)
                    return (org.UrlAPI + string.Format("/garvarel-cdn/collaboration/collaboration.html"));
                return null;
            }
        }

        /// <summary>
        /// Entries are lower case, and IsFileTypeSupported lower-cases its input, so "PDF" matches
        /// "pdf".
        /// </summary>
        private List<string> SupportedFileTypes = new List<string>
        {
            "pdf",
            "msword",
            "msexcel",
            "adobereader",
            "mspowerpoint",
            "contactcard",
            "calendar",
            "image",
            "audio",
            "voicenote",
            "video",
            "text"
        };

        /// <summary>
        /// Only the keys are consulted, by IsApplicationSpecificErrorCode; the messages are not
        /// read in this class.
        /// </summary>
        private IDictionary<string, string> ApplicationSpecificErrorCodesDictionary = new Dictionary<string, string>
        {
            { "1001", "Error in getResources other then 401 on app" },
            { "1002", "Error in SaveUser other then 401 on app" },
            { "1003", "Error in fetch kms key for provider on console" },
            { "1004", "Error in fetch SCS userId on console" },
            { "1005", "Error in get token on console" },
            { "1006", "Error in refresh token on console" },
            { "1007", "Error in save SCS info" },
            { "1008", "Error in getUsers api" },
            { "1009", "Error in GetDistributionLists api" },
            { "1010", "Error in GetCollabDLUsers api" },
            { "1011", "Error in CreateCollaborationExport api" },
            { "1012", "Error in SaveConversationExport api" },
            { "1013", "Error in Max Participant while Create Collaboration" },
            { "1014", "Error in 0 Participant while Create Collaboration" },
            { "1015", "Error no org code defined" },
            { "1016", "Can't upload file size more than 10 MB" },
            { "1017", "Error in create collaboration. Please try again." },
            { "2001", "Error in KMS key" },
            { "2002", "Error in either domain or userid" },
            { "2003", "Max session exceeds error" },
            { "2004", "Error in sendMessage" },
            { "2005", "Connectivity issue with SCS" },
            { "2006", "No message received from scs while End Collaboration" },
            { "2007", "fetchMessages api gives error while End Collaboration" }
        };

        #endregion

        public CollaborationViewModel(Action onSuccessHandler, Action<Error> onErrorHandler)
        {
            OnSuccessHandler = onSuccessHandler;
            OnErrorHandler = onErrorHandler;
            CollabAPIService = new CollaborationAPIService();
        }

        public async Task RetryAsync()
        {
            // Deleting the stored details first stops InitAsync from reusing them, so
            // GetCollabAPIModelAsync fetches fresh data. If the token refresh fails, its error
            // goes straight to the error callback and no initialization happens.
            await DeleteCollaborationDetailsFromDBAsync();
            var result = await CollabAPIService.FetchAccessTokenFromOrgConfigAsync(Settings.Instance.PrimaryOrganizationId);
            if (result == Error.Ok)
            {
                await InitAsync();
            }
            else
            {
                OnErrorHandler.Invoke(result);
            }
        }

        public async Task InitAsync()
        {
            IsCollabInitCompleted = false;
            IsCollabSuccessfullyIntialized = false;
            Logger.Info("CollaborationViewModel Initialization");
            // When the device is offline, CannotConnect is reported and nothing else is attempted.
            if (!CrossConnectivity.Current.IsConnected)
            {
                Logger.Error("Device is not connected, skipping collab request");
                OnErrorHandler?.Invoke(Error.CannotConnect);
                return;
            }
            // This check and the two below only run when the organization connection is up. When
            // it is not connected, InitAsync returns without calling either callback.
            if (OrganizationConnection.IsConnected)
            {
                var isAPIAvailable = await APIContext.Instance.IsAPIAvailable(OrganizationConnection.Instance.PrimaryOrganization);
                if (!isAPIAvailable)
                {
                    Logger.Error("CollaborationViewModel : API NOT AVAILABLE... This should never come here. IWS Supporting collab should have APIs");
                    OnErrorHandler?.Invoke(Error.InternalServerError);
                    return;
                }
            }

            if (OrganizationConnection.IsConnected && string.IsNullOrEmpty(OrganizationConnection.Instance.PrimaryOrganization.ConfigIwsAccessToken))
            {
                Logger.Error("Empty Collaboration Access Token");
                OnErrorHandler?.Invoke(Error.CollaborationLoadError);
                return;
            }

            if (OrganizationConnection.IsConnected)
            {
                // A null result, from a showing security dialog or a failed fetch, is reported as
                // CollaborationLoadError.
                FinalUserAttributeModel = await GetCollabAPIModelAsync();
                if (FinalUserAttributeModel != null)
                {
                    OnSuccessHandler?.Invoke();
                }
                else
                {
                    OnErrorHandler?.Invoke(Error.CollaborationLoadError);
                }
            }
        }

        public async Task<CollaborationUserAttribute> GetCollabAPIModelAsync()
        {
            // Nothing is loaded while the security dialog is showing; InitAsync then reports a
            // load error.
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return null;
            }

            bool iSKMSKeyAvailable = await CollabAPIService.IsKmsKeyAvailableInDBAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            bool isSCSUserIdAvailable = await CollabAPIService.IsSCSUserIdAvailableInDBAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            // Both values must be stored; if either is missing, the full remote fetch runs,
            // including the part already stored.
            if (iSKMSKeyAvailable && isSCSUserIdAvailable)
            {
                //If all essential data available in collaboration table then return the collaboration user attribute from it as it is.
                return await CollabAPIService.GetCollaborationUserAttributeFromDBAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            }

            //Fetching collaboration model data from remote API
            Logger.Info("Fetching Collab User Attributes from API");
            RollingCollabDTO = new CollaborationDTO();
            // Each step runs only if the previous one succeeded. If the KMS step fails, for
            // example, system config is skipped, nothing is saved and null is returned.
            bool isSuccess = await GetAPIScsKeyAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            if (isSuccess)
            {
                isSuccess = await GetAPIKmsKeyAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            }
            if (isSuccess)
            {
                isSuccess = await GetSystemConfigAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            }

            if (!isSuccess)
            {
                return null;
            }

            // The complete DTO is saved to the database, and the model produced by that save is
            // returned.
            return await SaveAndGetFinalCollabUserAttributeModel(RollingCollabDTO);
        }

        #region Access token
        public string GetAccessToken()
        {
            if (!string.IsNullOrEmpty(OrganizationConnection.Instance.PrimaryOrganization.ConfigIwsAccessToken))
            {
                return OrganizationConnection.Instance.PrimaryOrganization.ConfigIwsAccessToken;
            }
            return null;
        }
        #endregion

        #region Check should Start Auto enrollment
        internal async Task<bool> ShouldStartAutoEnrollmentAsync(bool isCollaborationFeatureEnabled)
        {
            bool isAutoEnrollmentTried = await CollabAPIService.GetAutoEnrollmentTriedAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            bool isRegidAvailable = await IsRegIDAvailableForUserAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
            // Auto enrollment starts only if it has not been tried, the user has no registration
            // id and the feature is enabled. When it starts, the shared started flag is set and
            // the enrollment status is stored in the database for this organization.
            bool shouldStartCollaborationAutoEnrollment = !isAutoEnrollmentTried && !isRegidAvailable && isCollaborationFeatureEnabled;
            if (shouldStartCollaborationAutoEnrollment)
            {
                OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted = true;
                await CollabAPIService.UpdateAutoEnrollmentStatusInDBAsync(OrganizationConnection.Instance.PrimaryOrganization.Code, true);
                return true;
            }
            return false;
        }

        private async Task<bool> IsRegIDAvailableForUserAsync(string code)
        {
            return await CollabAPIService.IsRegIdIdAvailableInDBAsync(code);
        }
        #endregion

        #region APIScsUserId
        private async Task<bool> GetAPIScsKeyAsync(string connectedOrgCode)
        {
            // The service receives the fetch method and ExecuteOnError as its error callback; only
            // a successful response's result is stored in the DTO.
            var getScsResult = await CollabAPIService.ProcessRequestForCollaboration(CollabAPIService.GetCollabScsUserIdAsync, ExecuteOnError, connectedOrgCode);
            if (getScsResult.IsResponseSuccess())
            {
                RollingCollabDTO.CollabSCSUserIdData = getScsResult.Result;
                return true;
            }
            return false;
        }
        #endregion

        #region APIKmsKeyId
        public async Task<bool> GetAPIKmsKeyAsync(string connectedOrgCode)
        {
            var getKmsKeyResult = await CollabAPIService.ProcessRequestForCollaboration(CollabAPIService.GetCollabKmsKeyIdAsync, ExecuteOnError, connectedOrgCode);
            if (getKmsKeyResult.IsResponseSuccess())
            {
                RollingCollabDTO.CollabKMSKeyIdData = getKmsKeyResult.Result;
                return true;
            }
            return false;
        }
        #endregion

        public async Task<bool> GetSystemConfigAsync(string connectedOrgCode)
        {
            var systemConfigResult = await CollabAPIService.ProcessRequestForCollaboration(CollabAPIService.GetCollabSystemConfigAsync, ExecuteOnError, connectedOrgCode);
            if (systemConfigResult.IsResponseSuccess())
            {
                RollingCollabDTO.CollabSystemConfigData = systemConfigResult.Result;
                return true;
            }
            return false;
        }

        public async Task<bool> ExecuteOnError(Error error)
        {
            // Hands the error to the global handler and always returns true, whatever that handler
            // does.
            await ErrorHandler.HandleAsync(error);
            return true;
        }

        public async Task<CollaborationUserAttribute> SaveAndGetFinalCollabUserAttributeModel(CollaborationDTO collaborationDTO)
        {
            var model = await CollabAPIService.SaveCollaborationUserAttributeInDBAsync(OrganizationConnection.Instance.PrimaryOrganization.Code, collaborationDTO);
            collaborationDTO = null;
            return model;
        }

        /// <summary>
        /// Updates the EndPoint ID for collab user.
        /// </summary>
        /// <param name="endPointId">EndPoint ID.</param>
        /// <returns>Task returns task.</returns>
        public async Task UpdateEndPointIdForCollabUserAsync(string endPointId)
        {
            Logger.Info("Set EndPoint ID:" + endPointId);
            await CollabAPIService.UpdateEndPointIdForCollabUserAsync(endPointId);
        }

        public async Task UpdateRegIdForCollabUserAsync(string regID)
        {
            Logger.Info("Set Registration ID:" + regID);
            await CollabAPIService.UpdateRegIdForCollabUserAsync(regID);

            // Once the done on autoenrollment is done successfully, the is collaborationauto enrollment started flag can be False
            OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted = false;
            IsCollabSuccessfullyIntialized = true;
        }

        public async Task DeleteCollaborationDetailsFromDBAsync()
        {
            Logger.Info("Deleting Collab Attributes for user");
            await CollabAPIService.DeleteCollaborationDetailFromDBAsync(OrganizationConnection.Instance.PrimaryOrganization.Code);
        }

        public bool IsFileTypeSupported(string fileType)
        {
            Logger.Verbose("File Type to Open in Collab: " + fileType);
            // Input is lower-cased before matching, so "Image" and "image" are both supported.
            return SupportedFileTypes.Contains(fileType.ToLower());
        }

        #region Application Specific Error Codes
        public bool IsApplicationSpecificErrorCode(string errorCode)
        {
            Logger.Verbose("Application specific error codes in Collab: " + errorCode);
            // Exact string match on the keys: "1016" returns true, "3000" returns false.
            return ApplicationSpecificErrorCodesDictionary.Keys.Contains(errorCode);
        }
        #endregion
    }
}
