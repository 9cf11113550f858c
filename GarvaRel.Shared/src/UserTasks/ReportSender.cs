/*
 * Entry point for sending reports, emergencies and media: each event is wrapped in a
 * SendReportWithLocation task and run on a UserTaskRunner built over the same organization
 * connection. A regular report is awaited to completion, and then all of its media are sent. An
 * emergency is first added to the event store, and its send task is started but not awaited; it is
 * exposed through SendTask, so the caller gets the event at once. Media or description text added
 * later is attached to the event's report and sent through a new MediaSender.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using static GarvaRel.Shared.Utils.OrganizationConnection;
using static Res.strings;
using GarvaRel.Shared.Location;

namespace GarvaRel.Shared.UserTasks
{
    public class ReportSender
    {
        private readonly UserTaskRunner runner;
        private readonly OrganizationConnection orgConnection;
        private readonly Organization organization;

        public ReportSender (OrganizationConnection orgConnection)
        {
            runner = new UserTaskRunner(orgConnection);
            this.orgConnection = orgConnection;
            organization = orgConnection.PrimaryOrganization;
        }

        public async Task<ReportEvent> SendReportAsync(Report report, ILocationRequest locationRequest=null)
        {
            var reportEvent = new ReportEvent(Settings.Instance.PrimaryOrganizationId, report);
            return await SendReportEventAsync(reportEvent, locationRequest);
        }

        public async Task<ReportEvent> SendReportEventAsync(ReportEvent reportEvent, ILocationRequest locationRequest=null)
        {
            // SendReportWithLocation throws on a null request, so a StaticLocationRequest built
            // from null is used instead.
            if (locationRequest == null)
            {
                locationRequest = new StaticLocationRequest(null);
            }
            SendReportWithLocation task = new SendReportWithLocation(orgConnection, reportEvent, locationRequest);
            await runner.ExecuteAsync(task);

            // The runner call is awaited first, so media are sent only after the report task has
            // finished.
            await SendAllMedia(reportEvent);
            return reportEvent;
        }

        public async Task<EmergencyEvent> SendEmergencyAsync(ILocationRequest locationRequest, bool isEmergencyFromBLEButton)
        {
            Report report = new Report(
                orgConnection.EventCategories.Panic,
                "",
                (LocationPod)null);
            report.Title = emergency;
            var emergencyEvent = new EmergencyEvent(Settings.Instance.PrimaryOrganizationId, report, isEmergencyFromBLEButton);

            await Instance.Events.AddEvent(emergencyEvent);

            SendReportWithLocation task = new SendReportWithLocation(orgConnection, emergencyEvent, locationRequest);
            // Not awaited: the caller receives the event immediately and can await SendTask to
            // learn when sending ends.
            emergencyEvent.SendTask = runner.ExecuteAsync(task);
            
            return emergencyEvent;
        }

        public async Task SendMediaInfoAsync<TEvent>(TEvent reportEvent, ReportMediaInfo media) where TEvent : EventWithReport, new()
        {
            // The lock on the event keeps concurrent callers from both adding the media, and the
            // Contains check means a repeated call with an equal item adds it once.
            lock (reportEvent)
            {
                if (!reportEvent.Report.Media.Contains(media))
                {
                    reportEvent.Report.Media.Add(media);
                }
            }

            var sender = new MediaSender(orgConnection);
            await sender.SendMediaInfoAsync<TEvent>(reportEvent, media);
        }

        public async Task SendDescriptionAsync(EmergencyEvent emergencyEvent, string text)
        {
            ReportMediaInfo media = ReportMediaInfo.CreateTextInfo(text);
            await SendMediaInfoAsync(emergencyEvent, media);
        }

        private async Task SendAllMedia(ReportEvent reportEvent)
        {
            MediaSender sender = new MediaSender(orgConnection);
            await sender.SendAllMediaAsync(reportEvent);
        }
        
    }
}
