/*
 * Maps a check-out event's status, and on failure its error code, to the localized title shown in
 * its cell. The two overrides supply the check-out wording for the shared check-in/check-out base
 * class, and HeaderCellViewModel reads the resulting EventTitle and FromName when it builds a
 * details header.
 */
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.UserTasks;
using Newtonsoft.Json;

namespace GarvaRel.Shared.ViewModel.CellsViewModel {
    public class CheckoutCellViewModel : BaseCheckinCheckoutCellViewModel {
        public CheckoutCellViewModel(CheckoutEvent checkoutEvent) : base(checkoutEvent) {
            // Runs UpdateEvent after the base constructor has taken the event, so the cell's state
            // matches the event it was built with.
            UpdateEvent(checkoutEvent);
        }

        /// <summary>
        /// Each status picks a fixed string except Failed, which defers to GetEventFailedTitle for
        /// an error-specific message.
        /// </summary>
        public override string GetEventTitle(BaseCheckinCheckoutEvent baseCheckinCheckoutEvent) {
            switch(baseCheckinCheckoutEvent.Status) {
                case UserEventStatus.InProgress:
                    return Res.strings.check_out_locating_device;
                case UserEventStatus.Completed:
                    return Res.strings.checked_out;
                case UserEventStatus.Failed:
                    return GetEventFailedTitle(baseCheckinCheckoutEvent);
                // A status outside the three handled ones is logged and shown as a generic
                // check-out failure rather than throwing.
                default:
                    Logger.Error("Unknown State" + baseCheckinCheckoutEvent.Status.ToString());
                    return Res.strings.check_out_failed;
            }
        }

        public override string GetEventFailedTitle(BaseCheckinCheckoutEvent baseCheckinCheckoutEvent) {
            switch(baseCheckinCheckoutEvent.Error) {
                case Error.CannotConnect:
                    return Res.strings.check_out_failed_connection_lost;
                case Error.LocationNotFound:
                    return Res.strings.check_out_failed_could_not_locate;
                case Error.ServiceUnavailable:
                    return Res.strings.check_out_failed_service_unavailable;
                case Error.LocationPermissionDenied:
                    return Res.strings.check_out_failed_location_permission_denied;
                case Error.LocationServicesDisabled:
                    return Res.strings.check_out_failed_location_disable;
                // An error without its own message, such as a newly added Error value, is logged
                // by name and falls back to the generic failure text.
                default:
                    Logger.Error("Unknown error occured during checkout " + baseCheckinCheckoutEvent.Error.ToString());
                    return Res.strings.check_out_failed;
            }
        }
    }
}
