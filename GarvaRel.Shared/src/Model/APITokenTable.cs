/*
 * Plain SQLite row mapped to APITokenTable. It holds an access token and a refresh token next to
 * the IWSID, OrgCode, ProviderID and UserID strings. Every other column and all persistence
 * behaviour comes from Entity.
 */
namespace GarvaRel.Shared.Model
{
    using SQLite;
    using GarvaRel.Shared.Utils;
    using GarvaRel.Shared.ErrorManagement;
    using static GarvaRel.Shared.ErrorManagement.ErrorHandler;
    using GarvaRel.Shared.Db;

    [Table("APITokenTable")]
    public class APITokenTable : Entity
    {
        public APITokenTable()
        {

        }

        public string IWSID { get; set; }
        public string OrgCode { get; set; }
        public string ProviderID { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string UserID { get; set; }
    }
}
