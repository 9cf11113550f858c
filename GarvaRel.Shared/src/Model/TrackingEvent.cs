using System;

using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// TrackingEvent Class
    /// </summary>
    public class TrackingEvent : EventWithLocation
    {
        public string Message { get; set; }
        public override EventType Type { get { return EventType.Tracking; } }

        /// <summary>
        /// This method will return the time left
        /// </summary>
        public TimeSpan GetTimeLeft()
        {
            // A finish time of DateTime.MaxValue has no end, and subtracting the current time from
            // it gives a very large span.
            if (DateTime.UtcNow > ScheduledFinishTime)
            {
                // This is TimeSpan.Zero; it is written this way without reading the clock again.
                return ScheduledFinishTime - ScheduledFinishTime; // Returns Time span as Zero
            }

            return ScheduledFinishTime - DateTime.UtcNow;
        }

        public override int CompareTo( OrganizationRelatedEvent other )
        {
            var result = base.CompareTo( other );
            // On a tie with another tracking event, a stopped event sorts first; if both are
            // stopped, they remain tied.
            if ( result == 0 )
            {
                var trackingEvent = ( other as TrackingEvent );
                if ( trackingEvent != null )
                {
                    if ( TrackingEventType == TrackingEventType.TrackingStopped && trackingEvent.TrackingEventType != TrackingEventType.TrackingStopped )
                    {
                        result = -1;
                    }
                    else if ( trackingEvent.TrackingEventType == TrackingEventType.TrackingStopped && TrackingEventType != TrackingEventType.TrackingStopped )
                    {
                        result = 1;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This property to get and set Tracking Event Type
        /// </summary>
        public TrackingEventType TrackingEventType
        {
            get;
            set;
        }

        public long _ScheduledFinishTimeBinary
        {
            get
            {
                // Stored as milliseconds through ToMillis, while reading decodes the value
                // according to whether migration has run.
                return ScheduledFinishTime.ToMillis();
            }
            set
            {
                // Before tracking migration, the column holds DateTime.ToBinary values, not
                // milliseconds.
                if ( !Utils.Settings.Instance.IsTrackingDBMigrationDone )
                {
                    ScheduledFinishTime = DateTime.FromBinary( value );
                    return;
                }
                ScheduledFinishTime = DateTimeExtensions.FromMillis( value );
            }
        }

        [Ignore]
        public DateTime ScheduledFinishTime
        {
            get;
            set;
        }

        public int TrackingInterval
        {
            get;
            set;
        }

        [Ignore]
        public LocationPod LastRecoredLocation
        {
            get;
            set;
        }

        public DateTime LastReportedLocationTime
        {
            get;
            set;
        }

        public override bool ShouldRemoveOnCancel
        {
            get { return false; }
        }

        /// <summary>
        /// Parameter Less Constructor
        /// </summary>
        public TrackingEvent()
        {
        }

        /// <summary>
        /// Construcor to Initialize TrackingEvent with ouganiztionId and duration
        /// </summary>
        public TrackingEvent( int organizationId, TimeSpan duration ) : base( organizationId )
        {
            TrackingEventType = TrackingEventType.TrackingStarted;
            // A zero duration means open-ended tracking, represented by a finish time of
            // DateTime.MaxValue.
            ScheduledFinishTime = duration == TimeSpan.Zero ? DateTime.MaxValue : Start + duration;
        }

        /// <summary>
        /// Constructor to Initialize TrackingEvent with organizationId and last reported location
        /// </summary>
        public TrackingEvent( int organizationId, DateTime lastLocationReport ) : base( organizationId )
        {
            LastReportedLocationTime = lastLocationReport;
            // A stop event has no finish time, so ScheduledFinishTime stays default(DateTime).
            TrackingEventType = TrackingEventType.TrackingStopped;
        }
    }
}
