using GarvaRel.Shared.Db;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// A status a user can report for a personnel accountability event, kept per organization.
    /// </summary>
    [Table("event_user_statuses")]
    public class EventUserStatuses : Entity
    {
        public string OrgCode { get; set; }

        public string IWSID { get; set; }

        public string EventID { get; set; }

        public string CommonName { get; set; }

        public string StatusDescription { get; set; }

        public long SortOrder { get; set; }
    }
}
