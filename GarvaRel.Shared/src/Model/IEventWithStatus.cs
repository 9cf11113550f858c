/*
 * Events that carry a UserEventStatus and a settable cancellation source, which is tagged with
 * SQLite's Ignore attribute.
 */
using System.Threading;
using SQLite;

namespace GarvaRel.Shared.Model
{
    public interface IEventWithStatus
    {
        UserEventStatus Status { get; set; }

        [Ignore]
        CancellationTokenSource TokenSource { get; set; }
    }
}
