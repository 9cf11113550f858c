using SQLite;
using Res;
using GarvaRel.Shared.Db.Attributes;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// A kind of report the organization offers (check-in, check-out, emergency, or a report
    /// category), as the server sends it; RemoteId is the server's id.
    /// </summary>
    [Table("event_category")]
    public class EventCategory : Db.Entity
    {
        [Indexed]
        public int OrganizationId { get; set; }

        public string RemoteId { get; set; }

        public bool Default { get; set; }

        public string Description { get; set; }

        public string Image { get; set; }

        public string ImageType { get; set; }

        public string Message { get; set; }

        public string Provider { get; set; }

        public string ScenarioCommonName { get; set; }

        public int ScenarioId { get; set; }

        public int Severity { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }
    }
}
