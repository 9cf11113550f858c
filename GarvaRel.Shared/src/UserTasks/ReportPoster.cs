using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.UserTasks
{
    /// <summary>
    /// Sends a report to the primary organization's server. The first post creates the event
    /// there; a later post of the same report (after a better location was found) sends the new
    /// location to that event.
    /// </summary>
    public class ReportPoster
    {
        private readonly OrganizationConnection organizationConnection;

        public ReportPoster(OrganizationConnection organizationConnection)
        {
            this.organizationConnection = organizationConnection;
        }

        public async Task PostAsync(Report report, CancellationToken token)
        {
            var organization = organizationConnection.PrimaryOrganization;
            var server = new AuthorizedPssServer(organization.RemotePssUrl, organization.User, organization.Id);
            var eventService = new EventService(server, organization.IsUpdateLocationAllowed);
            if (string.IsNullOrEmpty(report.RemoteId))
            {
                await eventService.PostEventAsync(report, token);
            }
            else if (report.Location != null)
            {
                await eventService.UpdateEventLocation(report, token);
            }
        }
    }
}
