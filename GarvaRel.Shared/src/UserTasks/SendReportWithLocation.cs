/*
 * Extends SendReport with location handling. A first position is set on the event before the
 * report is posted, and a second position is then fetched in the background; if one arrives, the
 * report is posted again. The send time is recorded as with or without location, depending on
 * whether the first lookup gave a position. The background step listens to the cancellation
 * source's token rather than to the registration inside ExecuteAsync, so it keeps running after
 * ExecuteAsync returns.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Plugin.Geolocator.Abstractions;
using static GarvaRel.Shared.Utils.OrganizationConnection;

namespace GarvaRel.Shared.UserTasks
{

    public class SendReportWithLocation : SendReport
    {
        private readonly ILocationRequest locationRequest;
        /// <summary>
        /// Kept here because the base class's field is private; both fields refer to the same
        /// event.
        /// </summary>
        private readonly EventWithReport userEvent;

        public SendReportWithLocation (OrganizationConnection orgConnection, EventWithReport userEvent, ILocationRequest locationRequest) : base(orgConnection, userEvent)
        {
            this.userEvent = userEvent;
            if (locationRequest == null)
            {
                throw new System.ArgumentException("location request is null");
            }
            this.locationRequest = locationRequest;
        }

        private async Task InitLocationAsync(System.Threading.CancellationToken token)
        {
            // A null first position leaves the event without a location, and the report is still
            // posted.
            UpdateEventLocation(await locationRequest.GetFirstPosition(token));
        }

        private void UpdateEventLocation(Position p)
        {
            if (p == null)
            {
                return;
            }
            var lp = new LocationPod(p);
            userEvent.Location = lp;
        }

        private async Task<bool> UpgradeLocationAsync(System.Threading.CancellationToken token)
        {
            var position = await locationRequest.GetSecondPosition(token);
            // Returning false ends the upgrade without a second post.
            if (position == null)
            {
                return false;
            }
            
            UpdateEventLocation(position);
            return true;
        }

        public override async Task ExecuteAsync(System.Func<Task> onUpdateEventAsync, System.Threading.CancellationToken token = default)
        {
            // Created from the caller's token before the using block; its Token is the one the
            // background upgrade later listens to.
            var cancellationSource = new MessageBusCancellationTokenSource<DisconnectEvent>(token);
            using (token.Register(locationRequest.Cancel))
            {
                await InitLocationAsync(token);
                await base.ExecuteAsync(onUpdateEventAsync, token);
                // HasLocation here reflects only the first lookup, so the timestamp records which
                // case the first send fell into.
                if (userEvent.HasLocation)
                {
                    Logger.Info(Name + " - Event sent with location.");
                    userEvent.EventTimeWithLocation = System.DateTime.UtcNow;
                }
                else
                {
                    Logger.Info(Name + " - Event sent without location.");
                    userEvent.EventTimeWithoutLocation = System.DateTime.UtcNow;
                }
            }

            // do not wait for locaction upgrade, BG task is already cancelled
            UpgradeLocationAndUpdateAsync(onUpdateEventAsync, cancellationSource.Token);
        }

        /// <summary>
        /// Because this method is async void, no exception can reach a caller, so every exception
        /// is caught and logged here.
        /// </summary>
        private async void UpgradeLocationAndUpdateAsync(System.Func<Task> onUpdateEventAsync, System.Threading.CancellationToken token)
        {
            try
            {
                using (token.Register(locationRequest.Cancel))
                {
                    if (await UpgradeLocationAsync(token))
                    {
                        Logger.Verbose(Name + " - location upgraded - sending new location");
                        // Reuses the base post, which calls onUpdateEventAsync before and after
                        // the post and sets Status again from this second attempt.
                        await base.ExecuteAsync(onUpdateEventAsync, token);
                        Logger.Info(Name + " - upgraded location sent.");
                        userEvent.EventUpdateWithLocation = System.DateTime.UtcNow;
                        await onUpdateEventAsync(); // update event in database with information that event has upgraded location
                    }
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
                // A cancelled upgrade is logged only at verbose level, and the event keeps what
                // the first send recorded.
                Logger.Verbose(Name + " cancelled. Will not upgrade location");
            }
            catch (System.Exception e)
            {
                ErrorManagement.ErrorHandler.LoggingErrorHandler.Handle(Name + " failed to upgrade location", e);
            }
        }
    }
}
