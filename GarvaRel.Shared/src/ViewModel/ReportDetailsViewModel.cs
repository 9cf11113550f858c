/*
 * Holds the report event for a details view; UpdateEvent replaces it, and any event that is not a
 * ReportEvent sets it to null.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel
{
    public class ReportDetailsViewModel : BaseEventDetailViewModel<ReportEvent>
    {
        public ReportDetailsViewModel(ReportEvent ev = null) : base(ev)
        {
            this.ev = ev;
        }

        public void UpdateEvent(IEvent ev)
        {
            this.ev = ev as ReportEvent;
        }
    }
}
