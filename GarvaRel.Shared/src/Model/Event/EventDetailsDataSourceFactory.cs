/*
 * Maps an event's Type to its details data source. Alert and PersonnelAccountabilityEvent share
 * AlertDetailsDataSource, Checkin and Checkout share CheckinCheckoutDataSource, and Emergency,
 * Report and Tracking each get their own. A null event or any other type yields null, so callers
 * must handle a null result.
 */
using System;
using GarvaRel.Shared.Model.Event;
using GarvaRel.Shared.Model.Event.EventDataSource;

namespace GarvaRel.Shared.Model.Event
{
    public static class EventDetailsDataSourceFactory
    {
        /// <summary>
        /// isAPIAvailable defaults to false and is passed only to the alert source, where it gates
        /// the action button row.
        /// </summary>
        public static GarvaRel.Shared.Model.Event.EventDataSource.EventBaseDataSource DataSourceFactory(IEvent ev, bool isAPIAvailable = false)
        {
            if(ev != null)
            {
                switch(ev.Type)
                {
                    case EventType.Alert:
                    case EventType.PersonnelAccountabilityEvent:
                        return new AlertDetailsDataSource(ev, isAPIAvailable);
                    case EventType.Checkin:
                    case EventType.Checkout:
                        return new CheckinCheckoutDataSource(ev as BaseCheckinCheckoutEvent);
                    case EventType.Emergency:
                        return new EmergencyDataSource(ev as EmergencyEvent);
                    case EventType.Report:
                        return new ReportDetailsDataSource(ev as ReportEvent);
                    case EventType.Tracking:
                        return new TrackingDetailsDataSource(ev as TrackingEvent);
                }
            }
            return null;
        }
    }
}
