/*
 * Starts or resumes tracking by wrapping a new or existing TrackingEvent in a TrackMeUserTask and
 * awaiting it on one UserTaskRunner that both methods share.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.UserTasks
{
    public  class Tracking
    {
        private readonly OrganizationConnection orgConnection;
        private readonly UserTaskRunner runner;

        public Tracking (OrganizationConnection orgConnection)
        {
            this.orgConnection = orgConnection;
            runner = new UserTaskRunner(orgConnection);
        }

        public async Task StartTracking(System.TimeSpan duration)
        {
            TrackMeUserTask task = new TrackMeUserTask(orgConnection, duration);
            // The returned task completes only when the runner has finished the tracking task.
            await runner.ExecuteAsync(task);
        }

        public async Task ContinueTracking(TrackingEvent ev)
        {
            TrackMeUserTask task = new TrackMeUserTask(orgConnection, ev);
            await runner.ExecuteAsync(task);
        }
    }
}
