using Android.Content;
using GarvaRel.XNative.Views.CellViews;
using GarvaRel.Shared.Model;

namespace GarvaRel.Core.Android.Source
{
    public static class CellViewFactory
    {
        /// <summary>
        /// Picks the home list cell for an event type; any type without a case, including personnel
        /// accountability, returns null, so callers must handle null.
        /// </summary>
        public static HomeListCellView Create(Context ctx, EventType eventType)
        {
            switch (eventType)
            {
                case EventType.AHConnectedToOrg:
                    return new ConnectedToOrgCellView(ctx);

                case EventType.AHAlert:
                    return new AlertCellView(ctx);

                case EventType.AHPublish:
                    return new PublishCellView(ctx);

                case EventType.AHReport:
                    return new ReportCellView(ctx);

                case EventType.AHEmergency:
                    return new EmergencyCellView(ctx);

                case EventType.AHTracking:
                    return new TrackingCellView(ctx);

                case EventType.AHCheckin:
                    return new CheckinCellView(ctx);

                case EventType.AHCheckout:
                    return new CheckoutCellView(ctx);

                default:
                    return null;
            }
        }
    }
}
