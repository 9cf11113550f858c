/*
 * Presents one tracking event: who sent it, a started or stopped title, the localized start time,
 * its location and a description. The description is filled only for started events. When the
 * event carries no interval, the description falls back to the primary organization's tracking
 * interval. UpdateEvent swaps in a newer event, and every property reads from that field.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using GarvaRel.Shared.Location;
using Res;

namespace GarvaRel.Shared.ViewModel
{
   public class TrackMeDetailsViewModel : BaseEventDetailViewModel<TrackingEvent>
    {
        TrackingEvent trackingEvent;
        private readonly OrganizationConnection orgConnection;

        public string FromName => trackingEvent.OriginatorText;
        public string Title => trackingEvent.TrackingEventType == TrackingEventType.TrackingStarted ? strings.started_tracking : strings.stopped_tracking;
        public string TimeStamp => (trackingEvent.Start).ToLocalizedString();

        /// <summary>
        /// org is only read by StartDescription, for the fallback interval.
        /// </summary>
        public TrackMeDetailsViewModel(TrackingEvent trackingEvent, OrganizationConnection org) : base(trackingEvent) { this.trackingEvent = trackingEvent;  orgConnection = org; }

        public LocationPod Location => trackingEvent.Location;
        /// <summary>
        /// A message on the event takes precedence. Otherwise the interval (seconds, with 0 meaning
        /// "use the organization's") is shown as whole minutes by integer division. For example,
        /// 300 shows as 5 and 90 shows as 1. A finish time of DateTime.MaxValue shows the "stopped"
        /// text instead of a time.
        /// </summary>
        public string StartDescription
        {
            get
            {
                if (trackingEvent.TrackingEventType == TrackingEventType.TrackingStarted)
                {
                    if (trackingEvent.Message != null)
                    {
                        return trackingEvent.Message;
                    }

                    int interval = trackingEvent.TrackingInterval;
                    if (interval == 0)
                    {
                        interval = orgConnection.PrimaryOrganization.TrackingInterval;
                    }
                    DateTime scheduledFinishTime = trackingEvent.ScheduledFinishTime;
                    string str = trackingEvent.ScheduledFinishTime == DateTime.MaxValue ? strings.stopped : scheduledFinishTime.ToLocalizedString();
                    return string.Format(strings.tracking_user_format, interval / 60, str);
                }
                return "";
            }
        }

        public void UpdateEvent(IEvent ev)
        {
            // Both the base field and the trackingEvent field read by the properties are set.
            this.ev = ev as TrackingEvent;
            trackingEvent = ev as TrackingEvent;
        }
    }
}
