/*
 * A check-in event is a BaseCheckinCheckoutEvent whose Type is EventType.Checkin; both
 * constructors just pass through to the base.
 */
namespace GarvaRel.Shared.Model
{
    public class CheckinEvent : BaseCheckinCheckoutEvent
    {
        public override EventType Type => EventType.Checkin;
        
        public CheckinEvent(int organizationId, Report report) : base (organizationId, report)
        {
        }

        public CheckinEvent() { }
    }
}
