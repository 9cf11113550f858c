/*
 * Lets one party await an instance that another party supplies later, through a
 * TaskCompletionSource that a token can cancel.
 */
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Utils
{
    public class FutureInstance<TInstance>
    {
        private readonly TaskCompletionSource<TInstance> source;
        private readonly Task<TInstance> futureInstance;

        public Task<TInstance> Instance => futureInstance;

        public FutureInstance(CancellationToken token)
        {
            source = new TaskCompletionSource<TInstance>();
            futureInstance = source.Task;
            // Cancelling the token cancels the task only if it has not already completed.
            token.Register(() => source.TrySetCanceled());
        }

        public bool IsReady => futureInstance.IsCompleted;

        public void SetInstance(TInstance instance)
        {
            // Only the first result counts; later calls, and calls made after cancellation, change
            // nothing.
            source.TrySetResult(instance);
        }
    }
}
