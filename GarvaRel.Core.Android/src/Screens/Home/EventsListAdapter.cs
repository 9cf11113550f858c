/*
 * Feeds a RecyclerView with events pulled from a supplier delegate and opens a details screen when
 * a row is tapped. The list stays empty until NotifyDataSetChange fetches a fresh snapshot. Each
 * event's type becomes its view type, which picks the cell view. The holder remembers the bound
 * event so its click handler can choose which activity to start.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Shared.Model;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.XNative.Views.CellViews;

namespace GarvaRel.Core.Android.Source.Screens.Home
{
    public class EventsListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Snapshot that every adapter callback reads. It is null until the first
        /// NotifyDataSetChange, so ItemCount reports 0 until then.
        /// </summary>
        private List<IEvent> eventList;
        private Func<List<IEvent>> getEventList;
        private Context context;

        public EventsListAdapter(Context context, Func<List<IEvent>> getEventList)
        {
            this.context = context;
            this.getEventList = getEventList;
        }

        public override int ItemCount => eventList?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders come from OnCreateViewHolder, so the cast to HomeViewHolder holds. The click
            // handler reads the stored event later, so rebinding a reused holder changes what its
            // tap opens.
            var listItemView = (holder as HomeViewHolder).convertView as HomeListCellView;
            (holder as HomeViewHolder).orgEvent = (OrganizationRelatedEvent)eventList[position];
            listItemView.Populate(eventList[position], position, ItemCount);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The view type is the EventType value returned by GetItemViewType, so each event type
            // gets its own cell. A null from the factory falls back to an alert cell.
            var type = (EventType)viewType;
            var view = CellViewFactory.Create(context, type);
            if (view == null)
                view = new AlertCellView(context);
            return new HomeViewHolder(context, view);
        }

        public override int GetItemViewType(int position)
        {
            return (int)eventList[position].Type;
        }

        public void NotifyDataSetChange()
        {
            // Replaces the snapshot before notifying, so observers such as AdapterDataObserver
            // already see the new count when OnChanged runs.
            eventList = getEventList();
            base.NotifyDataSetChanged();
        }
    }

    public class HomeViewHolder : RecyclerView.ViewHolder
    {
        public OrganizationRelatedEvent orgEvent;
        public View convertView;

        public HomeViewHolder(Context context, View view) : base(view)
        {
            convertView = view;
            convertView.Click += (sender, e) =>
            {
                Intent eventDetailActivity = null;
                // Reads orgEvent at tap time, not at construction. Types outside both groups leave
                // the intent null, and nothing starts.
                switch (orgEvent.Type)
                {
                    case EventType.Alert:
                    case EventType.PersonnelAccountabilityEvent:
                    case EventType.Emergency:
                    case EventType.Checkin:
                    case EventType.Tracking:
                    case EventType.Checkout:
                    case EventType.Report:
                    case EventType.Publish:
                        eventDetailActivity = new Intent(context, typeof(EventDetailsActivity));                        
                        eventDetailActivity.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", orgEvent.Id);
                        eventDetailActivity.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", (int)orgEvent.Type);
                        break;
                    case EventType.ConnectedToOrganization:
                        eventDetailActivity = new Intent(context, typeof(OrganizationDetailsActivity));
                        eventDetailActivity.PutExtra(OrganizationDetailsActivity.ExtraOrgId, orgEvent.OrganizationId);                        
                        break;
                }
                if (eventDetailActivity != null)
                    context.StartActivity(eventDetailActivity);
            };
        }
    }
}
