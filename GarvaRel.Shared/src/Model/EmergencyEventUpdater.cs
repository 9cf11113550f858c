/*
 * Adds follow-up text to an emergency event that has already been sent, and lets the caller cancel
 * the upload. Construction refuses an event whose Id is still 0, and verifyCanUpdate refuses one
 * whose Start is an hour or more in the past. AddDescription appends the text to the event's
 * report as a media item under a lock on the event, saves the event again through the organization
 * connection, then posts the text to the server. It runs on the thread pool and returns a
 * CancellableTask whose token source is linked to the constructor's token.
 */
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Model
{
    public class CancellableTask
    {
        private readonly CancellationTokenSource tokenSource;
        private readonly Task task;
        public Task Task => task;

        public void Cancel() => tokenSource.Cancel();

        public CancellableTask(Task task, CancellationTokenSource tokenSource)
        {
            this.task = task;
            this.tokenSource = tokenSource;
        }
    }

    public class EmergencyEventUpdater
    {
        private readonly EmergencyEvent emergencyEvent;
        private readonly CancellationToken mainToken;
        private readonly EventService eventService;

        public EmergencyEventUpdater(AuthorizedPssServer server, EmergencyEvent emergencyEvent, CancellationToken token)
        {
            this.emergencyEvent = emergencyEvent;

            if (emergencyEvent.Id == 0)
            {
                throw new InvalidOperationException("Can't update event that was not sent to PSS. Use SendEvent to send the event first.");
            }

            eventService = new EventService(server, OrganizationConnection.Instance.PrimaryOrganization.IsUpdateLocationAllowed);
            mainToken = token;
        }

        /// <summary>
        /// Start is compared with UtcNow, so it must be in UTC. For a Start of 10:00 the check is
        /// true at 10:59 and false from 11:00, because the comparison is strict.
        /// </summary>
        public bool CanUpdate => emergencyEvent.Start.AddHours(1) > DateTime.UtcNow;

        private void verifyCanUpdate()
        {
            if (!CanUpdate)
            {
                throw new InvalidOperationException($"Can't update an emergency event which is older than 1 hour. Current event was created at {emergencyEvent.Start}");
            }
        }

        async Task AddTextToEvent(string text)
        {
            var textInfo = ReportMediaInfo.CreateTextInfo(text);
            await AddMediaToEvent(textInfo);
        }

        async Task AddMediaToEvent(ReportMediaInfo info)
        {
            var report = emergencyEvent.Report;
            lock (emergencyEvent)
            {
                report.Media.Add(info);
            }

            await OrganizationConnection.Instance.Events.AddEvent(emergencyEvent);
        }

        public CancellableTask AddDescription(string text)
        {
            verifyCanUpdate();
            // The linked source is cancelled when mainToken is cancelled or when
            // CancellableTask.Cancel is called, and its token also stops Task.Run from starting if
            // it is already cancelled.
            var tokenSource = CancellationTokenSource.CreateLinkedTokenSource(mainToken);
            return new CancellableTask(Task.Run(async () =>
            {
                var report = emergencyEvent.Report;
                await AddTextToEvent(text);
                Logger.Info("Emergency - Media Sent");
                await eventService.PostDescriptionAsync(report, text, tokenSource.Token);
                Logger.Info("Emergency - Media Success");
            }, tokenSource.Token), tokenSource);
        }
    }
}
