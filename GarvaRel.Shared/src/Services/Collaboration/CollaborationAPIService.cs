/*
 * Fetches collaboration settings (the SCS user id, KMS key and system configuration) from a remote
 * API, and keeps them in one local CollaborationUserAttribute row for each combination of
 * lowercased org code, primary-organization IwsID and user id. Every lookup in the class finds
 * that row with the same three-part filter through the resolved IDao.
 * SaveCollaborationUserAttributeInDBAsync and UpdateAutoEnrollmentStatusInDBAsync create the row
 * when it is missing. UpdateEndPointIdForCollabUserAsync and UpdateRegIdForCollabUserAsync only
 * change a row that already exists, so one of the two creating methods must run first.
 * OnOrganizationDisconnected blanks the collaboration fields, resets the auto-enrollment flag and
 * cancels the collaboration notification.
 */
using GarvaRel.Shared.Interface;
using static GarvaRel.Shared.Logger;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Collaboration;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Services.Collaboration
{
    public class CollaborationAPIService : BaseAPIService
    {
        #region Fields
        /// <summary>
        /// Bound once, in the constructor, to whichever organization was primary at that moment; an
        /// existing instance keeps using it even if the primary organization changes later.
        /// </summary>
        IWSApiServer apiserver;
        #endregion

        #region Constructor
        public CollaborationAPIService()
        {
            // OrganizationConnection.Instance.PrimaryOrganization must already be set when the
            // service is constructed, including the instance created inside
            // OnOrganizationDisconnected.
            apiserver = new IWSApiServer(OrganizationConnection.Instance.PrimaryOrganization);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the server's response wrapper as received; nothing is written locally here,
        /// because saving is done separately by the SaveRollingCollabUserAttribute overloads or
        /// SaveCollaborationUserAttributeInDBAsync.
        /// </summary>
        public async Task<RemoteIWSAPIResponse<APIScsUserId>> GetCollabScsUserIdAsync(string orgCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            Logger.Verbose("Collaboration Service -> Get SCS user id");
            return await apiserver.GetAPISCSUserIdAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<APIKMSKeyId>> GetCollabKmsKeyIdAsync(string orgCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            Logger.Verbose("Collaboration Service -> Get KMS Key");
            return await apiserver.GetAPIKMSKeyIdAsync(orgCode);
        }

        public async Task<RemoteIWSAPIResponse<APISystemConfigs>> GetCollabSystemConfigAsync(string orgCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            Logger.Verbose("Collaboration Service -> Get System Config");
            return await apiserver.GetAPISystemConfigsAsync(orgCode);
        }

        /// <summary>
        /// Read-modify-write: loads the stored row, overwrites only the fields carried by the SCS
        /// user id response and upserts, so the KMS key, domain and other stored fields keep their
        /// values.
        /// </summary>
        async Task SaveRollingCollabUserAttribute(string orgCode, APIScsUserId scsUseridData)
        {
            CollaborationUserAttribute attribute = await GetCollaborationUserAttributeFromDBAsync(orgCode);
            if (attribute == null)
            {
                attribute = new CollaborationUserAttribute();
            }

            attribute.ScsUserID = scsUseridData.ScsUserId;
            attribute.HasCollaborationManagerRole = scsUseridData.HasCollaborationManagerRole;
            // InsertOrReplace covers both the loaded row and a freshly created attribute, so no
            // Insert/Update branch is needed here, unlike in
            // SaveCollaborationUserAttributeInDBAsync.
            IDao dao = DiContainer.Default.Resolve<IDao>();
            await dao.InsertOrReplace(attribute);
        }

        /// <summary>
        /// Same pattern as the SCS overload, but only KmsKey is replaced; the overload is picked by
        /// the type of the response data passed in.
        /// </summary>
        async Task SaveRollingCollabUserAttribute(string orgCode, APIKMSKeyId apiKmsKeyIdData)
        {
            CollaborationUserAttribute attribute = await GetCollaborationUserAttributeFromDBAsync(orgCode);
            if (attribute == null)
            {
                attribute = new CollaborationUserAttribute();
            }

            attribute.KmsKey = apiKmsKeyIdData.ScsKmsKey;
            IDao dao = DiContainer.Default.Resolve<IDao>();
            await dao.InsertOrReplace(attribute);
        }

        /// <summary>
        /// Takes domain id, ended-collaboration display days and the production flag from the
        /// system config response; the discovery URL is set only by
        /// SaveCollaborationUserAttributeInDBAsync.
        /// </summary>
        async Task SaveRollingCollabUserAttribute(string orgCode, APISystemConfigs apiSystemConfigData)
        {
            CollaborationUserAttribute attribute = await GetCollaborationUserAttributeFromDBAsync(orgCode);
            if (attribute == null)
            {
                attribute = new CollaborationUserAttribute();
            }

            attribute.DomainID = apiSystemConfigData.DomainID;
            attribute.EndedCollaborationShowDays = apiSystemConfigData.EndedCollaborationShowDays;
            attribute.IsSCSProduction = apiSystemConfigData.isSCSProduction;
            IDao dao = DiContainer.Default.Resolve<IDao>();
            await dao.InsertOrReplace(attribute);
        }

        /// <summary>
        /// Builds the full attribute from all three API results in the DTO, writes it, then returns
        /// the row re-read from the database; the DTO and each of its three data members must be
        /// non-null, otherwise the resulting exception is caught and null is returned.
        /// </summary>
        public async Task<CollaborationUserAttribute> SaveCollaborationUserAttributeInDBAsync(string orgCode, CollaborationDTO collaborationDTO)
        {
            // Records whether the row had to be created, because a new row needs Insert while an
            // existing one needs Update.
            bool firstTimeRecordCreation = false;
            Logger.Verbose("Collaboration Service -> Saving Collaboration API Data");
            try
            {
                IDao dao = DiContainer.Default.Resolve<IDao>();
                CollaborationUserAttribute localAttribute = await GetCollaborationUserAttributeFromDBAsync(orgCode);
                if (localAttribute == null)
                {
                    localAttribute = new CollaborationUserAttribute();
                    firstTimeRecordCreation = true;
                }
                // The identity fields are rewritten on every save so that they match the
                // three-part filter later lookups use.
                localAttribute.IWSID = OrganizationConnection.Instance.PrimaryOrganization.IwsID;
                // Lowercased because every lookup compares against orgCode.ToLower(); for example
                // "ABC" is stored as "abc" and is then found for "Abc" or "ABC".
                localAttribute.OrgCode = orgCode.ToLower();
                localAttribute.UserID = OrganizationConnection.Instance.PrimaryOrganization.User.UserId;
                localAttribute.ProviderID = "";
                localAttribute.ScsUserID = collaborationDTO.CollabSCSUserIdData.ScsUserId;
                localAttribute.KmsKey = collaborationDTO.CollabKMSKeyIdData.ScsKmsKey;
                localAttribute.HasCollaborationManagerRole = collaborationDTO.CollabKMSKeyIdData.HasCollaborationManagerRole;
                localAttribute.DomainID = collaborationDTO.CollabSystemConfigData.DomainID;
                localAttribute.EndedCollaborationShowDays = collaborationDTO.CollabSystemConfigData.EndedCollaborationShowDays;
                localAttribute.IsSCSProduction = collaborationDTO.CollabSystemConfigData.isSCSProduction;
                localAttribute.SCSDiscoveryURL = collaborationDTO.CollabSystemConfigData.scsDiscoveryUrl;
                // The create-or-update choice is made explicitly here rather than with the
                // InsertOrReplace used elsewhere in the class.
                if (firstTimeRecordCreation)
                {
                    await dao.Insert(localAttribute);
                }
                else
                {
                    await dao.Update(localAttribute);
                }

				// Re-reading returns the row as stored instead of the in-memory object; if the
				// lookup fails to match, the result is null.
				return  await GetCollaborationUserAttributeFromDBAsync(orgCode);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller receives null, so every caller must
                // treat null as a failed save.
                Logger.Error("SaveCollaborationUserAttributeInDBAsync Failed: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the single row matching the lowercased org code and the primary organization's
        /// IwsID and UserId, or null when no row matches.
        /// </summary>
        public async Task<CollaborationUserAttribute> GetCollaborationUserAttributeFromDBAsync(string orgCode)
        {
            Logger.Verbose("Collaboration Service -> Get Collaboration User Attribute from DB");
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var CollaborationAttributes = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (CollaborationAttributes != null)
            {
                return CollaborationAttributes;
            }
            return null;
        }

        /// <summary>
        /// Takes no org code; the row is located with the primary organization's own Code, so this
        /// only reaches the primary organization's row.
        /// </summary>
        internal async Task UpdateEndPointIdForCollabUserAsync(string endPointId)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            CollaborationUserAttribute collabAttribute = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            // When no row exists the endpoint id is silently dropped and nothing is inserted.
            if (collabAttribute != null)
            {
                collabAttribute.EndPointID = endPointId;
                await dao.Update(collabAttribute);
            }
        }

        /// <summary>
        /// Same lookup as the endpoint update; the registration id is lost if the row has not been
        /// created yet.
        /// </summary>
        internal async Task UpdateRegIdForCollabUserAsync(string regID)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            CollaborationUserAttribute collabAttribute = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (collabAttribute != null)
            {
                collabAttribute.RegID = regID;
                await dao.Update(collabAttribute);
            }
        }

        /// <summary>
        /// True only when the row exists and KmsKey is neither null nor empty; after
        /// DeleteCollaborationDetailFromDBAsync blanks the key to "", this returns false.
        /// </summary>
        public async Task<bool> IsKmsKeyAvailableInDBAsync(string orgCode)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var CollaborationAttributes = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (CollaborationAttributes != null && !String.IsNullOrEmpty(CollaborationAttributes.KmsKey))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule applied to ScsUserID, which DeleteCollaborationDetailFromDBAsync also resets
        /// to "".
        /// </summary>
        public async Task<bool> IsSCSUserIdAvailableInDBAsync(string orgCode)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var CollaborationAttributes = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (CollaborationAttributes != null && !String.IsNullOrEmpty(CollaborationAttributes.ScsUserID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule applied to RegID; a missing row and an empty RegID both give false.
        /// </summary>
        public async Task<bool> IsRegIdIdAvailableInDBAsync(string orgCode)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var CollaborationAttributes = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (CollaborationAttributes != null && !String.IsNullOrEmpty(CollaborationAttributes.RegID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing row reports false, the same answer as a row whose flag was explicitly set to
        /// false.
        /// </summary>
        public async Task<bool> GetAutoEnrollmentTriedAsync(string orgCode)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var CollaborationAttributes = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (CollaborationAttributes != null)
            {
                return CollaborationAttributes.IsAutoEnrollForCollabTried;
            }
            return false;
        }

        /// <summary>
        /// Returns "" when no row exists, but may return null if the row exists and EndPointID was
        /// never set; EndPointID is not cleared by DeleteCollaborationDetailFromDBAsync, so it
        /// survives a disconnect.
        /// </summary>
        public async Task<string> GetEndPointIDFromDBAsync(string orgCode)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var CollaborationAttributes = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (CollaborationAttributes != null)
            {
                return CollaborationAttributes.EndPointID;
            }
            return "";
        }

        /// <summary>
        /// Blanks the collaboration fields but keeps the row, so its identity fields, EndPointID,
        /// SCSDiscoveryURL and IsAutoEnrollForCollabTried remain; nothing happens when no row
        /// matches.
        /// </summary>
        public async Task DeleteCollaborationDetailFromDBAsync(string orgCode)
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            CollaborationUserAttribute collabAttribute = await dao.Find<CollaborationUserAttribute>(x => x.OrgCode == orgCode.ToLower() &&
                                                                                x.IWSID == OrganizationConnection.Instance.PrimaryOrganization.IwsID &&
                                                                                x.UserID == OrganizationConnection.Instance.PrimaryOrganization.User.UserId);
            if (collabAttribute != null)
            {
                collabAttribute.KmsKey = "";
                collabAttribute.RegID = "";
                collabAttribute.ScsUserID = "";
                collabAttribute.DomainID = "";
                collabAttribute.EndedCollaborationShowDays = "";
                collabAttribute.HasCollaborationManagerRole = false;
                collabAttribute.IsSCSProduction = false;
                await dao.Update(collabAttribute);
            }
        }

        /// <summary>
        /// Upserts: when no row exists it creates one with the identity fields filled in, so this
        /// method alone can create a row that the three-part lookups later find.
        /// </summary>
        public async Task UpdateAutoEnrollmentStatusInDBAsync(string orgCode, bool status)
        {
            CollaborationUserAttribute collabAttribute = await GetCollaborationUserAttributeFromDBAsync(orgCode);
            if (collabAttribute == null)
            {
                collabAttribute = new CollaborationUserAttribute();
            }
            IDao dao = DiContainer.Default.Resolve<IDao>();
            collabAttribute.IWSID = OrganizationConnection.Instance.PrimaryOrganization.IwsID;
            collabAttribute.OrgCode = orgCode.ToLower();
            collabAttribute.UserID = OrganizationConnection.Instance.PrimaryOrganization.User.UserId;
            collabAttribute.ProviderID = "";
            collabAttribute.IsAutoEnrollForCollabTried = status;
            await dao.InsertOrReplace(collabAttribute);
        }

        /// <summary>
        /// Falls back to the primary user's operator name when DecodeAccessToken returns null; a
        /// decoded result is returned as-is, even if its DISPLAYNAME is empty.
        /// </summary>
        public string GetDisplayNameFromAccessToken(string collabAccessToken)
        {
            string displayname = OrganizationConnection.Instance.PrimaryOrganization.User.OperatorUserName;
            AccessTokenDecodedName decodedName = DecodeAccessToken(collabAccessToken);
            if (decodedName != null)
            {
                return decodedName.DISPLAYNAME;
            }
            return displayname;
        }

        /// <summary>
        /// Runs in order: blank the collaboration fields, set the auto-enrollment flag to false
        /// (creating the row if none existed), then cancel the collaboration notification.
        /// </summary>
        public static async Task OnOrganizationDisconnected(string orgCode)
        {
            CollaborationAPIService collabService = new CollaborationAPIService();
            await collabService.DeleteCollaborationDetailFromDBAsync(orgCode);
            await collabService.UpdateAutoEnrollmentStatusInDBAsync(orgCode, false);
            // clear collaboration notification
            DiContainer.Default.Resolve<ILocalNotification>().CancelCollabNotification();
        }
        #endregion
    }
}
