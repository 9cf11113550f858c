/*
 * Sends a check-in or check-out event with the device location. When the organization supports
 * checkout, it also saves the resulting check state on the primary organization. ExecuteAsync
 * checks connectivity, waits for a first position and reports progress through onUpdateEventAsync;
 * the report is posted only when a position exists. Any failure is mapped to a UserEventStatus and
 * Error on the event. The callback then runs a final time, with true only if the event ended
 * cancelled, and any recorded exception is rethrown after that update.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System.Threading.Tasks;
using Shared.Interface;
using static Res.strings;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Interface;
using static GarvaRel.Shared.Utils.OrganizationConnection;
using Plugin.Geolocator.Abstractions;
using GarvaRel.Shared.Location;
using Plugin.Connectivity;

namespace GarvaRel.Shared.UserTasks
{
    public class SendCheckInCheckOutWithLocation : IUserTask
    {
        private readonly ILocationRequest locationRequest;
        private readonly BaseCheckinCheckoutEvent userEvent;
        private readonly ReportPoster poster;
        /// <summary>
        /// Holds the failure to rethrow at the end of ExecuteAsync; it is reset at the start of
        /// each run so an earlier failure is not thrown again.
        /// </summary>
        private System.Exception exception;
        OrganizationConnection organizationConnection;

        public SendCheckInCheckOutWithLocation(OrganizationConnection orgConnection, BaseCheckinCheckoutEvent userEvent, ILocationRequest locationRequest)
        {
            organizationConnection = orgConnection;
            this.userEvent = userEvent;
            // Checked here so ExecuteAsync can register locationRequest.Cancel and read positions
            // without null tests.
            if (locationRequest == null)
            {
                throw new System.ArgumentException("location request is null");
            }
            this.locationRequest = locationRequest;
            poster = new ReportPoster(orgConnection);
        }

        private async Task<Position> InitLocationAsync(System.Threading.CancellationToken token)
        {
            // A null position leaves the event's location unchanged, and the caller treats null as
            // location not found.
            var position = await locationRequest.GetFirstPosition(token);
            UpdateEventLocation(position);
            return position;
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

        /// <summary>
        /// Every outcome goes through here so that status and error are always set together;
        /// Error.Ok is the default and is not logged.
        /// </summary>
        private void SetStatusAndError(UserEventStatus status, Error error = Error.Ok)
        {
            if (error != Error.Ok)
            {
                Logger.Error($"Error occured in sending {Name} event. ErrorCode: {error}");
            }
            userEvent.Status = status;
            userEvent.Error = error;
        }

        private bool ChekNetworkConnectivity()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                // The exception is stored as well as the status so the finally block rethrows it;
                // position stays null, so the post is skipped.
                exception = new GarvaRelException(Error.CannotConnect, null);
                SetStatusAndError(UserEventStatus.Failed, Error.CannotConnect);
                return false;
            }
            return true;
        }

        private async Task UpdateStateInDBAsync()
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            // Only Checkin and Checkout map to a stored state; any other type is logged and the
            // database is left unchanged.
            if (userEvent.Type == EventType.Checkin)
            {
                organizationConnection.PrimaryOrganization.CheckinCheckoutStatus = CheckinCheckoutStatus.CheckIn;
            }
            else if (userEvent.Type == EventType.Checkout)
            {
                organizationConnection.PrimaryOrganization.CheckinCheckoutStatus = CheckinCheckoutStatus.CheckOut;
            }
            else
            {
                Logger.Error($"Can't update state in DB. Invalid event {userEvent.Type} type.");
                return;
            }
            await dao.Update(organizationConnection.PrimaryOrganization);
        }

        public async Task ExecuteAsync(
            System.Func<bool, Task> onUpdateEventAsync,
            System.Threading.CancellationToken token = default)
        {
            exception = null;
            Position position = null;
            var cancellationSource = new MessageBusCancellationTokenSource<DisconnectEvent>(token);
            // For as long as this block runs, cancelling the token also calls
            // locationRequest.Cancel.
            using (token.Register(locationRequest.Cancel))
            {
                if (ChekNetworkConnectivity())
                {
                    position = await InitLocationAsync(token);
                    // Called with false after the lookup so the stored event shows the acquired
                    // location, or the lack of one, before posting.
                    await onUpdateEventAsync(false);
                    if (position == null)
                    {
                        Logger.Info(Name + " - Location not found.");
                        // Without a position the outcome depends on the cause: a cancelled token
                        // gives Cancelled, a still-live connection gives LocationNotFound, and a
                        // lost connection is already recorded as CannotConnect by the check
                        // itself.
                        if (token.IsCancellationRequested)
                        {
                            SetStatusAndError(UserEventStatus.Cancelled, Error.Ok);
                        }
                        else if (ChekNetworkConnectivity())
                        {
                            SetStatusAndError(UserEventStatus.Failed, Error.LocationNotFound);
                        }
                    }
                }

                try
                {
                    if (position != null)
                    {
                        Logger.Info(Name + " - Location Acquired.");
                        Logger.Verbose($"{Name} - Location with desired accuracy: {position.Accuracy.ToString()}");
                        // Status becomes Completed only after PostAsync returns without throwing;
                        // an exception skips both this and the database update.
                        await poster.PostAsync(userEvent.Report, token);
                        SetStatusAndError(UserEventStatus.Completed, Error.Ok);
                        if (organizationConnection.PrimaryOrganization.IsCheckoutFeatureSupported)
                        {
                            await UpdateStateInDBAsync();
                        }
                    }
                    
                }
                catch (System.OperationCanceledException)
                {
                    Logger.Info(Name + " - cancelled");
                    SetStatusAndError(UserEventStatus.Cancelled, Error.Ok);
                }
                catch (RemoteReturnedNotOkException e)
                {
                    exception = e;
                    // Several server-unavailable codes are folded into one, e.g. IwsNotLive is
                    // stored as ServiceUnavailable, while any other code is kept as it is.
                    if (e.Error == Error.ServiceUnavailable
                          || e.Error == Error.IwsNotLive
                          || e.Error == Error.IwsNotLiveOrNotResponsive
                          || e.Error == Error.PssRequestTimeout)
                    {
                        SetStatusAndError(UserEventStatus.Failed, Error.ServiceUnavailable);
                    }
                    else
                    {
                        SetStatusAndError(UserEventStatus.Failed, e.Error);
                    }
                }
                catch (GarvaRelException e)
                {
                    exception = e;
                    SetStatusAndError(UserEventStatus.Failed, e.Error);
                }
                catch (System.Net.WebException e)
                {
                    exception = e;
                    var status = e.Status;
                    // Connect and secure-channel failures count as ServiceUnavailable; every other
                    // web status, such as a timeout, becomes CannotConnect.
                    if (status == System.Net.WebExceptionStatus.ConnectFailure ||
                        status == System.Net.WebExceptionStatus.SecureChannelFailure)
                    {
                        SetStatusAndError(UserEventStatus.Failed, Error.ServiceUnavailable);
                    }
                    else
                    {
                        SetStatusAndError(UserEventStatus.Failed, Error.CannotConnect);
                    }
                }
                catch (System.Exception e)
                {
                    exception = e;
                    SetStatusAndError(UserEventStatus.Failed, Error.ServiceUnavailable);
                }
                finally
                {
                    // The final update passes true only for a cancelled event, so the callback can
                    // tell cancellation apart; it runs before the rethrow so the stored status is
                    // current.
                    if (userEvent.Status == UserEventStatus.Cancelled)
                    {
                        await onUpdateEventAsync(true);
                    }
                    else
                    {
                        await onUpdateEventAsync(false);
                    }

                    if (exception != null)
                    {
                        throw exception;
                    }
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
