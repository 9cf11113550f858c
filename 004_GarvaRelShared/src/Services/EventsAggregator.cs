using System.Collections.Generic;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Services
{
    /// <summary>
    /// Makes the list the home screen shows from the stored events: all of them, newest first.
    /// </summary>
    public class EventsAggregator
    {
        public List<OrganizationRelatedEvent> Aggregate(List<OrganizationRelatedEvent> events)
        {
            var aggregated = new List<OrganizationRelatedEvent>(events);
            aggregated.Sort();
            return aggregated;
        }
    }
}
