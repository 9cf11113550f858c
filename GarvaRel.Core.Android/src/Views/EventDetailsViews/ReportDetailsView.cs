/*
 * Shows a report's details as a list driven by EventDetailsAdapter, on top of the map provided by
 * BaseMapEventDetailView. The constructor builds ReportDetailsViewModel from the report, inflates
 * the list layout and hands the adapter the view model's data source, itself as media presenter,
 * and the map. UpdateView passes the new event to the view model and re-assigns the adapter's data
 * source. Tapping media in a row reaches PresentMedia, which opens the media screen for that
 * report item.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public class ReportDetailsView : BaseMapEventDetailView, IMediaPresenter
    {
        private int eventId = -1;
        private ListView mListView;
        private EventDetailsAdapter adapter;
        private ReportDetailsViewModel viewModel;

        /// <summary>
        /// The view model rebuilds its data source from the new event. Re-assigning it lets the
        /// adapter pick up the new rows.
        /// </summary>
        public override void UpdateView(IEvent ev, bool isAPIAvailable)
        {
            viewModel.UpdateEvent(ev);
            adapter.DataSource = viewModel.DataSource;
        }

        public override EventType EventType => EventType.Report;

        public override int EventId => this.eventId;

        /// <summary>
        /// Initialize creates the adapter, so the map can only be handed to it afterwards.
        /// </summary>
        public ReportDetailsView(BaseActivity context, IEvent ev) : base(context)
        {
            viewModel = new ReportDetailsViewModel(ev as ReportEvent);
            this.Register(viewModel);
            eventId = ev.Id;
            Initialize();

            adapter.Map = GetMap();
        }

        private void Initialize()
        {
            var inflater = LayoutInflater.From(Context);
            inflater.Inflate(Resource.Layout.view_event_details_location_view, this);
            InitializeViews();   
            mListView.Adapter = (adapter = new EventDetailsAdapter(Context));
            adapter.DataSource = viewModel.DataSource;
            // The adapter calls back into this view to open media when a row's media is tapped.
            adapter.MediaPresenter = this;
        }

        private void InitializeViews()
        {
            mListView = FindViewById<ListView>(Resource.Id.events_list);
            mListView.SetFooterDividersEnabled(false); //Removing ListView footer divider
        }

        /// <summary>
        /// Opens the media screen at the tapped item index for the given event, always as a report.
        /// </summary>
        void IMediaPresenter.PresentMedia(int eventId, int itemIndex)
        {
            MediaLauncher.ActivityMediaLauncher(this.Context, itemIndex, null, eventId, EventType.Report);
        }

        public void PresentMedia(List<string> mediaId, int itemIndex)
        {
        }

        public void PresentMedia(List<string> mediaIdList, List<string> mediaThumbnailId, List<string> mediaTypeList, List<string> mediaName, int itemIndex)
        {
        }

        public void PresentAlertAttachment(List<string> mediaId, List<string> mediaThumbnailId, List<string> mediaType, List<string> mediaName, int itemIndex, string remoteId, int orgId)
        {
        }
    }
}
