/*
 * Represents an event for a report the user sent. EventTitle is the report's message, and
 * OriginatorText puts the organization's configured name into a localized template.
 */
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Model
{
    public class ReportEvent : EventWithReport
    {
        public override string OriginatorText
        {
            get
            {
                var orgName = OrganizationConnection.Configurations[OrganizationId].Name;
                return string.Format( Res.strings.you_sent_a_report, orgName );
            }
        }

        /// <summary>
        /// Requires Report to be set; otherwise reading this property fails.
        /// </summary>
        public string EventTitle => Report.Message;

        public override EventType Type { get { return EventType.Report; } }

        public ReportEvent( int organizationId, Report report ) : base( organizationId, report )
        {
        }

        public ReportEvent()
        {
        }
    }
}
