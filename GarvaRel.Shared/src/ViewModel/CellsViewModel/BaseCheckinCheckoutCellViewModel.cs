/*
 * Base for check-in/check-out list cells: it holds the event and exposes its status, location flag
 * and cancellation, while subclasses supply the title text through two abstract methods.
 * EventTitle calls GetEventTitle on every read. The check-in implementation delegates failures to
 * GetEventFailedTitle, which maps each known error to a localized string. Unknown statuses and
 * errors are logged and fall back to the generic failed text.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public abstract class BaseCheckinCheckoutCellViewModel : BaseCellViewModel
    {
        private BaseCheckinCheckoutEvent checkinCheckoutEvent;
        public abstract string GetEventTitle(BaseCheckinCheckoutEvent baseCheckinCheckoutEvent);
        public abstract string GetEventFailedTitle(BaseCheckinCheckoutEvent baseCheckinCheckoutEvent);

        public BaseCheckinCheckoutCellViewModel(BaseCheckinCheckoutEvent checkinCheckoutEvent) : base(checkinCheckoutEvent)
        {
            UpdateEvent(this.checkinCheckoutEvent);
        }

        public void UpdateEvent(BaseCheckinCheckoutEvent ev)
        {
            checkinCheckoutEvent = ev;
        }

        /// <summary>
        /// Read from the event on every access, so the title and the cancel state follow status
        /// changes without the cell being rebuilt.
        /// </summary>
        public UserEventStatus EventStatus { get { return checkinCheckoutEvent.Status; } }

        /// <summary>
        /// Cancels through the event's TokenSource only while the event is InProgress; in any other
        /// state nothing happens, which matches IsCancelButtonEnabled.
        /// </summary>
        public void CancelEvent()
        {
            if (EventStatus == UserEventStatus.InProgress)
            {
                checkinCheckoutEvent.TokenSource.Cancel();
            }
        }

        public string EventTitle
        {
            get
            {
                return GetEventTitle(checkinCheckoutEvent);
            }
        }

        public bool HasLocation
        {
            get
            {
                return checkinCheckoutEvent.HasLocation;
            }
        }

        public bool IsCancelButtonEnabled
        {
            get
            {
                return EventStatus == UserEventStatus.InProgress;
            }
        }
    }

    public class CheckinCellViewModel : BaseCheckinCheckoutCellViewModel
    {
        public CheckinCellViewModel(CheckinEvent checkinEvent) : base(checkinEvent)
        {
            // Stores the check-in event in the field that every base-class property reads.
            UpdateEvent(checkinEvent);
        }

        public override string GetEventTitle(BaseCheckinCheckoutEvent baseCheckinCheckoutEvent)
        {
            // InProgress gives the locating text, Completed gives checked-in, and Failed gives the
            // error-specific text. Any other status is logged and shows the generic check-in
            // failed text.
            var status = baseCheckinCheckoutEvent.Status;
            switch (status)
            {
                case UserEventStatus.InProgress:
                    return Res.strings.check_in_locating_device;

                case UserEventStatus.Completed:
                    return Res.strings.checked_in;

                case UserEventStatus.Failed:
                    return GetEventFailedTitle(baseCheckinCheckoutEvent);

                default:
                    Logger.Error("Unknown State" + baseCheckinCheckoutEvent.Status.ToString());
                    return Res.strings.check_in_failed;
            }
        }

        public override string GetEventFailedTitle(BaseCheckinCheckoutEvent baseCheckinCheckoutEvent)
        {
            // The text is chosen by the event's Error rather than its status. Error values not
            // listed here are logged and get the generic check-in failed text.
            var status = baseCheckinCheckoutEvent.Error;
            switch (status)
            {
                case Error.CannotConnect:
                    return Res.strings.check_in_failed_connection_lost;

                case Error.LocationNotFound:
                    return Res.strings.check_in_failed_could_not_locate;

                case Error.ServiceUnavailable:
                    return Res.strings.check_in_failed_service_unavailable;

                case Error.LocationPermissionDenied:
                    return Res.strings.check_in_failed_location_permission_denied;

                case Error.LocationServicesDisabled:
                    return Res.strings.check_in_failed_location_disable;

                default:
                    Logger.Error("Unknown error occured during checkin " + baseCheckinCheckoutEvent.Error.ToString());
                    return Res.strings.check_in_failed;
            }
        }
    }
}
