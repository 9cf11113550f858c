/*
 * An event-details view for tracking events. The constructor builds a TrackMeDetailsViewModel from
 * the event and registers it. It then inflates the layout and connects the list to an
 * EventDetailsAdapter fed from the view model's data source. Last, it gives the adapter the map,
 * which must come after Initialize because the adapter is created there. UpdateView pushes a new
 * event into the view model and reassigns the refreshed data source.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class TrackMeDetailsView : BaseMapEventDetailView
	{
		private TrackMeDetailsViewModel viewModel;
		private ListView mListView;
		private EventDetailsAdapter adapter;
        /// <summary>
        /// Stays -1 until the constructor stores the event's id.
        /// </summary>
        private int eventId = -1;

        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            // The view model is updated first so the data source passed to the adapter reflects
            // the new event.
            viewModel.UpdateEvent(ev);
            adapter.DataSource = viewModel.DataSource;
        }

        public override EventType EventType { get { return EventType.Tracking; } }
        public override int EventId { get { return eventId; } }

        public TrackMeDetailsView(BaseActivity context, IEvent ev) : base(context)
		{
            viewModel = new TrackMeDetailsViewModel(ev as TrackingEvent, OrganizationConnection.Instance);
            this.Register(viewModel, null);
            eventId = ev.Id;
			Initialize();
			adapter.Map = GetMap();
		}

		private void Initialize()
		{
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_event_details_location_view, this);
            InitializeViews();
            mListView.Adapter = adapter = new EventDetailsAdapter(Context, 0);
            adapter.DataSource = viewModel.DataSource;
		}
		
        private void InitializeViews()
		{
			mListView = FindViewById<ListView>(Resource.Id.events_list);
			mListView.SetFooterDividersEnabled(false);
        }
    }
}
