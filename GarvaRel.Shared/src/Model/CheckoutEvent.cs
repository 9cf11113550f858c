namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// Event that describes user status change to checked-out
    /// </summary>
    public class CheckoutEvent : BaseCheckinCheckoutEvent
    {
        /// <summary>
        /// Type of the event. For CheckoutEvent it is always EventType.Checkout
        /// </summary>
        public override EventType Type
        {
            // Fixed per subclass, so code that switches on Type can tell a check-out from a
            // check-in built on the same base.
            get { return EventType.Checkout; }
        }

        /// <summary>
        /// Creates new instance of the event.
        /// </summary>
        public CheckoutEvent() : base() {}

        /// <summary>
        /// Creates new instance of the event with specified parameters.
        /// </summary>
        /// <param name="organizationId">Organization ID related to this event.</param>
        /// <param name="report">Report with status details.</param>
        public CheckoutEvent(int organizationId, Report report) : base(organizationId, report)
        {
        }
    }
}
