using System;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// A task that doesn't start automatically.You have to manually start a managed task.
    /// You can also stop a managed task.
    /// </summary>
    /// <typeparam name="T">Type of task returned</typeparam>
    public interface IManagedTask<T> : IObservable<T>
    {
        /// <summary>
        /// The task does nothing until Start runs; the default token cannot be cancelled.
        /// </summary>
        Task Start(CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Stops the task.
        /// </summary>
        void Cancel();
    }
}
