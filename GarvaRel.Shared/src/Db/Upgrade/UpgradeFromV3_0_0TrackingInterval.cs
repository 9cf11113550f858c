/*
 * Copies each organization's legacy TrackerDefaultSecInterval value, in seconds, into
 * TrackingInterval. It runs only while that column exists on Organization, and each organization
 * is saved through IDao.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Db.Upgrade
{
    public class UpgradeFromV3_0_0TrackingInterval : DbMigrationStrategy
    {
        public override string Name => "Upgrade tracking interval from v3.0.0";

        public override bool Init(SQLiteConnection db)
        {
            return ColumnsExist(db, "Organization", "TrackerDefaultSecInterval");
        }

        public override async Task Upgrade()
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            var organizations = await dao.LoadAll<Organization>();
            foreach (var org in organizations)
            {
                var trackingInterval = await dao.ExecuteScalarAsync<int>("select TrackerDefaultSecInterval from Organization where id=?", org.Id);
                Log($"Updating tracking interval to {trackingInterval} seconds for organization {org.Name}");

                org.TrackingInterval = trackingInterval;
                await dao.Update(org);
            }
        }
    }
}
