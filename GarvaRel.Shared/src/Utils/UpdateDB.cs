/*
 * Static maintenance routines for an organization's local database and the in-memory event list
 * held by OrganizationConnection.Instance. They move the regional server URL and end live alerts.
 * They also purge ended alerts and personnel accountability events older than the purge interval,
 * with their attachment files, rows and in-memory events. Each call resolves the data access
 * object from the DI container, and a static lock serializes only attachment purging. Four
 * routines log and swallow exceptions, while DeletePurgeEndedSchedules and
 * GetDefaultAlertPurgeTime let them propagate.
 */
using System;
using GarvaRel.Shared.Utils;
using System.Threading.Tasks;
using DSoft.Messaging;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Interface;
using System.IO;
using System.Linq;

namespace GarvaRel.Shared.Utils
{
    public static class UpdateDB
    {
        /// <summary>
        /// Shared by all callers of PurgeAttachmentsFromAlert; other database writes in this class
        /// run outside it.
        /// </summary>
        static AsyncLock locker = new AsyncLock();

        /// <summary>
        /// A null organization does nothing. The database row is updated before the in-memory
        /// configuration for the organization id, so if the update throws, the configuration keeps
        /// the old URL and the error is only logged.
        /// </summary>
        public static async Task UpdateRegionalPssInDb(Organization organization, string newRegionalPss)
        {
            try
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                if (organization != null)
                {
                    Logger.Info("Update Regional PSS url in DB");
                    organization.RemotePssUrl = newRegionalPss;
                    await dao.Update(organization);
                    OrganizationConnection.Configurations[organization.Id].RemotePssUrl = newRegionalPss;
                }
            }
            catch (Exception e)
            {
                Logger.Error("Failed to update regional pss in db: " + e.Message);
            }
        }

