/*
 * Keeps the app's single live link to one or more connected organizations. A static dictionary
 * holds each organization's configuration, keyed by organization id, and one of these
 * organizations is the primary. ConnectAsync registers the device's push token with the
 * organization's server and builds a new connection. InitAsync then makes that connection the
 * Instance and starts the configuration poller, the category poller, the media objects and the
 * event store, in that order, before it resumes tracking. DisconnectAsync runs under a static
 * lock: it unregisters the device, drops the organization's events and media, and picks a new
 * primary. When the last organization is disconnected, it disposes the pollers and clears both
 * Instance and the dictionary. Hardware key presses are routed to check-in/out or emergency
 * sending, and the publishing and reporting services are chosen by whether the product API is
 * available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ControlFailover;
using GarvaRel.Shared.Interface.Reporting;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Pollers;
using GarvaRel.Shared.Services.AO;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Services.Collaboration;
using GarvaRel.Shared.UserTasks;
using Res;
using APIContext = GarvaRel.Shared.Services.AuthService.APIContext;
using TextResources = Res.strings;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Interface.Publishing;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Network.Iws;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Services.Reporting;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Utils;
using DSoft.Messaging;
using Shared.Services.AuthService;

namespace GarvaRel.Shared.Utils
{
    public class OrganizationConnection : IDisposable
    {
        #region singleton instance

        /// <summary>
        /// Backing field for Instance; IsConnected reads it directly, so a connection counts as
        /// connected from the start of InitAsync.
        /// </summary>
        private static OrganizationConnection instance;

        public static OrganizationConnection Instance
        {
            get
            {
                return instance;
            }
            // Posts OrganizationConnectionChangedEvent only when the stored connection actually
            // changes: null to null posts nothing, and a value equal to the current one posts
            // nothing.
            private set
            {
                bool raiseEvent = false;
                if (value == null)
                {
                    raiseEvent = instance != null;
                }
                else
                {
                    raiseEvent = !value.Equals(instance);
                }
                instance = value;
                if(raiseEvent)
                {
                    MessageBus.Default.Post(OrganizationConnectionChangedEvent);
                }
            }
        }

        #endregion

        /// <summary>
        /// Set by UpdateLogOutFeatureAsync at the end of InitAsync; stays false for smart-card
        /// authentication unless the organization is in fallback mode.
        /// </summary>
        public bool IsLogOutFeatureEnabled; // Logout feature enable or not
        private OrganizationConfigurationPoller organizationConfigurationPoller = null;
        private IPoller eventCategoriesPoller = null;
        /// <summary>
        /// Filled by LoginToPublishServiceAsync and cleared by ResetPublishSession; while it is
        /// null, the SDK fallbacks in GetPublishService and GetAlertReportingService return null.
        /// </summary>
        public string publishSessionId = null;
        /// <summary>
        /// Overwritten by each GetPublishService or GetAlertReportingService call that has to fetch
        /// an access token.
        /// </summary>
        public string apiAccessToken = null;
        /// <summary>
        /// Created as the last step of InitAsync, so it is null while initialization is still
        /// running.
        /// </summary>
        private KnoxKeyDetector knoxKeyDetector;
        private GarvaRel.Shared.Model.ILocationRequest locationRequest;

        /// <summary>
        /// Static, so it serializes DisconnectAsync across all instances; ConnectAsync does not
        /// take it.
        /// </summary>
        private static AsyncLock locker = new AsyncLock();

        /// <summary>
        /// Set by the constructors, by the configuration poller callback when the updated
        /// configuration has the primary id, and by SetOrganizationAsPrimary.
        /// </summary>
        public Organization PrimaryOrganization { get; set; } //Primary Organization
        /// <summary>
        /// Assigned only after InitEvents has completed both of its steps, and reset to null by
        /// InnerDispose; the tracking and check-in properties read false while it is null.
        /// </summary>
        public virtual Services.Events Events { get; private set; }

        public virtual EventCategories EventCategories { get; private set; }

        /// <summary>
        /// Static, so it outlives the connection object that ConnectAsync replaces on every
        /// connect. It is created lazily and set to null when the last organization disconnects.
        /// </summary>
        public static Dictionary<int, Organization> Configurations { get; set; } //Credentials for all the organizations
        public bool IsTracking => (Events != null && Events.ActiveTrackingEvent != null);

        public virtual bool IsCheckingIn => (Events != null && Events.ActiveCheckInEvent != null);

        /// <summary>
        /// Checks the primary organization of Instance rather than of this object; on a tablet the
        /// answer is false whatever the organization allows.
        /// </summary>
        public bool IsCollaborationEnabled
        {
            get
            {
                // retrun false if the type of current device is tablet 
                if (DiContainer.Default.Resolve<IExternalAppServices>().IsTablet()) return false;
                return (Instance != null && Instance.PrimaryOrganization.IsCollaborationEnabled);
            }
        }

        // key is configuration id of organization (to which user has connected)
        private static Dictionary<int, Media.MediaDownloadManager> MediaDownloadManagers { get; set; }

        /// <summary>
        /// Static per-organization stores, keyed like MediaDownloadManagers; entries are added by
        /// InitMedia and removed by RemoveMediaResources.
        /// </summary>
        private static Dictionary<int, Media.MediaRepository> MediaRepositories { get; set; }

        private static Dictionary<int, Media.MediaProvider> MediaProviders { get; set; }

        public static bool IsConnected
        {
            get
            {
                return instance != null;
            }
        }

        /// <summary>
        /// Defaults to true; nothing in this class changes it.
        /// </summary>
        public bool IsCollabInitCompleted { get; set; } = true;

        public bool IsCollaborationAutoEnrolmentStarted { get; set; }

        /// <summary>
        /// Message name posted whenever Instance changes and after every configuration update.
        /// </summary>
        public static string OrganizationConnectionChangedEvent = nameof(OrganizationConnectionChangedEvent);

        public bool IsDialogShowingForLocationTracking { get; set; }

        public bool IsDialogOnOrgConfigChangeShowingForLocWithResponse { get; set; }

        public KnoxKeyDetector KnoxKeyDetector => knoxKeyDetector;

        public static HomeViewModel HomeViewModel { get; set; }

        #region Connect

        /// <summary>
        /// Decides whether this is a first connection from the persisted ConnectedOrganizations
        /// list. It then connects, records the id, and clears the persisted remote PSS URL. Elapsed
        /// time is logged by PostConnect.
        /// </summary>
        public static async Task ConnectAsync(Organization organization)
        {
            PreConnect(organization, true);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // True when this organization id has never been recorded. Example:
            // ConnectedOrganizations holds {4}, and connecting organization 9 gives register =
            // true.
            bool register = !Settings.Instance.ConnectedOrganizations.Contains(organization.Id);
            Logger.Info($"Mobile app is already connected to organization: {register}");
            await ConnectAsync(organization, register);
            // Reached only when the connect succeeded; if RegisterDeviceAddress throws, the id is
            // not recorded and PostConnect does not run.
            Settings.Instance.AddToConnectedOrganizations(organization.Id);
            // Reset persisted Remote PSS URL
            Settings.Instance.SetRemotePssUrl(organization.User.UserId, "");
            watch.Stop();
            PostConnect(watch.Elapsed.TotalSeconds, organization.Id);
        }

        /// <summary>
        /// Each connect builds a fresh connection object. The events held by the previous Instance
        /// are captured before InitAsync replaces it, and are then copied into the new event store.
        /// Registration happens for a new organization, or for any organization until the persisted
        /// UpgradeToNewRegistrationFlow flag has been set by a successful registration.
        /// </summary>
        private static async Task ConnectAsync(Organization organization, bool register)
        {
            bool registrationUpgraded = Settings.Instance.UpgradeToNewRegistrationFlow;
            Services.Events oldEvents = null;
            if (instance != null)
            {
                oldEvents = instance.Events;
            }
            // The constructor must run first: it inserts the organization into Configurations, and
            // RegisterDeviceAddress reads it from there.
            OrganizationConnection connection = new OrganizationConnection(organization);
            if (register || !registrationUpgraded)
            {
                await connection.RegisterDeviceAddress(Settings.Instance.RegistrationToken, organization.Id);
            }

            await connection.InitAsync(register, organization);
            // Instance now refers to the new connection, because InitAsync assigns it on its first
            // line.
            if (oldEvents != null && Instance.Events != null)
            {
                var allEvents = oldEvents.All;
                foreach (var eachEvent in allEvents)
                {
                    await Instance.Events.AddEvent(eachEvent);
                }
            }
            if (register)
            {
                // Only first connections stamp the connected-to-organization events; reconnects
                // keep the existing ones.
                await CreateOrUpdateConnectedEvent(organization.Id);
            }
        }

        /// <summary>
        /// Copies the organization's RemotePssUrl into Settings.PssUrl, clears the persisted copy
        /// for its user, and subscribes the paired-device handler.
        /// </summary>
        private static void PostConnect(double connectionTimeSec, int orgId)
        {
            Logger.Info(string.Format("OrganizationConnection initialized in {0} seconds", connectionTimeSec));
            // Update PSS URL on successful connection
            Logger.Info($"PostConnect organization RemotePssUrl: {Configurations[orgId]?.RemotePssUrl}");
            Settings.Instance.PssUrl = Configurations[orgId]?.RemotePssUrl;
            // Reset persisted Remote PSS URL
            Settings.Instance.SetRemotePssUrl(Configurations[orgId].User.UserId, "");
            // Subscribing through OnUpdateHandler also invokes the handler once right away, so the
            // paired-device view model sees the current configuration immediately.
            instance.OnUpdateHandler += PairedDeviceViewModel.Instance.OnUpdateOrgConfigurationAsync;
        }

        /// <summary>
        /// Only writes log lines; ConnectAsync always passes true for register.
        /// </summary>
        private static void PreConnect(Organization organization, bool register)
        {
            Logger.Info(register ? "Registering to Organization" : "Connecting to Organization");
            Logger.Info("Starting organization connection on " + DateTime.Now);
        }

        #endregion

        #region Disconnect

        /// <summary>
        /// When a view model is supplied and the push token is empty or the literal "(null)", a
        /// dialog is shown and nothing is disconnected. Without a view model this check is skipped.
        /// An orgId missing from Configurations throws at the indexer.
        /// </summary>
        public static async Task DisconnectAsync(int orgId, ViewModel.ViewModel viewModel = null)
        {
            using (await locker.Lock())
            {
                var token = Settings.Instance.RegistrationToken;
                if (viewModel != null)
                {
                    if (String.IsNullOrEmpty(token) || token.Equals("(null)"))
                    {
                        await viewModel.ShowDialogAsync(TextResources.action_required,
                            TextResources.relaunch_for_disconnect,
                            new[] { TextResources.OK });
                        return;
                    }
                }
                var org = Configurations[orgId];
                Logger.Info("Disconnecting from Organization: " + org.Name);
                // Posted before any network call, so listeners react even if the unregister call
                // fails later.
                MessageBus.Default.Post(new DisconnectEvent());
                if (orgId == Settings.Instance.PrimaryOrganizationId)
                {
                    LocationTrackingViewModel.Instance.OnOrganizationDisconnected();
                }
                // Falls back to the default PSS URL when the organization has no remote URL of its
                // own.
                var pssUrl = org.RemotePssUrl;
                if (string.IsNullOrEmpty(pssUrl))
                {
                    pssUrl = Settings.Instance.PssUrlOrDefault;
                    Logger.Info($"Settings.Instance.PssUrlOrDefault: {Settings.Instance.PssUrlOrDefault}");
                }
                OrganizationService service = new OrganizationService(org.User, pssUrl, orgId);
                if (service == null)
                {
                    Logger.Info("service object is null");
                }
                // Unregistering comes before any local cleanup. If it throws, the using block
                // releases the lock and the organization stays fully connected locally.
                await service.UnregisterDeviceAddressAsync(token, orgId).ConfigureAwait(true);
                try
                {
                    // A failure here is logged, and the disconnect continues anyway.
                    Settings.Instance.ClearActiveOrganization(orgId);
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception in removing the organization ID from ConnectedOrganizations list "+ ex.Message);
                }
                await CollaborationAPIService.OnOrganizationDisconnected(org.Code);
                // Removes the handler that PostConnect subscribed.
                instance.OnUpdateHandler -= PairedDeviceViewModel.Instance.OnUpdateOrgConfigurationAsync;
                if (orgId == Settings.Instance.RecentConnectedOrganizationId)
                {
                    Settings.Instance.RecentConnectedOrganizationId = -1;
                }

                // Removed before InnerDisconnectAsync, so its Count == 0 checks see how many
                // organizations remain.
                Configurations.Remove(orgId);
                await instance.InnerDisconnectAsync(org);
                // InnerDisconnectAsync sets Configurations to null when no organizations remain,
                // hence the null check.
                if (Configurations == null || Configurations.Count == 0)
                {
                    if (Settings.Instance.RecentConnectedOrganizationId > 0)
                        Settings.Instance.RecentConnectedOrganizationId = -1;
                    Settings.Instance.ClearPrimaryOrganization();
                    return;
                }
                // Compared against the persisted primary id; FindAndUpdatePrimaryOrganization
                // replaces it only if another connected organization has an event.
                if (orgId == Settings.Instance.PrimaryOrganizationId)
                {
                    FindAndUpdatePrimaryOrganization(orgId);
                }
            }
        }

        /// <summary>
        /// Among the ConnectedToOrganization events of other organizations, the one with the latest
        /// LastUpdateTime becomes primary. Example: with organization 5 updated at 10:00 and
        /// organization 7 at 11:00, disconnecting organization 3 makes 7 the primary. With no such
        /// events, the settings are left as they were.
        /// </summary>
        private static void FindAndUpdatePrimaryOrganization(int orgId)
        {
            List<OrganizationRelatedEvent> events = Instance.Events.All.FindAll(e => e.Type == EventType.ConnectedToOrganization)
                .FindAll(o => o.OrganizationId != orgId);
            if (events != null && events.Count > 0)
            {
                OrganizationRelatedEvent lastUpdatedOrg = events.OrderByDescending(s => s.LastUpdateTime).First();
                if (lastUpdatedOrg != null)
                {
                    SetOrganizationAsPrimary(Configurations[lastUpdatedOrg.OrganizationId]);
                }
            }
        }

        /// <summary>
        /// Persists the id and updates Instance rather than this object; the two are the same only
        /// when called on the live connection.
        /// </summary>
        public static void SetOrganizationAsPrimary(Organization organization)
        {
            Settings.Instance.PrimaryOrganizationId = organization.Id;
            Instance.PrimaryOrganization = organization;
        }

        // Every time an organization is disconnected from the device, this function is called to unsubscribe from and delete all events coming from that organization.
        private async Task InnerDisconnectAsync(Organization org)
        {
            // Order matters. Tracking is stopped and awaited before the events are deleted, and
            // media are removed before the last-organization teardown. Any exception is logged
            // with a generic message, and the finally block still clears state when no
            // organizations remain.
            try
            {
                if (org.Id == Settings.Instance.PrimaryOrganizationId)
                {
                    // Tracking belongs to the primary organization, so it is cancelled and awaited
                    // only when that organization is being removed.
                    instance.StopTrackMe();
                    await WaitForTrackMe();
                }
                await Events.DeleteEvents(org);

                if (Events != null)
                    Events.TimerDispose(org.Id);

                // Runs before DisconnectAsync picks a new primary, so it resets the primary that
                // was held when the disconnect started.
                await ResetCheckinCheckoutStatusAsync();

                RemoveMediaResources(org.Id);

                if (Configurations.Count == 0)
                {
                    IAppShortcut appShortcut = DiContainer.Default.Resolve<IAppShortcut>();
                    appShortcut.RemoveAppShortcuts();
                    InnerDispose();
                }
                // Runs on every disconnect, not only the last.
                APIContext.Instance.ProductApiInitialization();
            }
            catch
            {
                Logger.Error("Error occured");
            }
            finally
            {
                if (Configurations.Count == 0)
                {
                    // Setting Instance to null posts OrganizationConnectionChangedEvent, and
                    // IsConnected becomes false.
                    Instance = null;
                    Configurations = null;
                }
            }
        }

        /// <summary>
        /// Only the download manager is disposed; the repository and provider entries are simply
        /// removed from their dictionaries.
        /// </summary>
        private void RemoveMediaResources(int orgId)
        {
            if (MediaDownloadManagers != null && MediaDownloadManagers.ContainsKey(orgId))
            {
                MediaDownloadManagers[orgId].Dispose();
                MediaDownloadManagers.Remove(orgId);
            }
            if (MediaRepositories != null && MediaRepositories.ContainsKey(orgId))
            {
                MediaRepositories.Remove(orgId);
            }
            if (MediaProviders != null && MediaProviders.ContainsKey(orgId))
            {
                MediaProviders.Remove(orgId);
            }
        }

        /// <summary>
        /// Does nothing unless the primary organization supports checkout; otherwise it forces the
        /// status to CheckOut and saves it through IDao.
        /// </summary>
        private async Task ResetCheckinCheckoutStatusAsync()
        {
            if (!PrimaryOrganization.IsCheckoutFeatureSupported)
                return;
            PrimaryOrganization.CheckinCheckoutStatus = CheckinCheckoutStatus.CheckOut;
            await DiContainer.Default.Resolve<IDao>().Update(PrimaryOrganization);
        }

        /// <summary>
        /// Collects the existing connected-to-organization events and reuses the one for orgId,
        /// creating it under the configured name when absent. It stamps Start with the current UTC
        /// time and then passes every collected event, not just the stamped one, to AddEvent.
        /// </summary>
        private static async Task CreateOrUpdateConnectedEvent(int orgId)
        {
            List<ConnectedToOrganizationEvent> connections = null;
            List<OrganizationRelatedEvent> allEvents = Instance.Events.All
                .FindAll(e => e.Type == EventType.ConnectedToOrganization);
            if (allEvents != null)
                connections = allEvents.OfType<ConnectedToOrganizationEvent>().ToList();
            if (connections == null)
                connections = new List<ConnectedToOrganizationEvent>();
            bool newConnection = false;
            ConnectedToOrganizationEvent orgEvent = connections.Find(x => x.OrganizationId == orgId);
            if (orgEvent == null)
            {
                newConnection = true;
                orgEvent = new ConnectedToOrganizationEvent(orgId, Configurations[orgId].Name);
            }
            orgEvent.Start = DateTime.UtcNow;
            if (newConnection)
            {
                connections.Add(orgEvent);
            }
            if (connections != null && connections.Count > 0)
            {
                foreach (ConnectedToOrganizationEvent connectedOrgEvent in connections)
                {
                    await Instance.Events.AddEvent(connectedOrgEvent);
                }
            }
        }

        #endregion

        /// <summary>
        /// Inserts or replaces the organization in Configurations. A persisted primary id of 0
        /// means none is set yet, so this organization becomes primary; otherwise the primary is
        /// looked up by id and must already be present in Configurations.
        /// </summary>
        private OrganizationConnection(Organization organization)
        {
            if (Configurations == null)
            {
                Configurations = new Dictionary<int, Organization>();
            }
            if (!Configurations.ContainsKey(organization.Id))
            {
                Configurations.Add(organization.Id, organization);
            }
            else
            {
                Configurations[organization.Id] = organization;
            }
            if (Settings.Instance.PrimaryOrganizationId == 0)
            {
                Settings.Instance.PrimaryOrganizationId = organization.Id;
                PrimaryOrganization = organization;
            }
            else
            {
                PrimaryOrganization = Configurations[Settings.Instance.PrimaryOrganizationId];
            }
        }

        /// <summary>
        /// Sets the primary the same way as the private constructor but does not add the
        /// organization to Configurations, so a nonzero primary id must already be present there.
        /// </summary>
        public OrganizationConnection(Organization organization, AuthorizedPssServer pssServer)
        {
            if (Settings.Instance.PrimaryOrganizationId == 0)
            {
                Settings.Instance.PrimaryOrganizationId = organization.Id;
                PrimaryOrganization = organization;
            }
            else
            {
                PrimaryOrganization = Configurations[Settings.Instance.PrimaryOrganizationId];
            }
        }

        /// <summary>
        /// Sends the Base64-encoded push token as a path segment to the organization's
        /// RemotePssUrl. A non-OK response removes the organization from Configurations, clears the
        /// primary if none remain, and throws. Success sets the flag that lets later reconnects
        /// skip this call.
        /// </summary>
        public async Task RegisterDeviceAddress(string deviceAddress, int orgId)
        {
            Logger.Info("registerDeviceAddress with push token");
            var org = Configurations[orgId];
            AuthorizedPssServer pssServer = new AuthorizedPssServer(org.RemotePssUrl, org.User, org.Id);
            var result = await pssServer
                .GetAsync<RegisterDeviceAddressResult>("/api/users/registerdeviceaddress/{deviceAddress}",
                    orgId,
                    new Dictionary<string, object>()
                    {
                        { "deviceAddress", TextUtils.Base64Encode(deviceAddress) }
                    });

            if (!result.IsOkResponse())
            {
                if (Configurations.ContainsKey(orgId))

                {
                    Configurations.Remove(orgId);
                    if (Configurations.Count == 0)
                    {
                        Settings.Instance.ClearPrimaryOrganization();
                    }
                }
                throw RemoteReturnedNotOkException.FromResponse(result);
            }
            Settings.Instance.UpgradeToNewRegistrationFlow = true;
        }

        /// <summary>
        /// Alert polling starts before the event store is initialized, and Events is assigned only
        /// after both steps succeed.
        /// </summary>
        public async Task InitEvents(int orgId)
        {
            Logger.Info("Init all events.");
            var instance = Services.Events.Instance(this);
            await instance.InitAlertPoller(orgId);
            await instance.InitAsync(orgId);
            Events = instance;
        }

        /// <summary>
        /// Returns the poller's start task without awaiting it, so InitAsync can run it alongside
        /// InitEvents. Each result replaces EventCategories. The interval handler is added to the
        /// private event, so it runs on configuration updates and not at subscription time.
        /// </summary>
        private Task InitCategoriesPoller(bool register, int orgId)
        {
            eventCategoriesPoller = new EventCategoriesPoller(this, categories =>
            {
                EventCategories = categories;
            }, register, orgId);
            var task = eventCategoriesPoller.StartAsync(orgId);
            onUpdateHandler += () =>
            {
                eventCategoriesPoller.ChangeInterval(orgId, Configurations[orgId].GetCategoriesInterval);
            };
            return task;
        }

        /// <summary>
        /// Builds the download manager, repository and provider chain for one organization.
        /// Existing entries are kept, so on a reconnect the newly built objects are dropped when
        /// the id is already present.
        /// </summary>
        private void InitMedia(int orgId)
        {
            var mediaDownloadManager = new Media.MediaDownloadManager(this, orgId);
            var mediaRepository = new Media.MediaRepository(mediaDownloadManager);
            var mediaProvider = new Media.MediaProvider(mediaRepository);
            if(MediaDownloadManagers == null)
            {
                MediaDownloadManagers = new Dictionary<int, Media.MediaDownloadManager>();
            }
            if (!MediaDownloadManagers.ContainsKey(orgId))
            {
                MediaDownloadManagers.Add(orgId, mediaDownloadManager);
            }

            if (MediaRepositories == null)
            {
                MediaRepositories = new Dictionary<int, Media.MediaRepository>();
            }
            if (!MediaRepositories.ContainsKey(orgId))
            {
                MediaRepositories.Add(orgId, mediaRepository);
            }

            if (MediaProviders == null)
            {
                MediaProviders = new Dictionary<int, Media.MediaProvider>();
            }
            if (!MediaProviders.ContainsKey(orgId))
            {
                MediaProviders.Add(orgId, mediaProvider);
            }
        }

        /// <summary>
        /// Returns null when the organization has no repository or the dictionary has not been
        /// created.
        /// </summary>
        public Media.MediaRepository GetMediaRepository(int orgId)
        {
            if (MediaRepositories != null && MediaRepositories.ContainsKey(orgId))
            {
                return MediaRepositories[orgId];
            }

            return null;
        }

        /// <summary>
        /// Returns null when the organization has no provider or the dictionary has not been
        /// created.
        /// </summary>
        public Media.MediaProvider GetMediaProvider(int orgId)
        {
            if (MediaProviders != null && MediaProviders.ContainsKey(orgId))
            {
                return MediaProviders[orgId];
            }

            return null;
        }

        /// <summary>
        /// Holds every update subscriber. It is raised by the configuration poller callback and
        /// after a check-in/out key press.
        /// </summary>
        private event Action onUpdateHandler;
        public event Action OnUpdateHandler
        {
            // Invokes the new subscriber once right after subscribing, so it does not wait for the
            // next configuration update.
            add
            {
                onUpdateHandler += value;
                value.Invoke();
            }
            remove
            {
                onUpdateHandler -= value;
            }
        }

        public async Task InitAsync(bool register, Organization organization)
        {
            // Assigned first, so code that reads Instance during poller and event setup, and
            // listeners of the posted change event, see this connection.
            Instance = this;
            // For each configuration received, the callback inserts or replaces it in
            // Configurations, refreshes PrimaryOrganization when the id matches, notifies
            // listeners and update handlers, then queues the jailbreak, key-mapping and
            // configuration-change operations.
            organizationConfigurationPoller = new OrganizationConfigurationPoller(organization.Id, (Organization c) =>
            {
                if (Configurations == null)
                {
                    Configurations = new Dictionary<int, Organization>();
                }
                if (!Configurations.ContainsKey(c.Id))
                {
                    Configurations.Add(c.Id, c);
                }
                else
                {
                    Configurations[c.Id] = c;
                }
                if (c.Id == Settings.Instance.PrimaryOrganizationId)
                {
                    PrimaryOrganization = c;
                }
                MessageBus.Default.Post(OrganizationConnectionChangedEvent);
                onUpdateHandler?.Invoke();
                ChangeConfigurationManager.Instance.CreateQueueOperationForJailbreakDetection();
                ChangeConfigurationManager.Instance.CreateQueueOperationForXCoverKeyMapping();
                ChangeConfigurationManager.Instance.CreateQueueOperation(c);
            }, register);

            await organizationConfigurationPoller.StartAsync(organization.Id);

            // The interval is read from the organization object passed to InitAsync, while the
            // category handler reads it from Configurations.
            onUpdateHandler += () =>
            {
                organizationConfigurationPoller.ChangeInterval(organization.Id, organization.GetConfigurationInterval);
            };
            var refreshCategoriesTask = InitCategoriesPoller(register, organization.Id);
            InitMedia(organization.Id);
            var initEventsTask = InitEvents(organization.Id);
            // Categories and events load concurrently; tracking resumption needs Events, so it
            // waits for both.
            await Task.WhenAll(refreshCategoriesTask, initEventsTask);
            // InitTrackMe is async void, so this call does not wait for tracking to resume.
            InitTrackMe();
            await InitLocationTrackingAsync();
            await UpdateLogOutFeatureAsync();
            knoxKeyDetector = new KnoxKeyDetector(1, 2, OnTwoClickDetection);
        }

        /// <summary>
        /// Logout is offered only for username/password or fallback authentication, and only when
        /// an authentication access token is available for the primary organization.
        /// </summary>
        public async Task UpdateLogOutFeatureAsync()
        {
            if (PrimaryOrganization.UserAuthMethod == UserAuthenticationMethod.USERNAME_PASSWORD || PrimaryOrganization.IsUserAuthenticationInFallbackMode)
            {
                IsLogOutFeatureEnabled = await APIContext.Instance.IsAuthenticationAccessTokenAvailable(PrimaryOrganization.Id,PrimaryOrganization.Code);

            }
            else
            {
                // disablink logout if auth is done using smartcard
                IsLogOutFeatureEnabled = false;
            }
        }

        /// <summary>
        /// This is async void because it is a key callback. Failures from CheckinCheckoutAsync are
        /// caught inside it, and a failure from SendEmergencyAsync is caught and logged.
        /// </summary>
        private async void OnTwoClickDetection(KeyType keyType)
        {
            Logger.Info("##### Get call to OnTwoClickDetection Action #####");
            // XCover key toggles check-in/out; the Top key sends an emergency. Both are skipped
            // while the security dialog is showing.
            if (keyType == KeyType.XCover)
            {
                if (PrimaryOrganization.IsCheckInEnabled && !ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
                {
                    await CheckinCheckoutAsync();
                    // Handlers are invoked after the toggle, so subscribers pick up the changed
                    // status.
                    onUpdateHandler?.Invoke();
                }
                else
                {
                    Logger.Info("KnoxKeyMapping: Organization is disconnected or Checkin not enabled for organization or device os security is compromised");
                }
            }
            else if (keyType == KeyType.Top)
            {
                if (PrimaryOrganization.IsEmergencyEnabled && !ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
                {
                    try
                    {
                    // Exceptions thrown by the send itself propagate here and are logged; a failed
                    // SendTask comes back as UserEventStatus.Failed instead.
                    var (result, eventStatus) = await SendEmergencyAsync();
                    var localNotification = DiContainer.Default.Resolve<ILocalNotification>();
                    if(eventStatus == UserEventStatus.Completed)
                    {
                        localNotification.ShowLocalNotification(result, TextResources.emergency_using_top_key_notification_title, TextResources.emergency_notification_success_message,
                        EventType.Emergency);
                    }
                    else
                    {
                        localNotification.ShowLocalNotification(result, TextResources.emergency_using_top_key_notification_title, TextResources.emergency_notification_failure_message,
                          EventType.Emergency);
                    }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Send Emergency From Key Failed :" + ex.Message);
                    }
                }
                else
                {
                    Logger.Info("KnoxKeyMapping: Organization is disconnected or Emergency not enabled for organization or device os security is compromised");
                }
            }
        }

        /// <summary>
        /// Returns at once while a check-in event is active. Otherwise it runs on the thread pool
        /// and toggles by the primary's current status: CheckOut leads to a check-in, CheckIn to a
        /// checkout, and any other value is logged.
        /// </summary>
        private async Task CheckinCheckoutAsync()
        {
            if (IsCheckingIn) { return; }

            await Task.Run(async () =>
            {
                try
                {
                    switch (PrimaryOrganization.CheckinCheckoutStatus)
                    {
                        case CheckinCheckoutStatus.CheckOut:
                            await CheckinAsync();
                            break;
                        case CheckinCheckoutStatus.CheckIn:
                            await CheckoutAsync();
                            break;
                        default:
                            Logger.Error($"Error occured in checkin using XCover key click. Unknown Status {Instance.PrimaryOrganization.CheckinCheckoutStatus}");
                            break;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Exception: " + e);
                }
            });
        }

        /// <summary>
        /// When sending throws or returns null, the notification falls back to the first Checkout
        /// event in list order, and its status picks the success or failure message. No
        /// notification is shown if no such event exists.
        /// </summary>
        private async Task CheckoutAsync()
        {
            CheckoutEvent checkoutEvent = null;
            try
            {
                LocationReportingSender sender = new LocationReportingSender(Instance);
                checkoutEvent = await sender.SendCheckoutAsync();
            }
            catch (Exception e)
            {
                Logger.Error("Exception in CheckoutAsync: " + e);
            }

            // temp fix for BR 20310
            if (checkoutEvent == null)
            {
                checkoutEvent = (CheckoutEvent)Events.All
                     .Find(e => e.Type == EventType.Checkout);
            }
            if (checkoutEvent != null)
            {
                ILocalNotification localNotification =
                    DiContainer.Default.Resolve<ILocalNotification>();
                if (checkoutEvent.Status == UserEventStatus.Completed)
                {
                    localNotification.ShowLocalNotification(checkoutEvent.Id,
                    TextResources.checkin_checkout_notification_title, TextResources.checkout_notification_success_message, EventType.Checkout);
                }
                else
                {
                    localNotification.ShowLocalNotification(checkoutEvent.Id,
                    TextResources.checkin_checkout_notification_title, TextResources.checkout_notification_failure_message, EventType.Checkout);
                }
            }

        }

        /// <summary>
        /// Mirrors CheckoutAsync: the sent check-in event, or else the first stored Checkin event,
        /// decides which notification is shown.
        /// </summary>
        private async Task CheckinAsync()
        {
            CheckinEvent checkinEvent = null;
            try
            {
                LocationReportingSender sender = new LocationReportingSender(Instance);
                checkinEvent = await sender.SendCheckinAsync();
            }
            catch (Exception e)
            {
                Logger.Error("Exception in CheckinAsync: " + e);
            }

            // temp fix for BR 20310
            if (checkinEvent == null)
            {
                checkinEvent = (CheckinEvent)Events.All
                     .Find(e => e.Type == EventType.Checkin);
            }
            if (checkinEvent != null)
            {
                ILocalNotification localNotification =
                    DiContainer.Default.Resolve<ILocalNotification>();

                if (checkinEvent.Status == UserEventStatus.Completed)
                {
                    localNotification.ShowLocalNotification(checkinEvent.Id,
                    TextResources.checkin_checkout_notification_title, TextResources.checkin_notification_success_message, EventType.Checkin);
                }
                else
                {
                    localNotification.ShowLocalNotification(checkinEvent.Id,
                    TextResources.checkin_checkout_notification_title, TextResources.checkin_notification_failure_message, EventType.Checkin);
                }
            }
        }

        /// <summary>
        /// Refreshes configuration first and then categories, one after the other; both pollers
        /// exist only between InitAsync and InnerDispose.
        /// </summary>
        public async Task RefreshConfigurationAsync(int orgId)
        {
            await organizationConfigurationPoller.RefreshAsync(orgId);
            await refreshCategories(orgId);
        }

        /// <summary>
        /// Refreshes configuration only, leaving categories untouched.
        /// </summary>
        public async Task RefreshConfigurationForAccessTokenAsync(int orgId)
        {
            await organizationConfigurationPoller.RefreshAsync(orgId);
        }

        private async Task refreshCategories(int orgId)
        {
            await eventCategoriesPoller.RefreshAsync(orgId);
        }

        /// <summary>
        /// Passed to IwsServer as a callback, and clears both the session id and the access token.
        /// </summary>
        private void ResetPublishSession()
        {
            publishSessionId = null;
            apiAccessToken = null;
        }

        /// <summary>
        /// Logs in with the operator password and keeps the session id, which the SDK fallbacks of
        /// the two service getters reuse.
        /// </summary>
        public async Task<IPublishingService> LoginToPublishServiceAsync(string operatorPassword, CancellationToken token = default(CancellationToken))
        {
            publishSessionId = await new PublisherLogin(
                PrimaryOrganization, PrimaryOrganization.User).ExecuteAsync(operatorPassword, token);

            return new PublishingSDKService(
                new IwsServer(PrimaryOrganization, ResetPublishSession),
                publishSessionId, false);
        }

        /// <summary>
        /// Fallback mode takes precedence over smart-card authentication. Unknown organization ids
        /// and other authentication methods get APIContext.Instance.
        /// </summary>
        public IAPIContext GetAPIContext(int orgId)
        {
            if (Configurations.TryGetValue(orgId, out var organization))
            {
                if (organization.IsUserAuthenticationInFallbackMode)
                {
                    return APIContext.Instance;
                }
                if (organization.UserAuthMethod == UserAuthenticationMethod.SMARTCARD)
                {
                    return SmartCardAPIContext.Instance;
                }
            }
            return APIContext.Instance;
        }

        /// <summary>
        /// When the organization has no API URL, it calls IsAPIAvailable first, discarding the
        /// result, before building the service. A missing orgId throws at the indexer.
        /// </summary>
        public async virtual Task<APIUsersSummaryService> GetAOAPIService(int orgId)
        {
            Organization organization = Configurations[orgId];
            if (string.IsNullOrEmpty(organization.UrlAPI))
            {
                await APIContext.Instance.IsAPIAvailable(organization);
            }
            return new APIUsersSummaryService(organization);
        }
        /// <summary>
        /// Three outcomes. Without the product API, it reuses the login session id, or returns null
        /// if there is none. With the API and platform support, it returns the API service.
        /// Otherwise it fetches an access token and returns an SDK service, or null when no token
        /// is available.
        /// </summary>
        public async virtual Task<IPublishingService> GetPublishService()
        {
            bool isProductApiAvailable = await APIContext.Instance.IsAPIAvailable(Instance.PrimaryOrganization);
            Logger.Info($"Product API Available: {isProductApiAvailable}");
            if (!isProductApiAvailable)
            {
                if (publishSessionId == null)
                {
                    return null;
                }
                return new PublishingSDKService(
                    new IwsServer(PrimaryOrganization, ResetPublishSession), publishSessionId, false);
            }
            if (DiContainer.Default.Resolve<IPlatformFeatures>().IsPublishingAPISupported())
            {
                return new PublishingAPIService();
            }
            var sdkService = new PublishingSDKService();
            apiAccessToken = await sdkService.GetAccessTokenAsync(PrimaryOrganization.Id, PrimaryOrganization.Code);
            if (string.IsNullOrEmpty(apiAccessToken))
            {
                return null;
            }
            return new PublishingSDKService(new IwsServer(PrimaryOrganization, ResetPublishSession), apiAccessToken, true);
        }

        /// <summary>
        /// Availability is checked for the event's organization, but both SDK fallbacks build their
        /// server and token from PrimaryOrganization.
        /// </summary>
        public async Task<IAlertReportingService> GetAlertReportingService(PublishEvent publishEvent)
        {
            bool isProductApiAvailable = await APIContext.Instance.IsAPIAvailable(Configurations[publishEvent.OrganizationId]);
            Logger.Info($"Product API Available: {isProductApiAvailable}");
            if (!isProductApiAvailable)
            {
                if (publishSessionId == null)
                {
                    return null;
                }

                return new SDKAlertReportingService(
                    new IwsServer(PrimaryOrganization, ResetPublishSession), publishSessionId, false);
            }
            if (publishEvent.IsReportingApiSupported())
            {
                return new APIAlertReportingService(Configurations[publishEvent.OrganizationId]);
            }
            Logger.Info("Get Access Token for reporting");
            var sdkService = new SDKAlertReportingService();
            apiAccessToken = await sdkService.GetAccessTokenAsync(PrimaryOrganization.Id, PrimaryOrganization.Code);
            if (string.IsNullOrEmpty(apiAccessToken))
            {
                return null;
            }
            return new SDKAlertReportingService(new IwsServer(PrimaryOrganization, ResetPublishSession),
                apiAccessToken, true);
        }

        public async Task RefreshCategoriesAsync(int orgId)
        {
            await eventCategoriesPoller.RefreshAsync(orgId);
        }

        /// <summary>
        /// Polls Instance.IsTracking every 100 ms on the thread pool, and returns only once the
        /// tracking event is no longer active.
        /// </summary>
        private async Task WaitForTrackMe()
        {
            await Task.Run(async () =>
            {
                while (Instance.IsTracking)
                {
                    await Task.Delay(100);
                }
            });
        }

        /// <summary>
        /// Disposes the event store and both pollers and nulls them. The download-manager and
        /// provider dictionaries are dropped as well.
        /// </summary>
        private void InnerDispose()
        {
            if (Events != null)
            {
                Events.Dispose();
                Events = null;
            }
            if (eventCategoriesPoller != null)
            {
                eventCategoriesPoller.Dispose();
                eventCategoriesPoller = null;
            }
            if (organizationConfigurationPoller != null)
            {
                organizationConfigurationPoller.Dispose();
                organizationConfigurationPoller = null;
            }
            if (MediaDownloadManagers != null)
            {
                MediaDownloadManagers = null;
            }
            if (MediaProviders != null)
            {
                MediaProviders = null;
            }
        }

        public void Dispose()
        {
            InnerDispose();
        }

        /// <summary>
        /// Continues the active tracking event, if any, after a connect. It is async void, so
        /// failures are only logged here.
        /// </summary>
        public async void InitTrackMe()
        {
            try
            {
                var orgEvent = Events.ActiveTrackingEvent;
                if (orgEvent != null)
                {
                    Tracking sender = new Tracking(Instance);
                    await sender.ContinueTracking(orgEvent);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to resume tracking: " + ex.Message);
            }
        }

        /// <summary>
        /// Lets the location-tracking view model start or stop tracking for the primary
        /// organization; failures are logged, not rethrown.
        /// </summary>
        public async Task InitLocationTrackingAsync()
        {
            try
            {
                await LocationTrackingViewModel.Instance.StartOrStopLocationTrackingAsync(
                    Instance.PrimaryOrganization, false);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to resume silent ping: " + ex.Message);
            }
        }

        /// <summary>
        /// Only requests cancellation; tracking ends asynchronously, which is why
        /// InnerDisconnectAsync follows this with WaitForTrackMe.
        /// </summary>
        public void StopTrackMe()
        {
            var orgEvent = Events.ActiveTrackingEvent;
            if (orgEvent != null)
            {
                orgEvent.TokenSource.Cancel();
            }
        }

        /// <summary>
        /// Builds a timed location request from the primary's emergency accuracy and its first two
        /// timeouts, so EmergencyLocationTimeouts needs at least two entries. It then awaits the
        /// event's SendTask. A fault there returns Failed and otherwise Completed, both with the
        /// event id.
        /// </summary>
        public async Task<(int, UserEventStatus)> SendEmergencyAsync()
        {
            Logger.Info("##### Trying to Send Emergency #####");
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            Organization organization = Instance.PrimaryOrganization;
            locationRequest = new TimedLocationRequest(
             organization.EmergencyLocationDesiredAccuracy, organization.EmergencyLocationTimeouts[0], organization.EmergencyLocationTimeouts[1], tokenSource.Token
         );
            var sender = new ReportSender(Instance);
            EmergencyEvent orgEvent = await sender.SendEmergencyAsync(locationRequest, true);
            try
            {
                await orgEvent.SendTask;
            }
            catch (Exception ex)
            {
                Logger.Error("Send Emergency From Button Failed :" + ex.Message);
                return (orgEvent.Id, UserEventStatus.Failed);
            }
            Logger.Info("##### Send Emergency From Button Successfully #####");
            return (orgEvent.Id, UserEventStatus.Completed);
        }
    }
}
