/*
 * Supplies the map row of an event's details with a location, read from the row's event on each
 * access. Events that lack the location interface, and failed check-in or check-out events, give
 * null, so no position is shown for a failed attempt.
 */
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class MapCellViewModel:DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.MapCell;
            }
        }

        public LocationPod Location
        {
            get
            {
                var eventWithLocation = this.DescriptorEvent as IEventWithLocation;
                if (eventWithLocation != null && !IsFailedCheckInEvent(eventWithLocation))
                {
                    return eventWithLocation.Location;
                }
                return null;
            }
        }
        
        private bool IsFailedCheckInEvent(IEventWithLocation ev)
        {
            // Tests the shared check-in/check-out base type, so any such event in the Failed state
            // counts, not only check-ins.
            return ev is BaseCheckinCheckoutEvent && (ev as BaseCheckinCheckoutEvent).Status == UserEventStatus.Failed;
        }
    }
}
