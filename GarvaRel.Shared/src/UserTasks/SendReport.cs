/*
 * Posts an event's report and keeps the event's status in step. The update callback runs before
 * the post so the UI shows the report, and runs again afterwards with Completed, Cancelled or
 * Failed. Cancellation is absorbed, while other failures are logged and rethrown only after that
 * final update. ExecuteAsync is virtual so SendReportWithLocation can wrap it with location
 * handling.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;
using static GarvaRel.Shared.Utils.OrganizationConnection;


namespace GarvaRel.Shared.UserTasks
{

    public class SendReport : IUserTask
    {
        private readonly ReportPoster poster;
        private readonly EventWithReport userEvent;

        public SendReport (OrganizationConnection orgConnection, EventWithReport userEvent)
        {
            poster = new ReportPoster(orgConnection);
            this.userEvent = userEvent;
        }

        public virtual async Task ExecuteAsync(
            System.Func<Task> onUpdateEventAsync,
            System.Threading.CancellationToken token = default)
        {
            System.Exception exception = null;
            try
            {
                await onUpdateEventAsync(); //perform this first to update UI with report info.
                await poster.PostAsync(userEvent.Report, token);
                userEvent.Status = UserEventStatus.Completed;
            }
            catch (System.OperationCanceledException)
            {
                userEvent.Status = UserEventStatus.Cancelled;
            }
            catch (System.Exception e)
            {
                exception = e;
                Logger.Error(Name + $" failed to execute task", e);
                userEvent.Status = UserEventStatus.Failed;
            }
            finally
            {
                await onUpdateEventAsync(); //keep this last to allow UpgradeLocation (if any) to finish last
                // Rethrown here rather than in the catch so the final callback has already run.
                if (exception != null)
                {
                    throw exception;
                }
            }

        }


        public string Name
        {
            get { return userEvent.Type.ToString(); }
        }

        public EventWithStatus Event
        {
            get { return userEvent; }
        }

    }

}
