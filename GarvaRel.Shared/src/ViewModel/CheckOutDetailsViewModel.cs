/*
 * Check-out details view model; UpdateEvent swaps the event and stores null when it is not a
 * CheckoutEvent.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel
{
    public class CheckOutDetailsViewModel : BaseEventDetailViewModel<CheckoutEvent>
    {
        public CheckOutDetailsViewModel(CheckoutEvent checkoutingEvent) : base(checkoutingEvent)
        {
        }

        public void UpdateEvent(IEvent ev)
        {
            this.ev = ev as CheckoutEvent;
        }
    }
}
