/*
 * Data shapes for collaboration setup: three JSON payloads grouped by CollaborationDTO, a message
 * body, and a SQLite table row holding one user's combined collaboration settings. The JSON
 * classes read fixed keys through Newtonsoft attributes. The table class uses the SQLite Table
 * attribute, so its property names become column names.
 */
using System;
using GarvaRel.Shared.Db;
using Newtonsoft.Json;
using SQLite;

namespace GarvaRel.Shared.Model.Collaboration
{
    public class CollaborationDTO
    {
        /// <summary>
        /// Each part is a separate payload and stays null until it is assigned.
        /// </summary>
        public APIScsUserId CollabSCSUserIdData { get; set; }
        public APIKMSKeyId CollabKMSKeyIdData { get; set; }
        public APISystemConfigs CollabSystemConfigData { get; set; }
    }

    /// <summary>
    /// APIScsUserId and APIKMSKeyId both carry HasCollaborationManagerRole under the same JSON key,
    /// so either payload can report the role flag.
    /// </summary>
    public class APIScsUserId
    {

        // Scs User Id
        [JsonProperty(PropertyName = "ScsUserId")]
        public string ScsUserId { get; set; }

        // HasCollaborationManagerRole
        [JsonProperty(PropertyName = "HasCollaborationManagerRole")]
        public Boolean HasCollaborationManagerRole { get; set; }
    }

    public class APIKMSKeyId
    {

        // KMS Key
        [JsonProperty(PropertyName = "ScsKmsKey")]
        public string ScsKmsKey { get; set; }

        // HasCollaborationManagerRole
        [JsonProperty(PropertyName = "HasCollaborationManagerRole")]
        public Boolean HasCollaborationManagerRole { get; set; }
    }

    public class APISystemConfigs
    {
        [JsonProperty(PropertyName = "DOMAIN_ID")]
        public string DomainID { get; set; }

        /// <summary>
        /// Kept as a string, so any code that needs a number of days has to parse it.
        /// </summary>
        [JsonProperty(PropertyName = "ENDED_COLLABORATION_SHOW_DAYS")]
        public string EndedCollaborationShowDays { get; set; } 

        [JsonProperty(PropertyName = "IS_SCS_PRODUCTION")]
        public bool isSCSProduction { get; set; }

        [JsonProperty(PropertyName = "SCS_DISCOVERY_URL")]
        public string scsDiscoveryUrl { get; set; }

    }

    /// <summary>
    /// With no JsonProperty attributes, these lower-camel property names are used as-is whenever
    /// Newtonsoft handles this type.
    /// </summary>
    public class APIMessageBody
    {
        public string functionType { get; set; }
        public string fileExt { get; set;}
        public string attachmentData { get; set; }
        public string endpointId { get; set; }
        public string messageId { get; set; }
        public string fileName { get; set; }
        public string fileType { get; set; }
        public string errorCode { get; set;}
        public string errorMessage { get; set; }
        public string regId { get; set; }
    }


    /// <summary>
    /// The attribute fixes the table name; renaming a property here renames its column, so rows
    /// already stored would no longer map to it.
    /// </summary>
    [Table("CollaborationUserAttribute")]
    public class CollaborationUserAttribute : Entity
    {
        public string IWSID { get; set; }
        public string OrgCode { get; set; }
        public string ProviderID { get; set; }
        public string EndPointID { get; set; }
        public string ScsUserID { get; set; }
        public string KmsKey { get; set; }
        public string UserID { get; set; }
        public string DomainID { get; set; }
        public string EndedCollaborationShowDays { get; set; }
        public bool HasCollaborationManagerRole { get; set; }
        public bool IsSCSProduction { get; set; }
        public string RegID { get; set; }
        public string SCSDiscoveryURL { get; set; }
        public bool IsAutoEnrollForCollabTried { get; set; }
    }
}
