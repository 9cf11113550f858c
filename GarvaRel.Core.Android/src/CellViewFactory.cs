/*
 * Picks the home-list cell view subclass for an event type and builds it on the given context.
 * Types with no case, such as PersonnelAccountabilityEvent, return null, so callers must check the
 * result before using it.
 */
using Android.Content;
using GarvaRel.XNative.Views.CellViews;
using GarvaRel.Shared.Model;

namespace GarvaRel.Core.Android.Source
{
    public static class CellViewFactory
    {
        public static HomeListCellView Create(Context ctx, EventType eventType)
        {
            // A new view is constructed on every call; nothing is cached or reused.
            switch (eventType)
            {
                case EventType.ConnectedToOrganization:
                    return new ConnectedToOrgCellView(ctx);

                case EventType.Alert:
                    return new AlertCellView(ctx);

                case EventType.Publish:
                    return new PublishCellView(ctx);

                case EventType.Report:
                    return new ReportCellView(ctx);

                case EventType.Emergency:
                    return new EmergencyCellView(ctx);

                case EventType.Tracking:
                    return new TrackingCellView(ctx);

                case EventType.Checkin:
                    return new CheckinCellView(ctx);

                case EventType.Checkout:
                    return new CheckoutCellView(ctx);

                default:
                    return null;
            }
        }
    }
}
