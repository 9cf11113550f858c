/*
 * Generic base for event detail view models. It holds the event in a protected field that
 * subclasses replace on update, and it builds a new EventBaseDataSource from that event and
 * IsProductAPIAvailable on each read of DataSource.
 */
using GarvaRel.Shared.Model.Event;
using GarvaRel.Shared.Model.Event.EventDataSource;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel
{
    public abstract class BaseEventDetailViewModel<TIOrganizationRelatedEvent>: ViewModel where TIOrganizationRelatedEvent: IEvent
    {
        protected TIOrganizationRelatedEvent ev;
        
        protected BaseEventDetailViewModel(TIOrganizationRelatedEvent ev)
        {
            this.ev = ev;
        }

        public EventBaseDataSource DataSource =>
            EventDetailsDataSourceFactory.DataSourceFactory(ev, IsProductAPIAvailable);
        public bool IsProductAPIAvailable { get; set; }
    }
}
