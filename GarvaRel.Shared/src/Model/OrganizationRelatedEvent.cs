using System;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// An event shown in the home list, owned by one organization. Events sort newest first.
    /// </summary>
    public abstract class OrganizationRelatedEvent : EntityWithAssociations, IEvent, IComparable<OrganizationRelatedEvent>
    {
        [Indexed]
        public int OrganizationId { get; set; }

        /// <summary>
        /// UTC time the event started.
        /// </summary>
        public DateTime Start { get; set; }

        [Ignore]
        public abstract EventType Type { get; }

        /// <summary>
        /// By default the name of the organization the event belongs to.
        /// </summary>
        [Ignore]
        public virtual string OriginatorText =>
            OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.TryGetValue(OrganizationId, out var organization)
                ? organization.Name
                : string.Empty;

        [Ignore]
        public virtual DateTime LastUpdateTime => Start;

        protected OrganizationRelatedEvent()
        {
        }

        protected OrganizationRelatedEvent(int organizationId)
        {
            OrganizationId = organizationId;
            Start = DateTime.UtcNow;
        }

        public virtual int CompareTo(OrganizationRelatedEvent other)
        {
            if (other == null)
            {
                return -1;
            }
            return other.LastUpdateTime.CompareTo(LastUpdateTime);
        }
    }
}
