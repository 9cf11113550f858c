/*
 * Runs actions through a task factory bound to the synchronization context that is current when
 * Init runs. Init therefore belongs on the UI thread and must precede Run, which discards the task
 * it starts.
 */
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Core.Android.Source.Screens
{
    public static class UiScheduler
    {
        private static TaskFactory taskFactory;

        // methods

        public static void Init()
        {
            taskFactory = new TaskFactory(CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public static void Run(System.Action action)
        {
            taskFactory.StartNew(action);
        }
    }
}
