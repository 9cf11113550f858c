using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Async lock which is safe to use with async/await - use like lock(lockObject){ /* code here*/}
    /// but the inside of the lock statement can contain awaits (the normal lock does not allow)
    /// inspired by https://stackoverflow.com/questions/23885882/how-do-i-implement-a-simple-asynchronous-lock-in-c-sharp
    /// </summary>
    public class AsyncLock : IDisposable //added dispose because better to dispose of your locks or when used with cancellable operations
    {
        private readonly LinkedList<TaskCompletionSource<IDisposable>> waiters =
            new LinkedList<TaskCompletionSource<IDisposable>>();
        private bool locked;
        private readonly object locker = new object();
        private readonly CancellationTokenSource superCancellationTokenSource = new CancellationTokenSource();

        public AsyncLock()
        {
            locked = false;
        }
        private void CancelWaitForLock(TaskCompletionSource<IDisposable> tcs)
        {
            lock (locker)
            {
                tcs.TrySetCanceled();
                waiters.Remove(tcs);
            }
        }

        /// <summary>
        /// The wait ends when timeToWait elapses, the token is cancelled, or this lock is disposed.
        /// </summary>
        public Task<IDisposable> Lock(TimeSpan timeToWait, CancellationToken token = default(CancellationToken))
        {
            var totalTimeoutTokenSource = CancellationTokenSource.CreateLinkedTokenSource(token, superCancellationTokenSource.Token);
            totalTimeoutTokenSource.CancelAfter(timeToWait);
            var lockTask = Lock(totalTimeoutTokenSource.Token);
            lockTask.ContinueWith(_ => totalTimeoutTokenSource.Dispose(), TaskScheduler.Default);
            return lockTask;
        }

        public Task<IDisposable> Lock(CancellationToken token = default(CancellationToken))
        {
            var linkedToken = CancellationTokenSource.CreateLinkedTokenSource(token, superCancellationTokenSource.Token);

            lock (locker)
            {
                if (locked)
                {
                    var tcs = new TaskCompletionSource<IDisposable>();
                    waiters.AddLast(tcs);
                    // On cancellation the waiter is removed from the queue, so Release never
                    // grants the lock to it.
                    linkedToken.Token.Register(()=>CancelWaitForLock(tcs));
                    tcs.Task.ContinueWith(_ => linkedToken.Dispose(), TaskScheduler.Default);
                    return tcs.Task;
                }
                
                linkedToken.Dispose();
                locked = true;
                return Task.FromResult(((IDisposable) new Lock(Release)));
            }
        }

        /// <summary>
        /// Ownership passes straight to the next waiter without clearing locked, so no new caller
        /// can take the lock in between.
        /// </summary>
        private void Release()
        {
            lock (locker)
            {
                if (waiters.Any())
                {
                    var first = waiters.First();
                    waiters.RemoveFirst();
                    first.SetResult(new Lock(Release));
                }
                else
                {
                    locked = false;
                }
            }
        }

        public void Dispose()
        {
            superCancellationTokenSource.Cancel(); //will "fail" all locks being waited on (inc. ones that may be using that CancelationToken "juggling")
        }
    }

    /// <summary>
    /// allows us to "dispose" of awaiting states while wait for the lock
    /// </summary>
    class Lock : IDisposable
    {
        private readonly Action unlock;
        public Lock(Action unlock)
        {
            this.unlock=unlock;
        }
        public void Dispose()
        {
            unlock();
        }
    }
}
