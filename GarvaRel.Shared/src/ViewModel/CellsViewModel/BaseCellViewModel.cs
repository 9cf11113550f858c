/*
 * Base for event list cells: keeps the event given at construction and exposes its originator text
 * as FromName, which subclasses may override.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class BaseCellViewModel : ViewModel
    {
        private IEvent iEvent;

        public BaseCellViewModel(IEvent iEvent)
        {
            this.iEvent = iEvent;
        }

        public virtual string FromName
        {
            get
            {
                return iEvent.OriginatorText;
            }
        }
    }
}
