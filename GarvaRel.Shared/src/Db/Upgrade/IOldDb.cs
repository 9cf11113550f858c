/*
 * Read-only view of data held in the older storage, which does not keep rows as Entity. It offers
 * lists of organizations, emails, events and categories, plus single values, alongside
 * ShouldUpgrade, LoadDb and UpgradeFinished as control calls. The interface itself fixes no order
 * among those three calls.
 */
using System.Collections.Generic;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Db.Upgrade
{
    /// <summary>
    /// Old database that don't store entities as <see cref="Entity"/> in sqlite db.
    /// </summary>
    public interface IOldDb
    {
        List<Organization> Organizations { get; }
        List<VerifiedEmail> VerifiedEmails { get; }
        Organization ActiveOrganization { get; }
        System.DateTime ConnectedTime { get; }
        List<PublishEvent> PublishEvents { get; }
        List<TrackingEvent> TrackingEvents { get; }
        List<EventCategory> Categories { get; }
        List<EmergencyEvent> EmergencyEvents { get; }
        string Udid { get; }
        string PssPublicKey { get; }
        string PssUrl { get; }
        void UpgradeFinished();
        bool ShouldUpgrade();
        void LoadDb();
    }
}
