using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    /// <summary>
    /// What the details screen of a sent report shows about it.
    /// </summary>
    public class EventDetailReportViewModel
    {
        private readonly ReportEvent reportEvent;

        public EventDetailReportViewModel(ReportEvent reportEvent)
        {
            this.reportEvent = reportEvent;
        }

        public string SystemNameText => reportEvent.OriginatorText;

        public string ReportTitle => reportEvent.Report?.Title;

        public bool ReportHasMessage => !string.IsNullOrEmpty(reportEvent.Report?.Message);
    }
}
