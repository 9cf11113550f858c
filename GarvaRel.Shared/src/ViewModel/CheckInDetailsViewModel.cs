/*
 * Check-in details view model; UpdateEvent swaps the event and stores null when it is not a
 * CheckinEvent.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel
{
    public class CheckInDetailsViewModel : BaseEventDetailViewModel<CheckinEvent>
    {
        public CheckInDetailsViewModel(CheckinEvent checkiningEvent) : base(checkiningEvent)
        {
        }

        public void UpdateEvent(IEvent ev)
        {
            this.ev = ev as CheckinEvent;
        }
    }
}
