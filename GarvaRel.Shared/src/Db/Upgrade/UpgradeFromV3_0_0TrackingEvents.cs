/*
 * Converts the legacy DurationInMiliseconds column into ScheduledFinishTime for every
 * TrackingStarted event. It runs only while that column exists. Each event's duration is read with
 * a scalar query and saved back through IDao.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using SQLite;
using System;

namespace GarvaRel.Shared.Db.Upgrade
{
    public class UpgradeFromV3_0_0TrackingEvents : DbMigrationStrategy
    {
        public override string Name => "Upgrade tracking events from v3.0.0";

        public override bool Init(SQLiteConnection db)
        {
            return ColumnsExist(db, "TrackingEvent", "DurationInMiliseconds");
        }

        public override async Task Upgrade()
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            var allStarTrackingEvents = await dao.FindAll<TrackingEvent>(te => te.TrackingEventType == TrackingEventType.TrackingStarted);
            foreach (var trackingEvent in allStarTrackingEvents)
            {
                var durationInMs = await dao.ExecuteScalarAsync<long>(
                    "select DurationInMiliseconds from TrackingEvent where id=?",
                    trackingEvent.Id);

                DateTime scheduledFinishTime;
                // A negative duration means no scheduled finish, so DateTime.MaxValue is stored.
                // Otherwise the finish is Start plus the duration: a start of 10:00:00 with 90000
                // ms gives 10:01:30.
                if (durationInMs < 0)
                    scheduledFinishTime = DateTime.MaxValue;
                else
                    scheduledFinishTime = trackingEvent.Start.AddMilliseconds(durationInMs);

                // Update!
                trackingEvent.ScheduledFinishTime = scheduledFinishTime;
                await dao.Update(trackingEvent);
            }
        }
    }
}
