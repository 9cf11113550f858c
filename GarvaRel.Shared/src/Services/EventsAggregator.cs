using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Services
{
    /// <summary>
    /// Makes the list the home screen shows from the stored events, newest first. The messages of one
    /// accountability event sent to the user ("usr") stand as one row: the newest of them, holding them all as
    /// its reminders (the related messages).
    /// </summary>
    public class EventsAggregator
    {
        public List<OrganizationRelatedEvent> Aggregate(List<OrganizationRelatedEvent> events)
        {
            var aggregated = events.Where(e => !IsUserPa(e)).ToList();
            foreach (var group in events.Where(IsUserPa).Cast<PersonnelAccountabilityEvent>().GroupBy(e => e.PersonnelAccountabilityInfo.RemoteId))
            {
                var newest = group.OrderBy(e => e.Start).ThenBy(e => e.Id).Last();
                newest.Reminders = group.Select(e => e.PersonnelAccountabilityInfo).ToList();
                aggregated.Add(newest);
            }
            aggregated.Sort();
            return aggregated;
        }

        static bool IsUserPa(OrganizationRelatedEvent e)
            => e is PersonnelAccountabilityEvent pa && pa.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "usr";
    }
}