        /// <summary>
        /// Alerts and personnel accountability events are purged in two passes with the same
        /// interval; an exception at any item ends the remaining work and is only logged.
        /// </summary>
        public static async Task DeletePurgeEndedAlerts(int orgId)
        {
            try
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                var activeOrganization = await dao.Find<Organization>(orgId);
                if (activeOrganization != null)
                {
                    // The interval is truncated to whole minutes: 90.5 minutes becomes 90.
                    var alertPurgeInterval = (int)activeOrganization.GetAlertPurgeInterval.TotalMinutes; 

                    Logger.Info(" process started to delete ended alerts from DB");
                    var alerts = await dao.FindAll<Alert>(a => a.OrganizationId == activeOrganization.Id);
                    foreach (var alert in alerts)
                    {
                        if (alert.HasEnded)
                        {
                            //following additional calculation is required to mitigate time check for completed alert
                            var durationInMin = DateTimeExtensions.GetCurrentDiffInMinutes(alert.End);
                            // With an interval of 60, a difference of 75 minutes purges the alert
                            // and 30 keeps it. Attachments go before the row, since purging reads
                            // the alert's attachment list and the attachment rows keyed by its
                            // remote id.
                            if (durationInMin >= alertPurgeInterval)
                            {
                                Logger.Info("deleted ended alert from DB");
                                await PurgeAttachmentsFromAlert(alert);
                                await dao.Delete(alert);
                                var ev = OrganizationConnection.Instance.Events.All.Find(e => e.Type == EventType.Alert && e.Id == alert.Id);
                                if (ev != null)
                                {
                                    Logger.Info("removed alert from events");
                                    await OrganizationConnection.Instance.Events.RemoveEvent(ev);
                                }
                            }
                            // Runs for every ended alert, including those still inside the purge
                            // interval.
                            DiContainer.Default.Resolve<IDeviceUtils>().RemoveAlertIdEntryFromUserDefaults(alert.RemoteId);
                        }
                    }

                    Logger.Info(" process started to delete ended PA alerts from DB");
                    var PAAlerts = await dao.FindAll<PersonnelAccountabilityEvent>(a => a.OrganizationId == activeOrganization.Id);
                    foreach (var PAalert in PAAlerts)
                    {
                        //following additional calculation is required to mitigate time check for completed alert
                        if (PAalert.HasEnded)
                        {
                            if (DateTimeExtensions.GetCurrentDiffInMinutes(PAalert.End) >= alertPurgeInterval)
                            {
                                Logger.Info("deleted ended PA alert from DB");
                                await PurgeAttachmentsFromAlert(PAalert);
                                await dao.Delete(PAalert);
                                var ev = OrganizationConnection.Instance.Events.All.Find(e => e.Type == EventType.PersonnelAccountabilityEvent && e.Id == PAalert.Id);
                                if (ev != null)
                                {
                                    Logger.Info("removed PA alert from events");
                                    await OrganizationConnection.Instance.Events.RemoveEvent(ev);
                                }
                                // The target check ignores case and surrounding whitespace; for
                                // matching events only the single status row found by organization
                                // code and remote id is deleted.
                                if (PAalert.PersonnelAccountabilityInfo.Target.ToLower().Trim().Equals("opr"))
                                {
                                    var userStatuses = await dao.Find<EventUserStatuses>(a => a.OrgCode == activeOrganization.Code && a.EventID == PAalert.PersonnelAccountabilityInfo.RemoteId);
                                    if (userStatuses != null)
                                    {
                                        await dao.Delete(userStatuses);
                                        Logger.Info("deleted ended AO event status details:" + PAalert.PersonnelAccountabilityInfo.RemoteId);
                                    }
                                }
                            }
                        }
                    } 
                }
            }
            catch (Exception e)
            {
                Logger.Error("Failed to delete alert from db: " + e.Message);
            }
        }

        public static async Task DeletePurgeEndedSchedules(int orgId)
        {
            // Only the primary organization's schedules are purged; any other id returns at once.
            // Exceptions here reach the caller.
            if (orgId != Settings.Instance.PrimaryOrganizationId)
                return;
            var dao = DiContainer.Default.Resolve<IDao>();
            var activeOrganization = await dao.Find<Organization>(Settings.Instance.PrimaryOrganizationId);
            if (activeOrganization != null)
            {
                Logger.Info("*****LocationTracking: process started to delete ended schedules from DB");
                await LocationTrackingViewModel.Instance.DeletePurgeEndedSchedules(activeOrganization); 
            }
        }

        public static async Task<double> GetDefaultAlertPurgeTime(int orgId)
        {
            // Falls back to the default long interval when the organization isn't found; a found
            // organization's interval is truncated to whole minutes, e.g. 90.5 becomes 90.0, while
            // the default isn't truncated.
            double alertPurgeInterval = Organization.DefaultLongInterval.TotalMinutes;
            var dao = DiContainer.Default.Resolve<IDao>();
           var activeOrganization = await dao.Find<Organization>(orgId);
            if (activeOrganization != null)
            {
                alertPurgeInterval = (int)activeOrganization.GetAlertPurgeInterval.TotalMinutes;                 
            }
            return alertPurgeInterval;
        }

        /// <summary>
        /// Each alert or event whose End is not yet in the past gets End set to the current time
        /// and is saved. Its in-memory copy, if present, is updated to match.
        /// </summary>
        public static async Task EndLiveAlerts(int orgId)
        {
            try
            {
                var dao = DiContainer.Default.Resolve<IDao>();
                var activeOrganization = await dao.Find<Organization>(orgId);
                if (activeOrganization != null)
                {
                    Logger.Info("Ending live alerts in DB....");
                    var alerts = await dao.FindAll<Alert>(a => a.OrganizationId == activeOrganization.Id && a.End >= DateTime.UtcNow);
                    foreach (var alert in alerts)
                    {
                        // The current time is read again per alert, so each End gets the time of
                        // its own update.
                        alert.End = DateTime.UtcNow;
                        await dao.Update(alert);
                        var ev = OrganizationConnection.Instance.Events.All.Find(e => e.Type == EventType.Alert && e.Id == alert.Id);
                        if (ev != null)
                        {
                            (ev as Alert).End = alert.End;
                        }
                    }

                    Logger.Info("Ending live PA Events in DB....");
                    var PAAlerts = await dao.FindAll<PersonnelAccountabilityEvent>(a => a.OrganizationId == activeOrganization.Id && a.End >= DateTime.UtcNow);
                    foreach (var alert in PAAlerts)
                    {
                        alert.End = DateTime.UtcNow;
                        // Personnel accountability events are also flagged EventFromOldPSS, and
                        // the flag is copied to the in-memory event as well.
                        alert.EventFromOldPSS = true;
                        await dao.Update(alert);
                        var ev = OrganizationConnection.Instance.Events.All.Find(e => e.Type == EventType.PersonnelAccountabilityEvent && e.Id == alert.Id);
                        if (ev != null)
                        {
                            (ev as PersonnelAccountabilityEvent).End = alert.End;
                            (ev as PersonnelAccountabilityEvent).EventFromOldPSS = alert.EventFromOldPSS;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("Failed to mark alert as ended in db: " + e.Message);
            }
        }

        /// <summary>
        /// Only events that cast to Alert with a non-null attachment list are processed; anything
        /// else returns without change.
        /// </summary>
        public static async Task PurgeAttachmentsFromAlert(IEvent ev)
        {
            try
            {
                using (await locker.Lock()) //Suspected multiple write issue, avoiding sqlite multiple write issue
                {
                    var dao = DiContainer.Default.Resolve<IDao>();
                    var alert = ev as Alert;
                    if (alert == null || alert.AlertAttachments == null)
                        return;
                    foreach (var alertAttachment in alert.AlertAttachments)
                    {
                        Logger.Info(string.Format("Purging attachment from Alert, Media Id:{0} and Thumbnail Id:{1} of Alert Remote Id:{2}", alertAttachment.MainMediaId, alertAttachment.ThumbnailId, alert.RemoteId));
                        // A main media file is deleted only when no attachment row of another
                        // alert shares its media id; thumbnails get the same check below, so
                        // shared files survive.
                        if ((await dao.FindAll<AlertAttachmentFile>(o => o.AlertRemoteId != alert.RemoteId && o.MainMediaId == alertAttachment.MainMediaId)).Count() == 0)
                        {
                            File.Delete(alertAttachment.MainMediaFullFileName);
                        }

                        if ((await dao.FindAll<AlertAttachmentFile>(o => o.AlertRemoteId != alert.RemoteId && o.ThumbnailId == alertAttachment.ThumbnailId)).Count() == 0)
                        {
                            File.Delete(alertAttachment.ThumbnailMediaFullFileName);
                        }
                    }
                    // After the files, every attachment row for this alert in its organization is
                    // removed.
                    await dao.DeleteAll<AlertAttachmentFile>(o => o.AlertRemoteId == alert.RemoteId && o.OrganizationId == alert.OrganizationId);
                }
            }
            catch (Exception e)
            {
                Logger.Error("Failed to purged attachment from alert: " + e.Message);
            }
        }
    }
}
