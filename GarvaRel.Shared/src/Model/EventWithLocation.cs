using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// An event with the place it was sent from. The location is a row of its own, stored and
    /// loaded with the event.
    /// </summary>
    public abstract class EventWithLocation : EventWithStatus, IEventWithLocation
    {
        public int LocationId { get; set; }

        [Ignore]
        public virtual LocationPod Location { get; set; }

        /// <summary>
        /// Whether the location row is this event's own (and not held by another row it stores).
        /// </summary>
        protected virtual bool StoresLocation => true;

        [Ignore]
        public virtual bool HasLocation => Location != null;

        protected EventWithLocation()
        {
        }

        protected EventWithLocation(int organizationId) : base(organizationId)
        {
        }

        public override void BeforeInsert(ISQLiteConnectionWrapper db)
        {
            base.BeforeInsert(db);
            SaveLocation(db);
        }

        public override void AfterUpdate(ISQLiteConnectionWrapper db)
        {
            base.AfterUpdate(db);
            if (StoresLocation && Location != null && Location.Id != LocationId)
            {
                SaveLocation(db);
                db.Update(this);
            }
        }

        public override void AfterDelete(ISQLiteConnectionWrapper db)
        {
            if (StoresLocation && LocationId != 0)
            {
                db.DeleteAll<LocationPod>(l => l.Id == LocationId);
            }
            base.AfterDelete(db);
        }

        public override void AfterLoad(ISQLiteConnectionWrapper db)
        {
            base.AfterLoad(db);
            if (StoresLocation && LocationId != 0)
            {
                Location = db.Find<LocationPod>(LocationId);
            }
        }

        private void SaveLocation(ISQLiteConnectionWrapper db)
        {
            if (StoresLocation && Location != null)
            {
                db.InsertOrReplace(Location);
                LocationId = Location.Id;
            }
        }
    }
}
