/*
 * Decides whether shortcuts for publishing alerts and for sending an emergency can be offered, and
 * finds a live event to open from a shortcut, all by reading the shared OrganizationConnection
 * instance. Both flags are false when no connection instance exists, and publishing also needs the
 * primary organization's user to be an operator.
 */
using GarvaRel.Shared.Model;
using System;

namespace GarvaRel.Shared.Utils
{
    public static class AppShortcutHelper
    {
        public static bool CanCreatShortcutForAlertPublishing
        {
            get
            {
                // The null check comes first so the short-circuit && never reads
                // PrimaryOrganization when there is no connection.
                return OrganizationConnection.Instance != null && OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator && OrganizationConnection.Instance.PrimaryOrganization.IsPublishingEnabled;
            }
        }

        public static bool CanCreatShortcutForSendEmergency
        {
            get
            {
                return OrganizationConnection.Instance != null && OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled;
            }
        }
        /// <summary>
        /// Get latest publish or PA alert available in org connection
        /// </summary>
        public static IEvent GetLatestLiveAlertForAppShortcut()
        {
            IEvent liveEvent = null;
            if (OrganizationConnection.Instance != null && OrganizationConnection.Instance.Events.All.Count > 0)
            {
                // Scans events in the order Events.All yields them and stops at the first alert or
                // personnel accountability event that has not ended. Other event types are
                // skipped, and if every candidate has ended the result is null.
                foreach (OrganizationRelatedEvent alert in OrganizationConnection.Instance.Events.All)
                {
                    if (alert.Type == EventType.Alert)
                    {
                        Alert highAlert = (Alert)alert;
                        if (!highAlert.HasEnded)
                        {
                            liveEvent = highAlert;
                        }
                    }
                    else if (alert.Type == EventType.PersonnelAccountabilityEvent)
                    {
                        PersonnelAccountabilityEvent PAEvent = (PersonnelAccountabilityEvent)alert;
                        if (!PAEvent.HasEnded)
                        {
                            liveEvent = PAEvent;
                        }
                    }
                    if (liveEvent != null)
                    {
                        Logger.Info($"Latest Live alert message ID for app shortcut:" + liveEvent.Id);
                        break;
                    }
                }
                return liveEvent;
            }
            else
            {
                Logger.Info($"No live alerts.");
                return null;
            }
        }
    }
}
