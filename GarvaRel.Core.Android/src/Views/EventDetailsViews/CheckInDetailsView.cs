/*
 * Builds the check-in screen once, in the constructor: a view model made from the event, a list
 * inflated from the location layout, and an adapter given both the map and the view model's rows.
 * UpdateView only passes a new event to that same view model and gives the adapter its refreshed
 * rows.
 */
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    /// <summary>
    /// Check-in detail view: a map with the place of the check-in plus the list of its fields.
    /// </summary>
    public class CheckInDetailsView : BaseMapEventDetailView
    {
        /// <summary>
        /// The constructor overwrites -1 with ev.Id, so EventId stays fixed even after UpdateView
        /// receives another event.
        /// </summary>
        private readonly int eventId = -1;
        private ListView mListView;
        private EventDetailsAdapter adapter;
        private readonly CheckInDetailsViewModel viewModel;

        public override EventType EventType => EventType.Checkin;

        public override int EventId => eventId;

        public CheckInDetailsView(BaseActivity context, CheckinEvent ev) : base(context)
        {
            viewModel = new CheckInDetailsViewModel(ev);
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
