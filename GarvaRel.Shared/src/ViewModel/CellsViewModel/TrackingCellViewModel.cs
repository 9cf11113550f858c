/*
 * Gives a tracking event's cell its tracking state, title and location flag, all read from the
 * event that UpdateEvent last stored.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class TrackingCellViewModel : BaseCellViewModel
    {
        TrackingEvent trackingEvent;
        public TrackingCellViewModel(TrackingEvent ev) : base(ev)
        {
            UpdateEvent(ev);
        }

        public void UpdateEvent(TrackingEvent ev)
        {
            trackingEvent = ev;
        }

        public TrackingEventType EventTrackingStatus
        {
            get
            {
                return trackingEvent.TrackingEventType;
            }
        }

        public string Title
        {
            get
            {
                // Only TrackingStarted gives the started text; every other tracking type shows the
                // stopped text.
                if (EventTrackingStatus == TrackingEventType.TrackingStarted)
                {
                    return Res.strings.started_tracking;
                }
                else
                {
                    return Res.strings.stopped_tracking;
                }
            }
        }

        public bool HasLocation
        {
            get
            {
                return trackingEvent.HasLocation;
            }
        }
    }
}
