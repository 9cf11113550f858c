/*
 * Saves every TrackingEvent once more through IDao. It is considered on every upgrade but runs
 * only until the IsTrackingDBMigrationDone setting is true.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Db.Upgrade
{
    public class UpgradeTrackingScheduledFinishTime : DbMigrationStrategy
    {
        public override bool ShouldRunOnEveryUpgrade => true;

        public override string Name => "Upgrade Tracking ScheduledFinishTime";

        public override bool Init(SQLiteConnection db)
        {
            return !Settings.Instance.IsTrackingDBMigrationDone;
        }

        public override async Task Upgrade()
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            var trackingEvents = await dao.LoadAll<TrackingEvent>();

            foreach (var trackingEvent in trackingEvents)
            {
                await dao.Update(trackingEvent);
            }

            // The flag is set only after all updates finish, so a failure partway through leaves
            // it false and the whole pass runs again next time.
            Settings.Instance.IsTrackingDBMigrationDone = true;
        }
    }
}
