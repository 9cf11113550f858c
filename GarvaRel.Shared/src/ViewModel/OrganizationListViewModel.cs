/*
 * Lists every organization stored in the DAO as an OrganizationEntry and tracks which list
 * positions are currently connected. PopulateOrgList must run before position-based calls, because
 * CellClicked and PerformConnection index the array directly. Taps on connected rows go to
 * connectedAction. Other taps pass collaboration, location and SLA gates before connecting and
 * making the organization primary. The view is told the outcome through the callbacks supplied to
 * the constructor.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.Registration;
using Shared.Interface;
using Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel
{
    public class OrganizationListViewModel : RegistrationViewModel
    {
        /// <summary>
        /// Holds the last connected index found by the scan, which is the highest one, or NullValue
        /// when nothing is connected.
        /// </summary>
        public int ConnectedOrgPosition { get; private set; }
        public List<int> ConnectedOrgPositionsList { get; private set; }
        private const int NullValue = -1;
        /// <summary>
        /// True whenever a connection singleton exists, even if it holds no configurations.
        /// </summary>
        public bool IsConnectedToOrg => OrganizationConnection.Instance != null ? true : false;
        public string ScreenTitle => IsConnectedToOrg ? Res.strings.manage_organization : Res.strings.select_organization;
        /// <summary>
        /// Set by CellClicked and InfoClicked. PerformConnection reads it to pick the organization
        /// to connect.
        /// </summary>
        public int selectedPosition;

        /// <summary>
        /// Starts empty so the count methods return 0 before PopulateOrgList has run.
        /// </summary>
        private OrganizationEntry[] Organizations = new OrganizationEntry[0];
        private Action<int> connectedAction;
        private Action<int> infoButtonAction;
        private Action onSwitchFinished;
        private readonly Action onCancelSwitch;
        private readonly Action onAddOrganization;

        public OrganizationListViewModel(object context, Action<int> connectedAction, Action<int> infoButtonAction, Action onSwitchFinish, Action onCancelSwitch, Action onAddOrganization = null) : base(context)
        {
            ConnectedOrgPositionsList = new List<int>();
            ConnectedOrgPosition = NullValue;
            selectedPosition = NullValue;
            this.connectedAction = connectedAction;
            this.infoButtonAction = infoButtonAction;
            this.onSwitchFinished = onSwitchFinish;
            this.onCancelSwitch = onCancelSwitch;
            this.onAddOrganization = onAddOrganization;
        }

        public void OnCreate()
        {

            // Adding pending organization.
            if (Settings.Instance.EmailUnderVerification != null)
            {
                // A pending email verification goes straight to the add-organization flow.
                // onAddOrganization is optional in the constructor and is invoked only when set.
                onAddOrganization?.Invoke();
                return;
            }
        }


        public int GetTotalNumberOfEntries() => Organizations.Length;

        /// <summary>
        /// Walks the array linearly; a negative or too-large position returns null instead of
        /// throwing.
        /// </summary>
        public OrganizationEntry GetMenuByPosition(int pos)
        {
            int count = 0;
			foreach(var menuEntry in Organizations)
            {
				if (count == pos)
                {
                    return menuEntry;
                }
                count++;
			}
            return null;
        }

        /// <summary>
        /// Both section methods return the total entry count; the section number is ignored.
        /// </summary>
        public int GetNumOfSection() => Organizations.Length;
        public int GetNumOfMenusInSection(int sectionNum) => Organizations.Length;

        /// <summary>
        /// async void, so the caller cannot await the connection. A position outside the populated
        /// array throws when indexing.
        /// </summary>
        public async void CellClicked(int position)
        {
            selectedPosition = position;
            var org = Organizations[selectedPosition].Organization;
            if (ConnectedOrgPositionsList.Contains(selectedPosition)) //When organization list screen open from left navigation and tap on already conneceted org, its details page open.
            {
                connectedAction(org.Id);
            }
            else
            {
                // A first connection is always allowed. Adding another needs collaboration
                // initialisation to be complete; otherwise a dialog is shown and the flow ends
                // through onCancelSwitch.
                var isOkToConnect = false;
                if (ConnectedOrgPositionsList.Count == 0)
                {
                    isOkToConnect = true;
                }
                else if (IsCollabInitCompleted)
                {
                    isOkToConnect = true;
                }
                else
                {
                    ShowDialog("", Res.strings.collaboration_init_completed, Res.strings.OK);
                }
                if (isOkToConnect && !await LocationTrackingConfirmationDialogBeforeChangePrimaryOrgAsync())
                {
                    isOkToConnect = false;
                }
                if (isOkToConnect)
                {
                    if (!await SLAConfirmationDialogBeforeChangePrimaryOrgAsync())
                    {
                        onCancelSwitch();
                    }
                    else
                    {
                        // The switch-flow flag is set before connecting, so paired-device logic
                        // can see that the change came from this screen.
                        PairedDeviceViewModel.Instance.ComingFromSwitchFlow = true;
                        using (await CreateBusyIndicator(Res.strings.connecting_to_organization))
                        {
                            await PerformConnection();
                        }
                    }
                }

                else
                {
                    onCancelSwitch();
                }
            }

        }
        /// <summary>
        /// On success, the position is recorded as connected and made current, then
        /// onSwitchFinished runs. On failure, onSwitchFinished is not called.
        /// </summary>
        private async Task PerformConnection()
        {
            var org = Organizations[selectedPosition].Organization;
            try
            {
                await org.Login();
                await OrganizationConnection.ConnectAsync(org);
                OrganizationConnection.SetOrganizationAsPrimary(org);
                if (await LocationTrackingViewModel.Instance.IsAdminEnforcedSLAPresentAsync())
                {
                    LocationTrackingViewModel.Instance.IsUserStartedLocationTracking = true;
                }
                await OrganizationConnection.Instance.InitLocationTrackingAsync();
                if (!ConnectedOrgPositionsList.Contains(selectedPosition))
                {
                    ConnectedOrgPositionsList.Add(selectedPosition);
                }
                ConnectedOrgPosition = selectedPosition;
                onSwitchFinished();
            }
            catch (Exception ex)
            {
                //Lets test, because we may have others disconnected orgs
                if (!Settings.Instance.IsOrganizationConnected)
                {
                    await DisconnectBTEDeviceAsync();
                }
                if (OrganizationConnection.Configurations != null && OrganizationConnection.Configurations.ContainsKey(org.Id))
                {
                    OrganizationConnection.Configurations.Remove(org.Id);
                }
                if (OrganizationConnection.Configurations == null || OrganizationConnection.Configurations.Count == 0)
                {
                    Settings.Instance.ClearPrimaryOrganization();
                }
                SendLogErrorHandler.Handle(ex);
            }

        }
        public void InfoClicked(int position)
        {
            selectedPosition = position;
            infoButtonAction(position);
        }
        /// <summary>
        /// Rebuilds the connected positions from scratch. Example: entries A, B, C with B and C
        /// connected give the list [1, 2] and position 2.
        /// </summary>
        private void GetConnectedOrganizationsPosition()
        {
            if (!IsConnectedToOrg)
            {
                ConnectedOrgPositionsList.Clear();
                ConnectedOrgPosition = NullValue;
                return;
            }
            ConnectedOrgPositionsList.Clear();
            for (int i = 0; i < Organizations.Length; i++)
            {
                var id = Organizations[i].Organization.Id;
                if (OrganizationConnection.Configurations.ContainsKey(id))
                {
                    if (!ConnectedOrgPositionsList.Contains(i))
                    {
                        ConnectedOrgPositionsList.Add(i);
                    }
                    ConnectedOrgPosition = i;
                }
            }
        }

        /// <summary>
        /// Entries follow the order in which the DAO returns organizations, and connected positions
        /// are recomputed against that order.
        /// </summary>
        public async Task PopulateOrgList()
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            var connectedOrgs = await dao.LoadAll<Organization>();
            List<OrganizationEntry> connectedOrgLst = new List<OrganizationEntry>();
            foreach (var org in connectedOrgs)
            {
                connectedOrgLst.Add(new OrganizationEntry(org));
            }
            Organizations = connectedOrgLst.ToArray();
            GetConnectedOrganizationsPosition();
        }
        public async Task DisconnectBTEDeviceAsync()
        {
            // Disconnects only when a BLE device is currently connected; otherwise it does
            // nothing.
            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice != null)
            {
                await PairedDeviceViewModel.Instance.DisconnectBLEDeviceManualAsync();
            }
        }

        /// <summary>
        /// Wraps one organization for a list row. The feature summary is computed once at
        /// construction, so later flag changes do not update it.
        /// </summary>
        public class OrganizationEntry
        {
            private readonly Organization organization;

            public Organization Organization => organization;
            public string Title => organization.Name;
            public OrganizationIcon OrganizationLogo => organization.Icon;
            public string Features { get; private set; }

            public OrganizationEntry(Organization organization)
            {
                this.organization = organization;
                Features = FeaturesToString(organization);
            }

            /// <summary>
            /// Always begins with the alerts label, then appends each enabled feature's label with
            /// a comma separator. Example: emergencies and track-me enabled give alerts,
            /// emergencies, track me.
            /// </summary>
            private static string FeaturesToString(Organization org)
            {
                StringBuilder featuresListBuilder = new StringBuilder(Res.strings.alerts);

                featuresListBuilder.Append(org.IsEmergencyEnabled ? ", " + Res.strings.emergencies : "");
                featuresListBuilder.Append(org.IsReportsEnabled ? ", " + Res.strings.reports : "");
                featuresListBuilder.Append(org.IsCheckInEnabled ? ", " + Res.strings.check_in : "");
                featuresListBuilder.Append(org.IsTrackMeEnabled ? ", " + Res.strings.track_me : "");
                featuresListBuilder.Append(org.IsPublishingEnabled ? ", " + Res.strings.alert_publishing : "");

                return featuresListBuilder.ToString();
            }
        }

    }
}
