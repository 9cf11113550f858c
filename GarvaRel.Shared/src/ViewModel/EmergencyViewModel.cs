/*
 * Holds the emergency being shown and a data source built from it. Media and text the user adds
 * are forwarded to a ReportSender for the primary organization's connection. Failures of either
 * send are passed to ErrorHandler; as async void methods they return nothing the caller could
 * await.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Event.EventDataSource;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// The details of a sent emergency; during its first hour the user can add media and text
    /// to it, which are sent to the organization at once.
    /// </summary>
    public class EmergencyViewModel : ViewModel
    {
        private readonly OrganizationConnection connection;

        public EmergencyViewModel(OrganizationConnection connection, EmergencyEvent emergencyEvent)
        {
            this.connection = connection;
            UpdateEvent(emergencyEvent);
        }

        public EmergencyEvent EmergencyEvent { get; private set; }

        public EventBaseDataSource DataSource { get; private set; }

        public int MaxMessageLength => ComposeReportViewModel.MaxReportLength;

        public Organization Organization => connection.PrimaryOrganization;

        public bool CanUpdate => EmergencyEvent != null && EmergencyEvent.CanUpdate;

        /// <summary>
        /// Any event that is not an EmergencyEvent is ignored, keeping the previous one and its
        /// data source; every accepted update rebuilds the data source.
        /// </summary>
        public void UpdateEvent(IEvent ev)
        {
            var emergency = ev as EmergencyEvent;
            if (emergency == null)
            {
                return;
            }
            EmergencyEvent = emergency;
            DataSource = new EmergencyDataSource(emergency);
        }

        public async void AddMediaClicked(ReportMediaInfo media)
        {
            try
            {
                await new ReportSender(connection).SendMediaInfoAsync(EmergencyEvent, media);
            }
            catch (System.Exception e)
            {
                await ErrorHandler.HandleAsync(e);
            }
        }

        public async void AddDescriptionClicked(string text)
        {
            try
            {
                // The text goes through SafeTrim with MaxMessageLength, the same limit composed
                // reports use, before it is sent.
                await new ReportSender(connection).SendDescriptionAsync(EmergencyEvent, text.SafeTrim(MaxMessageLength));
            }
            catch (System.Exception e)
            {
                await ErrorHandler.HandleAsync(e);
            }
        }
    }
}
