/*
 * A named task run against an EventWithStatus; it is given a callback that updates the event and
 * an optional cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.UserTasks
{
    public interface IUserTask
    {
        string Name { get; }
        EventWithStatus Event { get; }
        /// <summary>
        /// Each default overload only wraps its callback and forwards to the other: this one
        /// ignores the bool, and the next one passes false. An implementation must therefore
        /// override at least one of them.
        /// </summary>
        Task ExecuteAsync(Func<Task> updateEvent, CancellationToken token = default(CancellationToken)) => ExecuteAsync(shouldRemove => updateEvent(), token);
        Task ExecuteAsync(Func<bool, Task> updateEvent, CancellationToken token = default(CancellationToken)) => ExecuteAsync(() => updateEvent(false), token);
    }
}
