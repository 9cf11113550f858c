/*
 * Holds the bottom navigation bar state: feature flags read live from the primary organization,
 * and an unread alert count refreshed when the events store raises its update event. AddHandler
 * and RemoveHandler must be paired, so that ReloadData and UpdateFeatures are attached to and
 * detached from the shared OrganizationConnection events together. One constructor wires the alert
 * and feature callbacks; the other wires only the collaboration auto-enrollment callback.
 * Auto-enrollment checks are serialized through a one-slot semaphore, so concurrent calls run one
 * at a time.
 */
using System;
using System.Threading;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.Collaboration;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    public class BottomBarViewModel : ViewModel
    {
        private Action OnNewAlerts;
        private Action UpdateFeatures;
        private Action AutoEnrollUserForCollaboration;

        public string AlertButtonText => strings.alerts;

        public bool IsCenterKnobNeeded => IsEmergencyEnabled || IsReportEnabled;

        public bool EmergencyAndReportEnabled => IsEmergencyEnabled && IsReportEnabled;

        public bool IsReportEnabled => OrganizationConnection.Instance.PrimaryOrganization.IsReportsEnabled;

        public bool IsEmergencyEnabled => OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled;

        public bool IsAlertEnabled => true;

        public int MessagesCount { get; private set; }

        /// <summary>
        /// An initial and maximum count of 1 makes this a mutex around the async auto-enroll check.
        /// </summary>
        private readonly SemaphoreSlim semaphoreAutoEnroll = new SemaphoreSlim(1, 1);

        public BottomBarViewModel(Action OnNewAlerts, Action UpdateFeatures)
        {
            this.OnNewAlerts = OnNewAlerts;
            this.UpdateFeatures = UpdateFeatures;
        }
        public BottomBarViewModel(Action autoEnrollUserForCollaboration)
        {
            AutoEnrollUserForCollaboration = autoEnrollUserForCollaboration;
        }

        /// <summary>
        /// Nothing is attached when the connection or its Events is null. Both handlers are
        /// attached together, matching the two that RemoveHandler detaches.
        /// </summary>
        public void AddHandler()
        {
            if (OrganizationConnection.Instance != null && OrganizationConnection.Instance.Events != null)
            {
                OrganizationConnection.Instance.Events.OnUpdateHandler += ReloadData;
                OrganizationConnection.Instance.OnUpdateHandler += UpdateFeatures;
            }
            else
            {
                Logger.Info("Events are null.Cannot attach handler.");
            }
        }

        /// <summary>
        /// MessagesCount is copied from UnreadAlertsCount before OnNewAlerts is called, so the
        /// callback sees the new count.
        /// </summary>
        public void ReloadData()
        {
            if (OrganizationConnection.Instance != null && OrganizationConnection.Instance.Events != null)
            {
                MessagesCount = OrganizationConnection.Instance.Events.UnreadAlertsCount;
                OnNewAlerts();
            }
            else
            {
                Logger.Info("Events are null.Cannot reload data.");
            }
        }

        public void RemoveHandler()
        {
            OrganizationConnection.Instance.Events.OnUpdateHandler -= ReloadData;
            OrganizationConnection.Instance.OnUpdateHandler -= UpdateFeatures;
        }

        /// <summary>
        /// If auto-enrolment is already marked as started, the flag is reset to false and nothing
        /// else runs. Otherwise a CollaborationViewModel decides whether to enroll, and the flag is
        /// set false when it declines. The callback is invoked with ?. because only the second
        /// constructor sets it.
        /// </summary>
        public async void CheckAndAutoEnrollUserForCollaboration()
        {
            await semaphoreAutoEnroll.WaitAsync();
            try
            {
            if (!OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted)
            {
                var collaborationViewModel = new CollaborationViewModel(null, null);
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
                // In a finally block, so the semaphore is released even when an exception occurs above.
                semaphoreAutoEnroll.Release();
            }
        }
    }
}
