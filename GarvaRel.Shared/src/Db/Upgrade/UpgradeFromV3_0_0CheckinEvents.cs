/*
 * Migration that gives each pre-existing check-in event a Report. Init uses the raw SQLite
 * connection: it runs only when the legacy LocationId column exists on CheckinEvent, and it loads
 * check-in id to location id pairs into a dictionary. Upgrade then runs through IDao organization
 * by organization and builds a Report from the check-in category and the location looked up in
 * that dictionary. Init must run before Upgrade, because GetLocation finds nothing otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Db.Upgrade
{
    public class UpgradeFromV3_0_0CheckinEvents : DbMigrationStrategy
    {
        /// <summary>
        /// Filled by Init with only non-zero location ids; it stays empty if Init returned false.
        /// </summary>
        Dictionary<int, int> locationIdByCheckinId = new Dictionary<int, int>();

        public override string Name => "Upgrade checkin events from V3_0_0";

        public override bool Init(SQLiteConnection db)
        {
            if (!ShouldMigrate(db))
                return false;

            // Load locationIds that might be there
            var query = db.Query<CheckinLocationId>("select Id, LocationId from CheckinEvent where LocationId <> 0");
            // Keys come from the Id column; a repeated key would make ToDictionary throw.
            locationIdByCheckinId = query.ToDictionary(cl => cl.CheckinId, cl => cl.LocationId);

            Log($"Loaded {locationIdByCheckinId.Count} checkin and location id pairs: " +
                $"{string.Join(", ", locationIdByCheckinId.ToList().Select(p => $"[{p.Key}, {p.Value}]"))}");
            return true;
        }

        bool ShouldMigrate(SQLiteConnection db)
        {
            // Upgrade only ran when location id column was there
            return ColumnsExist(db, "CheckinEvent", "LocationId");
        }

        public override async Task Upgrade()
        {
            var dao = DiContainer.Default.Resolve<IDao>();

            // Go by org so we can get category
            var organizations = await dao.LoadAll<Organization>();
            foreach (var org in organizations)
            {
                int orgId = org.Id;

                // Takes the first category whose Type is "Checkin"; the lookup does not filter by
                // orgId.
                var checkinCategory = await dao.Find<EventCategory>(c => c.Type == "Checkin");
                var checkinEvents = await dao.FindAll<CheckinEvent>(ce => ce.OrganizationId == orgId);
                foreach (var checkinEvent in checkinEvents)
                {
                    // Events that already have a report are skipped, so running the migration
                    // again adds no second report.
                    if (checkinEvent.ReportId != 0)
                        continue;

                    Logger.Verbose("Processing checkin event with Id=" + checkinEvent.Id);

                    var location = await GetLocation(checkinEvent);
                    // The location can be null, and the report is still created and attached with
                    // no location.
                    var report = new Report(checkinCategory, "", location);
                    checkinEvent.Report = report;
                    await dao.Update(checkinEvent);
                }
            }
        }

        async Task<LocationPod> GetLocation(CheckinEvent checkinEvent)
        {
            var checkinEventTextId = checkinEvent.Id;
            // Only completed events get a location; other statuses are logged and get null.
            if (checkinEvent.Status != UserEventStatus.Completed)
            {
                Log("GetLocation Skipping event with status=" + checkinEvent.Status + "and Id=" + checkinEventTextId);
                return null;
            }

            var dao = DiContainer.Default.Resolve<IDao>();
            if (!locationIdByCheckinId.TryGetValue(checkinEventTextId, out var locationId))
            {
                Log("GetLocation Failed to find checkin event id in locationIdByCheckinId. Id=" + checkinEventTextId);
                return null;
            }

            var locationPod = await dao.Find<LocationPod>(locationId);
            if (locationPod != null)
                Log("GetLocation Found location by location Id=" + locationId);

            return locationPod;
        }

        /// <summary>
        /// Row type for the raw query; the Column attribute maps the table's Id column onto
        /// CheckinId.
        /// </summary>
        private class CheckinLocationId
        {
            [Column("Id")]
            public int CheckinId { get; set; }

            public int LocationId { get; set; }
        }
    }
}
