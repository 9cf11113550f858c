/*
 * Backs the home screen's event list: it copies events from the current organization connection,
 * filters them with a shared static filter and tells the view through OnNewDataReady. A 10-second
 * timer re-runs the filter on the UI thread. OnResume subscribes to event updates and restarts the
 * timer, and OnPause stops both, so the two calls must alternate. The class also opens an alert
 * whose id came from a push message once it appears, and shows version-expiry UI from message-bus
 * events, deferring it while the screen is not up. Refresh methods reload events for each
 * configured organization in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;

using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Location;

using GarvaRel.Shared.Services;
using ModernHttpClient;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Interface;
using Res;
using DSoft.Messaging;
using Plugin.Connectivity;
using GarvaRel.Shared.Services.EmergencyNumber;
using GarvaRel.Shared.ViewModel.Collaboration;
using GarvaRel.Shared.ViewModel.Registration;

namespace GarvaRel.Shared.ViewModel
{
    public class HomeViewModel : ViewModel
    {
        public enum FilterType { All, Inbox, Emergency }

        /// <summary>
        /// 10 * 1000 ms = 10 seconds, used as both the timer's first delay and its period.
        /// </summary>
        const int DelayTimeMs = 10 * 1000;

        /// <summary>
        /// Static, so the chosen filter carries over to the next HomeViewModel instance.
        /// </summary>
        public static FilterType Filter { get; set; }
        /// <summary>
        /// DateTime.MaxValue means no pending expiry. An expiry event that arrives while the screen
        /// is down stores its date here for OnResume.
        /// </summary>
        public static DateTime ExpirationDate { get; set; } = DateTime.MaxValue;

        Services.Events events;
        public Action OnNewDataReady { get; set; }
        public bool IsRefreshing { get; private set; }
        /// <summary>
        /// A copied snapshot of events.All that changes only when UpdateAllEvents runs.
        /// </summary>
        public List<IEvent> AllEvents { get; private set; }

        List<IEvent> filteredList;

        /// <summary>
        /// Returns a copy, so the view can hold or change it without affecting the filtered list.
        /// </summary>
        public List<IEvent> GetEventList() { return new List<IEvent>(filteredList); }

        public LocationPod UserCurrentLocation { get; private set; }


        Timer timer;

        readonly Action<IEvent, bool> openDetailView;
        readonly Action openSwitchOrganization;
        readonly Action scrollToTop;
        readonly Action openCollabView;
        private Action AutoEnrollUserForCollaboration;
        /// <summary>
        /// One permit, so overlapping auto-enroll checks run one after another.
        /// </summary>
        readonly SemaphoreSlim semaphoreAutoEnroll = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Once set it is not reset here, so later checks only clear the organization's
        /// auto-enrolment flag.
        /// </summary>
        private bool isAutoEnrollmentStarted = false;
        #region Set remote id for waiting
        /// <summary>
        /// The idfor waiting for event from push.
        /// </summary>
        string idForwaitingForEventFromPush;
        #endregion

        public HomeViewModel (Action newDataReady, Action<IEvent, bool> openDetailView, Action openSwitchOrganization, Action scrollToTop, Action openCollabView, Action AutoEnrollUserForCollaboration = null) {

			this.scrollToTop = scrollToTop;
			OnNewDataReady = newDataReady;
			this.openDetailView = openDetailView;
			this.openSwitchOrganization = openSwitchOrganization;
			this.openCollabView = openCollabView;
            this.AutoEnrollUserForCollaboration = AutoEnrollUserForCollaboration;
            // The events source must be set before UpdateAllEvents copies from it.
            events = OrganizationConnection.Instance.Events;
            UpdateAllEvents ();

			// The timer starts right away, before OnResume; its thread-pool callback runs
			// ReloadList on the UI thread.
			timer = new Timer (RefreshCells, null, DelayTimeMs, DelayTimeMs);
            Settings.Instance.ShouldReadAppConfiguration = false;
            EmergencyNumberResolver.Resolve();
        }
        
		public void OnCreate()
        {
            ListenToVersionExpiery();
            // A pending email verification sends the user to switch organization before the
            // profile check below.
            if (Settings.Instance.EmailUnderVerification != null) {
                openSwitchOrganization();
                return;
            }
            var lastVisited = Settings.Instance.RecentConnectedOrganizationId;
			if (lastVisited > 0) {
				Organization org;
				if (OrganizationConnection.Configurations.TryGetValue (lastVisited, out org))
				{
                    if (!org.ProfileVisitedAfterRegistration)
					{
                        // For the last-connected organization, when its profile was not yet
                        // visited and neither My Profile support nor its page is on, it is marked
                        // visited, the remembered id is reset to -1 and the change is saved. This
                        // runs once per organization.
                        if (!org.IsMyProfileSupported && !org.IsMyProfilePageEnabled)
                        {
                            org.ProfileVisitedAfterRegistration = true;
                            Settings.Instance.RecentConnectedOrganizationId = -1;
                            DiContainer.Default.Resolve<IDao>().Update(org);
                        }
					}
				}
            }
		}
        public bool IsEmergencyEnabled => OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled;
        public bool IsReportsEnabled => OrganizationConnection.Instance.PrimaryOrganization.IsReportsEnabled;
        public bool IsCheckInEnabled => OrganizationConnection.Instance.PrimaryOrganization.IsCheckInEnabled;
        public bool IsTrackMeEnabled => OrganizationConnection.Instance.PrimaryOrganization.IsTrackMeEnabled;
        public void WaitForEvent(string remoteId)
        {
            // If the alert is not yet present, the id stays stored and every ReloadList, including
            // the timer's, checks again.
            idForwaitingForEventFromPush = remoteId;
            CheckIfWaitingForEventFromPush();
        }

        public async void CheckAndAutoEnrollUserForCollaboration()
        {
            await semaphoreAutoEnroll.WaitAsync();
            try
            {
            if (!isAutoEnrollmentStarted)
            {
                isAutoEnrollmentStarted = true;
                var collaborationViewModel = new CollaborationViewModel(null,null);
                // This instance is created only to ask whether enrolment should start.
                if (await collaborationViewModel.ShouldStartAutoEnrollmentAsync(OrganizationConnection.Instance.IsCollaborationEnabled))
                {
                    AutoEnrollUserForCollaboration?.Invoke();
                }
                else
                {
                    OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted = false;
                }
            }
            else
            {
                OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted = false;
            }
            }
            finally
            {
                semaphoreAutoEnroll.Release();
            }
        }
        
        void CheckIfWaitingForEventFromPush()
        {
            // The id saved in Settings from a push is used only when no id was set directly.
            if (string.IsNullOrEmpty(idForwaitingForEventFromPush)
                && !string.IsNullOrEmpty(Settings.Instance.MessageIdFromPush))
            {
                idForwaitingForEventFromPush = Settings.Instance.MessageIdFromPush;
            }

            Logger.Verbose("CheckIfWaitingForEventFromPush:" + idForwaitingForEventFromPush + "_" + Settings.Instance.MessageIdFromPush);
            if (idForwaitingForEventFromPush == null)
            {
                return;
            }

            var alert = OrganizationConnection.Instance.Events.FindAlert(idForwaitingForEventFromPush);
            if (alert != null)
            {
                // The alert is added only when no alert with the same RemoteId is listed. Both
                // stored ids are cleared before the detail view opens, so the alert opens once.
                var sameEvent = OrganizationConnection.Instance.Events.All.FindAll(e => e.Type == EventType.Alert).Where(x => ((Alert)x).RemoteId.Equals(idForwaitingForEventFromPush)).ToList();
                if (sameEvent.Count == 0)
                {
                    OrganizationConnection.Instance.Events.AddEvent(alert);
                }
                idForwaitingForEventFromPush = null;
                Settings.Instance.MessageIdFromPush = null;
                openDetailView(alert, true);
            }
        }

        public void CheckIfEventAvailable(int eventId,EventType eventType)
        {
            var eventItem = OrganizationConnection.Instance.Events.All.Find(x => x.Id == eventId && x.Type == eventType);
            if(eventItem != null)
            {
                openDetailView(eventItem, true);
            }
        }


        void OnNewEvent()
        {
            // New events scroll the list to the top only when no pull-to-refresh is running.
            if (!IsRefreshing)
            {
				scrollToTop();
            }
        }

        private async Task TestForVersionExpiration(DateTime expiryTime)
        {
            // Listening stops while the update UI is shown so further expiry events do not stack
            // dialogs. The finally block registers again even if Show throws.
            StopListeningToVersionExpiery();
            try
            {
                await DiContainer.Default.Resolve<IVersionUpdateUI>().Show(expiryTime);
            }
            finally
            {
                ListenToVersionExpiery();
            }
        }

        public void ListenToVersionExpiery()
        {
            MessageBus.Default.Register<VersionExpieryEvent>(OnVersionExperationEvent);
        }

        public void StopListeningToVersionExpiery()
        {
            
            MessageBus.Default.DeRegister<VersionExpieryEvent>(OnVersionExperationEvent);
        }

        bool HomeScreenIsUp = false;

        async void OnVersionExperationEvent(object sender, MessageBusEvent expiryEvent)
        {
            var versionExpiery = expiryEvent as VersionExpieryEvent;
            
            // While the home screen is not up, the date is stored and OnResume shows the UI later.
            if (!HomeScreenIsUp)
            {
                ExpirationDate = versionExpiery.ExpiryDate;
                return;
            }

            await TestForVersionExpiration(versionExpiery.ExpiryDate);
        }

		public async void OnResume()
        {
            // When offline with jailbreak protection enabled, a read of that setting is queued and
            // started.
            if (!CrossConnectivity.Current.IsConnected && PlatformFeaturesExtensions.IsJailbreakEnabledForVPS())
            {
                ReadChangeInConfigurationSetting setting = new ReadChangeInConfigurationSetting();
                setting.RequestType = "jailbreakprotection";
                // Queue operation for read setting
                ChangeConfigurationManager.Instance.QueueOperation(setting);
                ChangeConfigurationManager.Instance.ExecuteNextOperation();
            }
            if(OrganizationConnection.Instance != null) {
				events = OrganizationConnection.Instance.Events;
				// OnPause removes these handlers, so calling OnResume twice without OnPause would
				// attach them twice.
				events.OnUpdateHandler += RefreshAllEvent;
				events.OnNewEvent += OnNewEvent;
            }
            timer.Change (DelayTimeMs, DelayTimeMs);
            var waitingId = Settings.Instance.MessageIdFromPush;

            if (!string.IsNullOrWhiteSpace(waitingId))
			{
				WaitForEvent(waitingId);
			}

            // Shows any expiry stored while the screen was down.
            if (ExpirationDate != DateTime.MaxValue)
            {
                await TestForVersionExpiration(ExpirationDate);
            }
            if (Settings.Instance.IsFromCollaborationPush)
            {
                openCollabView();
            }

            // Set only after the resume steps finish, so expiry events that arrive during them are
            // stored rather than shown.
            HomeScreenIsUp = true;
		}

		public void OnPause ()
		{
            HomeScreenIsUp = false;
			// -1 for both values turns the timer off until OnResume restarts it.
			timer.Change (-1, -1);
			// Removes handlers from the events object captured in the last OnResume.
			events.OnUpdateHandler -= RefreshAllEvent;
			events.OnNewEvent -= OnNewEvent;
		}

		public void ShowOneTimePushTokenChangedMessage()
		{
			if (!Settings.Instance.ShowPushTokenChangedMessage) {
				return;
			}
			Logger.Info ("Show message dialog to user ask him to diconnect and reconnect");
			ShowDialog (Res.strings.action_required,
				Res.strings.reconnect_for_push, Res.strings.OK);
			// Cleared after the dialog is shown, so the message appears only once.
			Settings.Instance.ShowPushTokenChangedMessage = false;
		}

		#region outside initiated call to refresh the view. like - system text is changed, so reload the cells. 

		/// <summary>
		/// Refreshs all events based on SystemText update.  
		/// </summary>
		public void RefreshAllEvent()
		{
			// The copy and the reload run together on the UI thread, so the view never sees a list
			// built from stale events.
			RunOnUiThread(() =>
			{
				UpdateAllEvents();
				ReloadList();
			});
		}

		#endregion

		void RefreshCells (object state)
		{
			// The timer callback runs on a thread-pool thread, so the reload is marshalled to the
			// UI thread.
			RunOnUiThread(() => ReloadList ());
		}

		void UpdateAllEvents()
		{
			if (events != null) {
				// Copies the list so later changes to events.All do not show until the next
				// update.
				AllEvents = new List<IEvent> (events.All);
			} else {
				Logger.Info ("Events null. cannot update all events.");
			}
		}

		public void AllButtonClicked()
		{
			// Choosing the active filter again does nothing and skips the reload.
			if (Filter == FilterType.All) {
				return;
			}

			Filter = FilterType.All;
			ReloadList ();
		}

		public void InboxButtonClicked()
		{
			if (Filter == FilterType.Inbox) {
				return;
			}

			Filter = FilterType.Inbox;
			ReloadList ();
		}

		public void ReloadList ()
		{
			switch (Filter) {
			case FilterType.All:
				// The All filter shares the AllEvents list itself. Inbox builds a new list holding
				// only alerts and personnel accountability events.
				filteredList = AllEvents;
				break;
			case FilterType.Inbox:
				filteredList = AllEvents.FindAll (e => e.Type == EventType.Alert || e.Type == EventType.PersonnelAccountabilityEvent);
				break;
			}

			if (OnNewDataReady != null) {
				OnNewDataReady ();
			}
            // Each reload, whether from the timer or an update, retries a pending push alert.
            CheckIfWaitingForEventFromPush();

        }

		public async void RefreshEvents(Action onRefreshStarted, Action onRefreshFinished)
		{
		    try {
				IsRefreshing = true;
                onRefreshStarted();
                // Organizations refresh one at a time. The first exception stops the rest, and
                // finally still clears IsRefreshing and calls onRefreshFinished.
                foreach (var organization in OrganizationConnection.Configurations.Values)
                {
                     await events.RefreshAsync(organization.Id);
                }
			} catch (Exception exception) {
                ErrorHandler.Handle(exception, Error.MobileNotifierGenericAlertsFetch);
			} finally {
				IsRefreshing = false;
                onRefreshFinished();
			}
		}

        public async void RefreshAlertAsync(Action onRereshFinishedAppShortcut)
        {
            try
            {
                using (await CreateBusyIndicator(strings.fetch_alert, null))
                {
                    // Takes the current events source again before refreshing, in case the
                    // connection's events object has changed.
                    events = OrganizationConnection.Instance.Events;
                    foreach (var organization in OrganizationConnection.Configurations.Values)
                    {
                        await events.RefreshAsync(organization.Id);
                    }

                    Logger.Verbose("Refreshing AlertAsync");
                }
            }
            catch (Exception exception)
            {
				ErrorHandler.Handle(exception, Error.MobileNotifierGenericAlertsFetch);
			}
			finally
            {
                // Runs on success and failure alike, so the shortcut caller is always told the
                // refresh ended.
                onRereshFinishedAppShortcut();
            }
        }
    }
}
