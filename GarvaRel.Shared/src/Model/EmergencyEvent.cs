using System;
using System.Threading.Tasks;
using Res;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// Event for represents an emergency state
    /// </summary>
    public class EmergencyEvent : EventWithReport
    {
        /// <summary>
        /// 60 * 60 * 1000 = 3600000 ms, one hour.
        /// </summary>
        const long OneHoure = 60 * 60 * 1000;

        bool showSettings = true;

        public override EventType Type => EventType.Emergency;
        public string EventCategoryTitle { get; set; }
        public bool IsEventFromBLEButton { get; set; }

        /// <summary>
        /// Can be updated if event status equals UserEventStatus.Completed or UserEventStatus.InProgress
        /// and it has been started less than 1 hour ago
        /// </summary>
        public bool CanUpdate => TimePassed.TotalMinutes < 60 && (Status == UserEventStatus.Completed || Status == UserEventStatus.InProgress);

        /// <summary>
        /// Controls if info icon should be shown in the PulL view for this event.
        /// True if can be updated and it's the first time we show the list with this event.
        /// </summary>
        public bool ShowSettings
        {
            // This getter has a side effect: it returns true at most once per instance. A second
            // read, even from a debugger or a binding, returns false.
            get
            {
                if (CanUpdate && showSettings)
                {
                    showSettings = false;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the span of time since event started
        /// </summary>
        public TimeSpan TimePassed
        {
            get
            {
                var now = DateTime.UtcNow;
                // Start is compared with UtcNow, so Start must be in UTC or the one-hour window
                // shifts by the time zone offset.
                return now.Subtract(Start);
            }
        }

        /// <summary>
        /// Not stored by SQLite; after reloading from the database the task is null.
        /// </summary>
        [Ignore]
        public Task SendTask { get; set; }

        public EmergencyEvent(int organizationId, Report report, bool isEmergencyFromBLEButton) : base(organizationId, report)
        {
            IsEventFromBLEButton = isEmergencyFromBLEButton;
        }

        public EmergencyEvent()
        {
        }
    }
}
