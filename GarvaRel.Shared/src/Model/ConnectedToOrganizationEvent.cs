/*
 * Represents the event of being connected to an organization. It fixes its event type, takes its
 * originator text from the localized strings, and stores the organization's name next to the ID it
 * passes to the base constructor.
 */
using Res;

namespace GarvaRel.Shared.Model
{
    public class ConnectedToOrganizationEvent : OrganizationRelatedEvent
    {
        public override EventType Type => EventType.ConnectedToOrganization;

        public override string OriginatorText => strings.you_are_connected_to;
        public string OrganizationName { get; set; }

        public ConnectedToOrganizationEvent(int organizationId, string organizationName) : base(organizationId)
        {
            OrganizationName = organizationName;
        }

        public ConnectedToOrganizationEvent()
        {
        }
    }
}
