/*
 * Sets up the check-out screen in the constructor: a view model from the event, a list inflated
 * from the location layout, and an adapter holding the map and the view model's rows. Later,
 * UpdateView passes the new event to the same view model and resets the adapter's rows from it.
 */
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    /// <summary>
    /// Check-out detail view: a map with the place of the check-out plus the list of its fields.
    /// </summary>
    public class CheckOutDetailsView : BaseMapEventDetailView
    {
        /// <summary>
        /// Set to ev.Id in the constructor and never changed, so EventId keeps the first event's id
        /// across UpdateView calls.
        /// </summary>
        private readonly int eventId = -1;
        private ListView mListView;
        private EventDetailsAdapter adapter;
        private readonly CheckOutDetailsViewModel viewModel;

        public override EventType EventType => EventType.Checkout;

        public override int EventId => eventId;

        public CheckOutDetailsView(BaseActivity context, CheckoutEvent ev) : base(context)
        {
            viewModel = new CheckOutDetailsViewModel(ev);
            this.Register(viewModel);
            eventId = ev.Id;

            LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_details_location_view, this);
            mListView = FindViewById<ListView>(Resource.Id.events_list);
            mListView.SetFooterDividersEnabled(false);
            mListView.Adapter = adapter = new EventDetailsAdapter(Context, 0);
            adapter.Map = GetMap();
            adapter.DataSource = viewModel.DataSource;
        }

        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            viewModel.UpdateEvent(ev);
            adapter.DataSource = viewModel.DataSource;
        }
    }
}
