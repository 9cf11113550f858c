using System;
using System.Linq;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// An event that sends a report (check-in, check-out, emergency, report). The report row, with
    /// its location and media, is stored and loaded with the event.
    /// </summary>
    public abstract class EventWithReport : EventWithLocation, IEventWithMedia
    {
        public int ReportId { get; set; }

        [Ignore]
        public Report Report { get; set; }

        /// <summary>
        /// UTC time the event was sent with a location, or DateTime.MinValue.
        /// </summary>
        public DateTime EventTimeWithLocation { get; set; }

        /// <summary>
        /// UTC time the event was sent without a location, or DateTime.MinValue.
        /// </summary>
        public DateTime EventTimeWithoutLocation { get; set; }

        /// <summary>
        /// UTC time a location was sent later as an update, or DateTime.MinValue.
        /// </summary>
        public DateTime EventUpdateWithLocation { get; set; }

        [Ignore]
        public bool HasMedia => Report?.Media != null && Report.Media.Count > 0;

        [Ignore]
        public bool HasFailedMedia => HasMedia && Report.Media.Any(m => m.Status == MediaStatus.Failed);

        [Ignore]
        public bool HasMediaInProgress => HasMedia && Report.Media.Any(m => m.Status == MediaStatus.WaitingToSend || m.Status == MediaStatus.InProgress);

        /// <summary>
        /// The event's location is its report's location, stored with the report.
        /// </summary>
        [Ignore]
        public override LocationPod Location
        {
            get => Report?.Location;
            set
            {
                if (Report != null)
                {
                    Report.Location = value;
                }
            }
        }

        protected override bool StoresLocation => false;

        protected EventWithReport()
        {
        }

        protected EventWithReport(int organizationId, Report report) : base(organizationId)
        {
            Report = report;
        }

        public override void BeforeInsert(ISQLiteConnectionWrapper db)
        {
            base.BeforeInsert(db);
            SaveReport(db);
        }

        public override void AfterUpdate(ISQLiteConnectionWrapper db)
        {
            base.AfterUpdate(db);
            if (Report == null)
            {
                return;
            }
            if (Report.Id == 0 || Report.Id != ReportId)
            {
                SaveReport(db);
                db.Update(this);
            }
            else
            {
                // A location found after the report was stored (an upgraded position) is added now.
                if (Report.Location != null && Report.Location.Id == 0)
                {
                    db.Insert(Report.Location);
                    Report.LocationId = Report.Location.Id;
                }
                db.Update(Report);
            }
        }

        public override void AfterDelete(ISQLiteConnectionWrapper db)
        {
            if (Report != null && Report.Id != 0)
            {
                db.Delete(Report);
            }
            base.AfterDelete(db);
        }

        public override void AfterLoad(ISQLiteConnectionWrapper db)
        {
            base.AfterLoad(db);
            if (ReportId != 0)
            {
                Report = db.Find<Report>(ReportId);
            }
        }

        private void SaveReport(ISQLiteConnectionWrapper db)
        {
            if (Report != null)
            {
                db.InsertOrReplace(Report);
                ReportId = Report.Id;
            }
        }
    }
}
