/*
 * Keeps an in-memory list of organization events in step with the database reached through IDao;
 * the events are alerts, personnel accountability events, check-ins and check-outs, reports,
 * emergencies, publishes, tracking and connection events. Each write copies rawEvents under
 * updateEventListLock, persists the change, then publishes the copy through UpdateEventLists,
 * which also rebuilds aggregatedEvents with EventsAggregator. Readers use the published lists
 * without taking the lock. After the lock is released, handlers run: onUpdateHandler on every
 * change, and OnNewEvent only for events whose Id was 0. InitAlertPoller must run before
 * InitAsync, because InitAsync starts the poller it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Pollers;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Services
{
    /// <summary>
    /// The main Events handler class
    /// Collects and saves events
    /// Manages in memory collection and syncs with persistent collection in the DB
    /// </summary>
    public class Events : IDisposable
    {
        /// <summary>
        /// Used only by the double-checked creation in Instance.
        /// </summary>
        private static readonly object instanceLock = new object();
        /// <summary>
        /// Unaggregated events of every configured organization. Writers never edit this list
        /// object; they build a copy and swap it in, so a reader enumerating the old list sees a
        /// stable snapshot. Being static, it is shared by every Events object.
        /// </summary>
        private static volatile List<OrganizationRelatedEvent> rawEvents;
        /// <summary>
        /// Holds EventsAggregator's output for the current rawEvents and is rebuilt each time
        /// rawEvents is assigned. All, the tracking and check-in queries, and FindParentAlert read
        /// this list rather than the raw one.
        /// </summary>
        private volatile List<OrganizationRelatedEvent> aggregatedEvents;
        /// <summary>
        /// Serializes each copy, persist and publish sequence so two writers cannot both start from
        /// the same snapshot. It is awaited, so DAO calls can be awaited while it is held.
        /// </summary>
        private readonly AsyncLock updateEventListLock = new AsyncLock();

        // State:
        private readonly TimeSpan EventDaysLifeTime = TimeSpan.FromDays(14);
        private readonly EventsAggregator eventsAggregator = new EventsAggregator();

        // Pollers:
        private AlertsPoller alertsPoller;

        // Instance and Dependencies:
        private static Events instance;
        /// <summary>
        /// Resolved from DiContainer in the constructor.
        /// </summary>
        private readonly IDao dao;

        /// <summary>
        /// Used only by InitAlertPoller, which hooks its update handler to re-time the poller.
        /// </summary>
        private readonly OrganizationConnection connection;

        /// <summary>
        /// This is a singleton class. Please use this method to instantiate and to ensure there is only one instance alive
        /// </summary>
        public static Events Instance(OrganizationConnection connection)
        {
            // The connection argument matters only on the first call. Later calls return the
            // existing instance and ignore it.
            if (instance == null)
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new Events(connection);
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// Non-PA alerts, and PA events targeted at "opr", report their own flag. Any other PA
        /// event counts as read only when every "usr" PA event sharing its
        /// PersonnelAccountabilityInfo.RemoteId is read. For example, three "usr" events with
        /// RemoteId "x", one of them unread, give false. When no event matches, Any is false and
        /// the result is true.
        /// </summary>
        public bool IsRead(Alert alert)
        {
            var personnelAccountabilityEvent = alert as PersonnelAccountabilityEvent;
            if (personnelAccountabilityEvent == null)
            {
                return alert.IsRead;
            }

            // The comparison ignores case and surrounding whitespace, so " OPR " also matches.
            if (personnelAccountabilityEvent.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "opr")
            {
                return alert.IsRead;
            }

            return !FindPersonnelAccountabilityEvents(personnelAccountabilityEvent).Any(e => !e.IsRead);
        }

        private IEnumerable<PersonnelAccountabilityEvent> FindPersonnelAccountabilityEvents(PersonnelAccountabilityEvent paEvent)
        {
            // The query is deferred, so it runs against whichever rawEvents list is published when
            // IsRead enumerates it.
            var paEvents = rawEvents.OfType<PersonnelAccountabilityEvent>().Where(e => e.PersonnelAccountabilityInfo.RemoteId == paEvent.PersonnelAccountabilityInfo.RemoteId && e.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "usr");
            return paEvents;
        }

        /// <summary>

        /// Get all events - alerts, checkin/checkout & responses

        /// </summary>
        public List<OrganizationRelatedEvent> All => new List<OrganizationRelatedEvent>(aggregatedEvents);

        /// <summary>
        /// Counts each raw flag directly and does not use IsRead(Alert). Every unread "usr" PA
        /// event therefore counts separately, since PA events are Alerts.
        /// </summary>
        public int UnreadAlertsCount => rawEvents.OfType<Alert>().Count(a => !a.IsRead);

        /// <summary>
        /// Selects tracking sessions that have started and are still in progress.
        /// </summary>
        private Func<TrackingEvent, bool> TrackingEventsFilter()
        {
            return a => a.TrackingEventType == TrackingEventType.TrackingStarted && a.Status == UserEventStatus.InProgress;
        }

        /// <summary>
        /// For an "opr" target, only this event is marked and written. Otherwise every "usr" PA
        /// event in rawEvents with the same PA RemoteId is marked, and all of them are written,
        /// even those already read. Handlers run only when some flag actually changed.
        /// </summary>
        public async Task MarkAlertAsReadAsync(PersonnelAccountabilityEvent ev)
        {
            // handle case where organization expects pa to be read as aggregatd pa's
            string remoteId = ev.PersonnelAccountabilityInfo.RemoteId;

            bool didChange = false;
            using (await updateEventListLock.Lock())
            {
                // only do this if the target is opr. this means it's read.
                if (ev.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "opr")
                {
                    if (ev.IsRead)
                    {
                        // Leaving the using block releases the lock. No handlers run because
                        // nothing changed.
                        return;
                    }
                    ev.IsRead = true;
                    didChange = true;
                    await dao.Update(ev);
                }
                else
                {
                    var paEventsAsList = rawEvents.OfType<PersonnelAccountabilityEvent>().Where(pa=>pa.PersonnelAccountabilityInfo.RemoteId == remoteId && pa.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "usr").ToList();
                    foreach (var paEvent in paEventsAsList)
                    {
                        if (!paEvent.IsRead)
                        {
                            paEvent.IsRead = true;
                            didChange = true;
                        }
                    }

                    // Writes the whole matched set. When no event matched, an empty list is
                    // passed.
                    await dao.InsertOrReplaceAll(paEventsAsList);
                }
            }

            // Handlers run only after the lock is released, so a handler that calls back into a
            // locking method here does not wait on this call.
            if (didChange)
            {
                ActivateHandlers(false);
            }
        }

        /// <summary>
        /// Unlike the PA overload, this one writes and raises handlers even when the alert was
        /// already read.
        /// </summary>
        public async Task MarkAlertAsReadAsync(Alert alert)
        {
            using (await updateEventListLock.Lock())
            {
                alert.IsRead = true;
                await dao.Update(alert);
            }
            ActivateHandlers(false);
        }

        /// <summary>
        /// Update Alert Attachment to corresponding alert after completing download task
        /// </summary>
        /// <param name="organizationId">Organization Id</param>
        /// <param name="remoteId">Alert Remote Id</param>
        public async Task UpdateAlertAttachment(int organizationId, string remoteId)
        {
            // Reloads the stored attachment rows for one alert and attaches them to the alert
            // object in memory. If rawEvents has no alert with this RemoteId and organization, the
            // method returns without publishing anything. SingleOrDefault throws if two alerts
            // match.
            using (await updateEventListLock.Lock())
            {
                var attachments = await dao.FindAll<AlertAttachmentFile>(o => o.AlertRemoteId == remoteId && o.OrganizationId == organizationId);
                if (attachments != null)
                {
                    var tmpRawEvents = new List<OrganizationRelatedEvent>(rawEvents);
                    var alert = rawEvents.OfType<Alert>().SingleOrDefault(a => a.RemoteId == remoteId && a.OrganizationId == organizationId);
                    if (alert == null)
                        return;

                    // Removing and re-adding the same object moves it to the end of the copy
                    // before the list is republished.
                    tmpRawEvents.Remove(alert);
                    alert.AlertAttachments = (List<AlertAttachmentFile>)attachments;
                    tmpRawEvents.Add(alert);
                    UpdateEventLists(tmpRawEvents);
                }
            }
        }

        /// <summary>
        /// Both queries read the aggregated list and use the started, in-progress filter.
        /// </summary>
        public int NumberOfTrackingEvents => aggregatedEvents.OfType<TrackingEvent>().Count(TrackingEventsFilter());
        public TrackingEvent ActiveTrackingEvent => aggregatedEvents.OfType<TrackingEvent>().FirstOrDefault(TrackingEventsFilter());

        /// <summary>
        /// Returns the first aggregated check-in still in progress, or null.
        /// </summary>
        public virtual CheckinEvent ActiveCheckInEvent => aggregatedEvents.OfType<CheckinEvent>().FirstOrDefault(a => a.Status == UserEventStatus.InProgress);

        /// <summary>
        /// Raised only from ActivateHandlers(true), which AddEvent calls when the event's Id was 0.
        /// </summary>
        public event Action OnNewEvent;

        private event Action onUpdateHandler;
        /// <summary>
        /// Adding a handler also invokes it once straight away, so a subscriber refreshes from the
        /// current lists without waiting for the next change.
        /// </summary>
        public event Action OnUpdateHandler
        {
            add
            {
                onUpdateHandler += value;
                value();
            }
            remove => onUpdateHandler -= value;
        }

        /// <summary>
        /// dao comes from the container. Instance wraps this constructor to keep one shared object.
        /// </summary>
        public Events(OrganizationConnection connection)
        {
            dao = DiContainer.Default.Resolve<IDao>();
            this.connection = connection;
        }

        /// <summary>
        /// An unknown orgId creates no poller. Each call replaces alertsPoller and adds one more
        /// lambda to the connection's update handler. The lambda reads the field when it runs, so
        /// it re-times whichever poller is current with organization.GetAlertsInterval.
        /// </summary>
        public async Task InitAlertPoller(int orgId)
        {
            if (!OrganizationConnection.Configurations.TryGetValue(orgId, out var organization))
            {
                return;
            }

            alertsPoller = new AlertsPoller(organization, this);
            connection.OnUpdateHandler += () => alertsPoller.ChangeInterval(organization.Id, organization.GetAlertsInterval);
        }

        /// <summary>
        ///  Should be initiated after creating the Events instance
        /// </summary>
        public async Task InitAsync(int organizationId)
        {
            // Loads events for every configured organization, not only organizationId. They must
            // be published before FailEventsAndMediaInProgress reads them through All. A null
            // alertsPoller, meaning InitAlertPoller was never run, makes the next line throw.
            UpdateEventLists(await LoadEvents());
            // Changes status only on the objects in memory; no DAO write is made here.
            FailEventsAndMediaInProgress();
            await alertsPoller.StartAsync(organizationId);
            // Runs after polling has started. It hands every stored attachment row of the
            // organization to its MediaRepository.
            await LoadAlertAttachmentAsync(organizationId); 

            Logger.Info("Loaded all events");
        }

        /// <summary>
        /// Searches alerts of all organizations by RemoteId and throws if two share one. An "opr"
        /// PA event is returned as is. Any other PA event resolves to the "usr" PA event with the
        /// same PA RemoteId, or to null if there is none.
        /// </summary>
        public Alert FindAlert(string remoteId)
        {
            var alert =  rawEvents.OfType<Alert>().SingleOrDefault(a => a.RemoteId == remoteId);
            if (alert == null)
            {
                return null;
            }

            Logger.Verbose("Find Alert: " + alert.Type + " " + remoteId);

            if (alert.Type == EventType.PersonnelAccountabilityEvent)
            {
                var paEvent = (PersonnelAccountabilityEvent)alert;
                Logger.Verbose("Find Alert: " + paEvent.PersonnelAccountabilityInfo.Target + "_" + paEvent.PersonnelAccountabilityInfo.Type + " " + paEvent.RemoteId + "_" + paEvent.PersonnelAccountabilityInfo.RemoteId);
                // user alert
                if (paEvent.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "opr")
                {
                    return alert;
                }

                // event alert
                alert = FindParentAlert((PersonnelAccountabilityEvent)alert);
            }

            return alert;
        }

        /// <summary>
        /// Searches aggregatedEvents, while FindPersonnelAccountabilityEvents searches rawEvents.
        /// SingleOrDefault throws if the aggregated list holds two matches.
        /// </summary>
        private Alert FindParentAlert(PersonnelAccountabilityEvent paEvent)
        {
            string paId = paEvent.PersonnelAccountabilityInfo.RemoteId;
            return aggregatedEvents.OfType<PersonnelAccountabilityEvent>()
                .SingleOrDefault(e => e.PersonnelAccountabilityInfo.RemoteId == paId && e.PersonnelAccountabilityInfo.Target.ToLower().Trim() == "usr");
        }

        /// <summary>
        /// Removes rows one at a time through RemoveEvent. Every removal takes the lock,
        /// republishes the lists and raises handlers. EventUserStatuses rows are deleted in bulk by
        /// OrgCode and IwsID, and they are not part of the in-memory lists.
        /// </summary>
        public async Task DeleteEvents(Organization organization)
        {
            await DeleteEvents<Alert>(organization.Id);
            await DeleteEvents<PersonnelAccountabilityEvent>(organization.Id);
            await DeleteEvents<CheckinEvent>(organization.Id);
            await DeleteEvents<CheckoutEvent>(organization.Id);
            await DeleteEvents<ReportEvent>(organization.Id);
            await DeleteEvents<EmergencyEvent>(organization.Id);
            await DeleteEvents<PublishEvent>(organization.Id);
            await DeleteEvents<TrackingEvent>(organization.Id);
			await dao.DeleteAll<EventUserStatuses>(x => x.OrgCode == organization.Code && x.IWSID == organization.IwsID);

            // remove the connection event
            var connectedToService = await dao.Find<ConnectedToOrganizationEvent>(a => a.OrganizationId == organization.Id);
            // Find returns one connection event, so only that one is removed here.
            if (connectedToService != null)
            {
                await RemoveEvent(connectedToService);
            }
        }

        /// <summary>
        /// Loads the rows of one event type for the organization and passes each to RemoveEvent.
        /// </summary>
        private async Task DeleteEvents<TEvent>(int orgId) 
            where TEvent : OrganizationRelatedEvent, new()
        {
            var events = await dao.FindAll<TEvent>(e => e.OrganizationId == orgId);
            foreach (var alert in events)
            {
                await RemoveEvent(alert);
            }
        }

        /// <summary>
        /// Delegates to the poller, so InitAlertPoller must have run first.
        /// </summary>
        public async Task RefreshAsync(int orgId)
        {
            await alertsPoller.RefreshAsync(orgId);
        }

        /// <summary>
        /// Deletes rows whose Start lies more than EventDaysLifeTime (14 days) before UtcNow and
        /// returns the rest. For example, a Start 15 days ago is deleted and one 13 days ago is
        /// kept.
        /// </summary>
        private async Task<IEnumerable<TEvent>> LoadAndDeleteEvents<TEvent>(int organizationId)
            where TEvent : OrganizationRelatedEvent, new()
        {
            var old = await dao.FindAll<TEvent>(e => e.OrganizationId == organizationId);
            var eventsList = old.ToList();
            var oldEvents = eventsList.Where(x => DateTime.UtcNow - x.Start > EventDaysLifeTime);
            await dao.DeleteAll(oldEvents);

            return eventsList.ToList().Except(oldEvents);
        }

        /// <summary>
        /// Takes a snapshot of the configured organization ids. Alerts, PA events and connection
        /// events are loaded without the age purge; every other type goes through
        /// LoadAndDeleteEvents.
        /// </summary>
        private async Task<List<OrganizationRelatedEvent>> LoadEvents()
        {
            var newEvents = new List<OrganizationRelatedEvent>();
            var orgIds = new List<int>(OrganizationConnection.Configurations.Keys);
            foreach (var orgId in orgIds)
            {
                // alerts:
                newEvents.AddRange(await dao.FindAll<Alert>(a=>a.OrganizationId == orgId));
                newEvents.AddRange(await dao.FindAll<PersonnelAccountabilityEvent>(a=>a.OrganizationId == orgId));

                // checkins and checkouts
                newEvents.AddRange(await LoadAndDeleteEvents<CheckinEvent>(orgId));
                newEvents.AddRange(await LoadAndDeleteEvents<CheckoutEvent>(orgId));

                // connections
                newEvents.AddRange(await dao.FindAll<ConnectedToOrganizationEvent>(a=>a.OrganizationId == orgId));

                // Reports
                newEvents.AddRange(await LoadAndDeleteEvents<ReportEvent>(orgId));
                newEvents.AddRange(await LoadAndDeleteEvents<EmergencyEvent>(orgId));
                newEvents.AddRange(await LoadAndDeleteEvents<PublishEvent>(orgId));
                newEvents.AddRange(await LoadAndDeleteEvents<TrackingEvent>(orgId));
            }

            return newEvents;
        }

        /// <summary>
        /// Nothing is raised when SaveAlerts reports no work. Only onUpdateHandler is invoked here,
        /// so OnNewEvent never fires for polled alerts. On iOS, HomeViewModel.RefreshAllEvent is
        /// subscribed when it is missing. Because OnUpdateHandler's add accessor calls the new
        /// handler at once, that refresh then runs twice, here and at the final invoke.
        /// </summary>
        public async Task AddAlerts(IEnumerable<Alert> alerts)
        {
            if (!await SaveAlerts(alerts))
            {
                return;
            }

            if (DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName().Equals("iOS"))
            {
                if (onUpdateHandler == null)
                {
                    if (OrganizationConnection.HomeViewModel != null)
                    {
                        OnUpdateHandler += OrganizationConnection.HomeViewModel.RefreshAllEvent;
                    }
                }
                else
                {
                    bool isHandlerPresent = false;
                    // Matches on method name alone, so any handler named RefreshAllEvent, on any
                    // object, counts as present.
                    foreach (var handler in onUpdateHandler.GetInvocationList())
                    {
                        if (handler.Method.Name.Equals("RefreshAllEvent"))
                        {
                            isHandlerPresent = true;
                            break;
                        }
                    }
                    if (!isHandlerPresent && OrganizationConnection.HomeViewModel != null)
                    {
                        OnUpdateHandler += OrganizationConnection.HomeViewModel.RefreshAllEvent;
                    }
                }
            }

            onUpdateHandler?.Invoke();
        }

        /// <summary>
        /// Deletes the row first, then drops every entry matching the organization, Type and Id.
        /// Entries are matched by that key, not by reference. Handlers run after the lock is
        /// released.
        /// </summary>
        public async Task RemoveEvent<TEvent>(TEvent orgEvent) 
            where TEvent : OrganizationRelatedEvent
        {
            using (await updateEventListLock.Lock())
            {
                await dao.Delete(orgEvent);

                var tmpRawEvents = new List<OrganizationRelatedEvent>(rawEvents);
                foreach (var alert in tmpRawEvents.FindAll(x => x.OrganizationId == orgEvent.OrganizationId && x.Type == orgEvent.Type && x.Id == orgEvent.Id))
                {
                    tmpRawEvents.Remove(alert);
                }

				UpdateEventLists(tmpRawEvents);
			}

            ActivateHandlers(false);
        }

        /// <summary>
        /// Update handlers always run; OnNewEvent runs only when isNewEvent is true.
        /// </summary>
        private void ActivateHandlers(bool isNewEvent)
        {
            onUpdateHandler?.Invoke();

            if (!isNewEvent)
            {
                return;
            }

            OnNewEvent?.Invoke();
        }

        /// <summary>
        /// isNewEvent is captured before the DAO call, from an Id of 0. If an entry with the same
        /// organization, Type and Id is already listed, the list keeps that entry unchanged and
        /// only the row is written.
        /// </summary>
        public virtual async Task AddEvent<TEvent>(TEvent orgEvent)
            where TEvent : OrganizationRelatedEvent
        {
            bool isNewEvent = orgEvent.Id == 0;
			using (await updateEventListLock.Lock())
			{
				await dao.InsertOrReplace(orgEvent);

				var tmpRawEvents = new List<OrganizationRelatedEvent>(rawEvents);
				var found = tmpRawEvents.Find(x => x.OrganizationId == orgEvent.OrganizationId && x.Type == orgEvent.Type && x.Id == orgEvent.Id);
				if (found == null)
				{
					tmpRawEvents.Add(orgEvent);
				}

				UpdateEventLists(tmpRawEvents);
			}

            ActivateHandlers(isNewEvent);
        }

        /// <summary>
        /// Replaces both published lists, raw first so the aggregate is built from it. Every caller
        /// holds updateEventListLock except InitAsync.
        /// </summary>
        private void UpdateEventLists(List<OrganizationRelatedEvent> tmpRawEvents)
        {
            rawEvents = tmpRawEvents;
            aggregatedEvents = eventsAggregator.Aggregate(rawEvents);
        }

        /// <summary>
        /// True only in DEBUG environments, for an alert whose title equals Alert.ForceCrashTitle.
        /// </summary>
        private bool IsCrashingAlert(Alert alert)
        {
            if (DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().IsDEBUG && alert.Title == Alert.ForceCrashTitle)
            {
                Logger.Warn($"Found alert with crash title. App will crash. Alert remote id: [{alert.RemoteId}]");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Throws CrashTheAppException only in DEBUG environments when a crashing alert was found.
        /// </summary>
        private void CrashIfNeeded(bool shouldCrash)
        {
            if (DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().IsDEBUG && shouldCrash)
            {
                Logger.Warn("Crashing the app");
                throw new CrashTheAppException("Oh my, I don't feel so well, I think I'm going to crash...");
            }
        }

        /// <summary>
        /// Each alert is skipped when GetCurrentDiffInMinutes on its End reaches its organization's
        /// purge threshold. With a threshold of 60, a value of 90 is skipped and 30 is processed.
        /// Known RemoteIds are updated and new ones inserted unless archived. didWork turns true
        /// for any update, including an archived delete, or any insert.
        /// </summary>
        private async Task<bool> SaveAlerts(IEnumerable<Alert> alerts)
        {
            bool didWork = false;
            bool foundCrashingAlert = false;
            using (await updateEventListLock.Lock())
            {
                var tmpRawEvents = new List<OrganizationRelatedEvent>(rawEvents);
                foreach (var alert in alerts)
                {
                    int alertEndedTimeInMins = alert.End.GetCurrentDiffInMinutes();
                    // The threshold is fetched for every alert, since alerts in one batch can
                    // belong to different organizations.
                    double purgeHourThreshold = await UpdateDB.GetDefaultAlertPurgeTime(alert.OrganizationId);

                    if (alertEndedTimeInMins >= purgeHourThreshold)
                    {
                        Logger.Verbose($"Alert Not Inserted in DB, PurgeHourThreshold=[{purgeHourThreshold}] RemoteId=[{alert.RemoteId}] MessageId=[{alert.MessageId}]");
                        continue;
                    }

                    // The lookup is made against tmpRawEvents rather than the published rawEvents.
                    // An alert inserted earlier in this same batch is therefore found, and is
                    // updated instead of being inserted a second time.
                    var oldAlert = tmpRawEvents.OfType<Alert>().FirstOrDefault(a => a.RemoteId == alert.RemoteId);
                    if (oldAlert != null)
                    {
                        await UpdateAlert(tmpRawEvents, oldAlert, alert);
                        didWork = true;
                    }
                    else
                    {
                        if (await InsertAlert(tmpRawEvents, alert))
                        {
                            didWork = true;
                            // Overwritten on each inserted alert, so only the last insert in the
                            // batch decides.
                            foundCrashingAlert = IsCrashingAlert(alert);
                        }
                    }
                }

                // Runs before UpdateEventLists. If it throws, DB writes already made in this batch
                // stay, but the copy is never published.
                CrashIfNeeded(foundCrashingAlert);

                UpdateEventLists(tmpRawEvents);
            }

            return didWork;
        }

        /// <summary>
        /// Inserts each attachment with no row yet for the same organization, alert RemoteId and
        /// MainMediaId, stamping both keys first. Every attachment is then queued for download,
        /// including those already stored. Any exception is logged and swallowed, so the alert save
        /// goes on.
        /// </summary>
        private async Task SaveAlertAttachmentFiles(Alert alert)
        {
            try
            {
                if (alert.AlertAttachments == null)
                {
                    return;
                }

                if (alert.AlertAttachments.Count > 0)
                {
                    foreach (var alertAttachmentFile in alert.AlertAttachments)
                    {
                        var attachment = await dao.Find<AlertAttachmentFile>(o => o.OrganizationId == alert.OrganizationId && o.AlertRemoteId == alert.RemoteId && o.MainMediaId == alertAttachmentFile.MainMediaId);
                        // Insert record if not exist in DB
                        if (attachment == null)
                        {
                            alertAttachmentFile.AlertRemoteId = alert.RemoteId;
                            alertAttachmentFile.OrganizationId = alert.OrganizationId;

                            Logger.Verbose(
                                $"Saving Attachment corresponding to Alert Id {alert.RemoteId}, Media Id {alertAttachmentFile.MainMediaId} and Thumbnail Id {alertAttachmentFile.ThumbnailId}");

                            await dao.Insert(alertAttachmentFile);
                        }
                    }

                    RequestAlertAttachment(alert.OrganizationId, alert.AlertAttachments);
                }
            }
            catch (Exception e)
            {
                Logger.Error("Error in saving Alert Attachment:" + e.Message);
            }
        }

        /// <summary>
        /// Queues two downloads per attachment, one for main media and one for the thumbnail, on
        /// the organization's MediaRepository.
        /// </summary>
        private void RequestAlertAttachment(int orgId, List<AlertAttachmentFile> attachments)
        {
            var mediaRepository = OrganizationConnection.Instance.GetMediaRepository(orgId);
            QueueAlertMainMediaDownloads(mediaRepository, attachments);
            QueueAlertThumbnailDownloads(mediaRepository, attachments);
        }

        private void QueueAlertMainMediaDownloads(MediaRepository mediaRepository, List<AlertAttachmentFile> attachments)
        {
            if (attachments == null)
                return;
            attachments.ForEach(a => mediaRepository.QueueAttachmentResourceDownload(a.AlertRemoteId, a.MainMediaId, AlertAttachmentFileDownloader.AlertAttachmentFileType.MainMedia));        
        }

        private void QueueAlertThumbnailDownloads(MediaRepository mediaRepository, List<AlertAttachmentFile> attachments)
        {
            if (attachments == null)
                return;
            attachments.ForEach(a => mediaRepository.QueueAttachmentResourceDownload(a.AlertRemoteId, a.ThumbnailId, AlertAttachmentFileDownloader.AlertAttachmentFileType.ThumbnailMedia));   
        }

        /// <summary>
        /// Seeds the organization's MediaRepository with every stored attachment row.
        /// </summary>
        private async Task LoadAlertAttachmentAsync(int orgId) 
        {
            var mediaRepository = OrganizationConnection.Instance.GetMediaRepository(orgId);
            // Init Main Media
            var mediaList = await dao.FindAll<AlertAttachmentFile>(m => m.OrganizationId == orgId);
            mediaRepository.Init(mediaList.ToList());
        }

        /// <summary>
        /// Merges only when the counts differ. New attachments are appended by MainMediaId into the
        /// passed list, which is also returned. Stored [A,B] and new [A,C] have equal counts, so
        /// [A,B] comes back; stored [A] and new [A,C] give [A,C].
        /// </summary>
        private List<AlertAttachmentFile> UpdateAlertAttachments(List<AlertAttachmentFile> alertAttachments, Alert newAlert)
        {
            if (newAlert.AlertAttachments != null && alertAttachments.Count != newAlert.AlertAttachments.Count)
            {
                foreach (var newAttachment in newAlert.AlertAttachments)
                {
                    if (alertAttachments.Find(o => o.MainMediaId == newAttachment.MainMediaId) == null)
                    {
                        alertAttachments.Add(newAttachment);
                    }
                }
            }
            return alertAttachments;
        }

        /// <summary>
        /// An archived status purges attachments, deletes the row and drops the alert from the
        /// working list. Otherwise the stored attachments are merged into newAlert and copied onto
        /// the existing object through Update. That object stays in the list, is written and has
        /// its attachments saved.
        /// </summary>
        private async Task UpdateAlert(List<OrganizationRelatedEvent> events, Alert alert, Alert newAlert)
        {
            if (newAlert.Status == AlertStatus.Archived)
            {
                Logger.Verbose($"Deleting archived alert, RemoteId=[{alert.RemoteId}]");

                await UpdateDB.PurgeAttachmentsFromAlert(alert);
                await dao.Delete(alert);
                events.Remove(alert);
            }
            else
            {
                // Builds the long log string only when verbose logging is enabled.
                if ((int)Logger.MinimalSeverityForLogging >= (int)Logger.Severity.Verbose)
                {
                    var pa = alert as PersonnelAccountabilityEvent;
                    var logString = $"Updating alert status [{alert.Status}] => [{newAlert.Status}], " + // old to new
                        $"RemoteId=[{alert.RemoteId}, oldEndDate=[{alert.End}], newEndDate=[{newAlert.End}], " + // id and end times
                        $"title=[{alert.Title}], isPa=[{alert.Type == EventType.PersonnelAccountabilityEvent}], " + // if its a pa user
                        "PaEventId=[" + pa?.PersonnelAccountabilityInfo?.RemoteId + "], PaTitle=[" + pa?.PersonnelAccountabilityInfo?.Title + "]"; // if its an event, the rest of this will be null
                    Logger.Verbose(logString);
                }

                var currentAlertAttachments = await dao.FindAll<AlertAttachmentFile>(o => o.AlertRemoteId == alert.RemoteId && o.OrganizationId == alert.OrganizationId);
                if (currentAlertAttachments != null && currentAlertAttachments.ToList().Count > 0)
                {
                    newAlert.AlertAttachments = UpdateAlertAttachments(currentAlertAttachments.ToList(), newAlert);
                }
                alert.Update(newAlert);
                await dao.Update(alert);
                await SaveAlertAttachmentFiles(alert);
            }
        }

        /// <summary>
        /// Archived alerts are never inserted and yield false. The alert joins the working list
        /// before the DB insert. Attachment rows already stored for its RemoteId replace the
        /// incoming attachment list.
        /// </summary>
        private async Task<bool> InsertAlert(List<OrganizationRelatedEvent> events, Alert alert)
        {
            if (alert.Status == AlertStatus.Archived)
            {
                return false;
            }

            events.Add(alert);

            var currentAlertAttachments = await dao.FindAll<AlertAttachmentFile>(o => o.AlertRemoteId == alert.RemoteId && o.OrganizationId == alert.OrganizationId);
            if (currentAlertAttachments != null && currentAlertAttachments.ToList().Count > 0)
            {
                alert.AlertAttachments = (List<AlertAttachmentFile>)currentAlertAttachments;
            }

            await dao.Insert(alert);
            await SaveAlertAttachmentFiles(alert);
            return true;
        }

        /// <summary>
        /// Delegates to the poller, so InitAlertPoller must have run first.
        /// </summary>
        internal void TimerDispose(int orgId) => alertsPoller.TimerDispose(orgId);

        public void Dispose()=> alertsPoller.Dispose();

        /// <summary>
        /// Works on the objects inside aggregatedEvents, limited to configured organizations.
        /// In-progress status events other than tracking become Failed. Completed report events
        /// with media in progress have each in-progress media item set to Failed.
        /// </summary>
        private void FailEventsAndMediaInProgress()
        {
            var eventsWithFailedStatus = All.OfType<EventWithStatus>().ToList();
            var orgIds = new List<int>(OrganizationConnection.Configurations.Keys);
            if (eventsWithFailedStatus != null)
            {
                foreach (var orgId in orgIds)
                {
                    // TrackingEvent is excluded, so ActiveTrackingEvent can still find an
                    // in-progress session after loading.
                    var eventsInProgress = eventsWithFailedStatus.FindAll(e => e.OrganizationId == orgId && e.Status == UserEventStatus.InProgress && !(e is TrackingEvent));
                    foreach (var eventInProgress in eventsInProgress)
                    {
                        eventInProgress.Status = UserEventStatus.Failed;
                    }
                }
            }

            var reportEvents = All.OfType<EventWithReport>().ToList();
            if (reportEvents != null)
            {
                foreach (var orgId in orgIds)
                {
                    var eventsWithMediaInProgress = reportEvents.FindAll(e => e.OrganizationId == orgId && e.Status == UserEventStatus.Completed && e.HasMediaInProgress);
                    foreach (var eventWithMediaInProgress in eventsWithMediaInProgress)
                    {
                        eventWithMediaInProgress.Report.Media.FindAll(m => m.Status == MediaStatus.InProgress).ForEach(obj => obj.Status = MediaStatus.Failed);
                    }
                }
            }
        }
    }
}
