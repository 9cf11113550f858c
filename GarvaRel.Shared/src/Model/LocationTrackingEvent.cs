using System;
using System.Collections.Generic;
using GarvaRel.Shared.Db;
using Newtonsoft.Json;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// A location tracking schedule an administrator sends to a user: when to report the location,
    /// how often, and whether the user may turn it off. Setting <see cref="ScheduleInfoJson"/>
    /// (the schedule as the server sends it) fills the schedule fields.
    /// </summary>
    [Table("location_tracking_event")]
    public class LocationTrackingEvent : Entity
    {
        private string scheduleInfoJson;

        /// <summary>
        /// Declared first so that, on load, the stored columns after it win over the JSON they came from.
        /// </summary>
        public string ScheduleInfoJson
        {
            get { return scheduleInfoJson; }
            set
            {
                scheduleInfoJson = value;
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                var info = JsonConvert.DeserializeObject<ScheduleInfo>(value);
                ScheduleId = info.ScheduleId;
                ScheduleState = info.ScheduleState;
                ScheduleStartDate = info.ScheduleStartDate.Date;
                ScheduleStartTime = info.ScheduleStartTime;
                ScheduleEndDate = info.ScheduleEndDate.Date;
                ScheduleEndTime = info.ScheduleEndTime;
                ScheduleInterval = info.ScheduleInterval;
                EnforceAdminPreference = info.EnforceAdminPreference;
            }
        }

        public string OrgCode { get; set; }

        public string IWSID { get; set; }

        public string UserID { get; set; }

        public int ScheduleId { get; set; }

        public ScheduleState ScheduleState { get; set; }

        public ScheduleRunningState ScheduleRunningState { get; set; }

        /// <summary>
        /// UTC date the schedule starts; the time of day is <see cref="ScheduleStartTime"/>.
        /// </summary>
        public DateTime ScheduleStartDate { get; set; }

        public TimeSpan ScheduleStartTime { get; set; }

        public DateTime ScheduleEndDate { get; set; }

        public TimeSpan ScheduleEndTime { get; set; }

        /// <summary>
        /// Minutes between two location reports.
        /// </summary>
        public int ScheduleInterval { get; set; }

        public bool EnforceAdminPreference { get; set; }

        /// <summary>
        /// The schedule that paused this one, or 0.
        /// </summary>
        public int ScheduleUpdatedBy { get; set; }

        /// <summary>
        /// The times from start to end, one interval apart, at which the location is reported.
        /// </summary>
        public List<DateTime> CreateLocationUpdateTimeList(DateTime start, DateTime end)
        {
            var times = new List<DateTime>();
            if (ScheduleInterval <= 0)
            {
                return times;
            }
            for (var time = start; time <= end; time = time.AddMinutes(ScheduleInterval))
            {
                times.Add(time);
            }
            return times;
        }

        private class ScheduleInfo
        {
            public int ScheduleId { get; set; }
            public ScheduleState ScheduleState { get; set; }
            public DateTime ScheduleStartDate { get; set; }
            public TimeSpan ScheduleStartTime { get; set; }
            public DateTime ScheduleEndDate { get; set; }
            public TimeSpan ScheduleEndTime { get; set; }
            public int ScheduleInterval { get; set; }
            public bool EnforceAdminPreference { get; set; }
        }
    }
}
