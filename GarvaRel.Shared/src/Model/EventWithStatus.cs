using System.Threading;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// An event the user starts (report, check-in, tracking, publishing) and that a user task
    /// carries out; its status follows the task.
    /// </summary>
    public abstract class EventWithStatus : OrganizationRelatedEvent, IEventWithStatus
    {
        public UserEventStatus Status { get; set; }

        [Ignore]
        public CancellationTokenSource TokenSource { get; set; }

        /// <summary>
        /// Whether a cancelled event is taken off the list.
        /// </summary>
        [Ignore]
        public virtual bool ShouldRemoveOnCancel => true;

        protected EventWithStatus()
        {
        }

        protected EventWithStatus(int organizationId) : base(organizationId)
        {
        }
    }
}
