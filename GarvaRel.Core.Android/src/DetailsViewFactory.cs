/*
 * Chooses and builds the detail view for an event after writing its type to the verbose log. Each
 * case casts the event with as to the class that matches its Type before passing it to the view.
 * Types without a case, including ConnectedToOrganization, which CellViewFactory does map, return
 * null.
 */
using Android.Content;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared.Model;
using GarvaRel.Shared;

namespace GarvaRel.Core.Android.Source
{
    public static class DetailsViewFactory
    {
        public static BaseEventDetailView GetViewForEvent(BaseActivity ctx, IEvent ev)
        {            
            Logger.Verbose($"{"BaseEventDetailView:"}{ev.Type.ToString()}");           
            switch (ev.Type)
            {
                case EventType.Alert:
                    return new AlertDetailDataView(ctx, ev);

                case EventType.PersonnelAccountabilityEvent:
                    // The target is lowercased before the comparison, so "OPR" or "Opr" also
                    // selects AoAlertDetailDataView; any other target gets PaAlertDetailDataView.
                    if ((ev as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.Target.ToLower().Equals("opr"))
                        return new AoAlertDetailDataView(ctx, ev as PersonnelAccountabilityEvent);
                    else
                        return new PaAlertDetailDataView(ctx, ev as PersonnelAccountabilityEvent);

                case EventType.Checkin:
                    return new CheckInDetailsView(ctx, ev as CheckinEvent);

                case EventType.Checkout:
                    return new CheckOutDetailsView(ctx, ev as CheckoutEvent);

                case EventType.Emergency:
                    return new EmergencyDetailView(ctx, ev as EmergencyEvent);

                case EventType.Report:
                    return new ReportDetailsView(ctx, ev as ReportEvent);

                case EventType.Tracking:
                    return new TrackMeDetailsView(ctx, ev as TrackingEvent);

                case EventType.Publish:
                    return new PublishAlertDetailView(ctx,(ev as PublishEvent));

                default:
                    return null;
            }
        }
    }
}
