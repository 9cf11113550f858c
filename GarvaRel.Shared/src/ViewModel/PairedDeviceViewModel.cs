/*
 * Keeps the state of one paired BLE personal alert button as a single shared instance. It reads
 * the stored PersonalAlertButton record through IDao, reconnects through IBLEConnectionManager,
 * and writes connection state, battery and RSSI back to that record after each change. The
 * auto-disconnect and auto-connect handlers each detach themselves and attach the other, so the
 * view model follows the button as it drops and comes back. Bluetooth on/off events from
 * IDeviceBluetoothState either start a reconnect or mark the button disconnected. UI callbacks are
 * stored through the Set methods and cleared through the Unset methods, and a triple click on the
 * button sends an emergency.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class PairedDeviceViewModel : ViewModel
    {
        /// <summary>
        /// If both the organization's emergency setting and the alert-button menu feature are on,
        /// this only clears ComingFromSwitchFlow. Otherwise it disconnects any paired button and,
        /// unless ComingFromSwitchFlow was set, calls the org-config callback.
        /// </summary>
        public async void OnUpdateOrgConfigurationAsync()
        {
            if (OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled &&
                PlatformFeaturesExtensions.EnablePersonalAlertButtonMenu())
            {
                ComingFromSwitchFlow = false;
            }

            else
            {
                // This becomes true once a disconnect has been attempted, even if it failed,
                // because DisconnectBLEDeviceManualAsync logs failures instead of throwing.
                bool isBLEDisConnected = false;
                if (ConnectedBLEDevice != null)
                {
                    Logger.Info($"PairedDeviceViewModel Emergency Disabled : Unpair Device ");
                    await DisconnectBLEDeviceManualAsync();
                    isBLEDisConnected = true;
                }

                // ComingFromSwitchFlow works once: it is cleared here and the callback is skipped
                // for this one call.
                if (ComingFromSwitchFlow)
                {
                    ComingFromSwitchFlow = false;
                    return;
                }
                OnOrgConfigChangeAction?.Invoke(isBLEDisConnected);
            }
        }
        public async Task InitAsync()
        {
            try
            {
                // A null result means nothing is stored, or more than one record is stored, so no
                // reconnect is attempted.
                PersonalAlertButton connectedModel = await LoadItemAsync();
                if (connectedModel != null)
                {
                    RegisterEventHandlers();
                    ConnectedBLEDevice = DiContainer.Default.Resolve<IBLEDevice>();
                    ConnectedBLEDevice.DeviceAddress = connectedModel.DeviceIdentifier;
                    ConnectedBLEDevice.DeviceName = connectedModel.DeviceName;
                    // The button is first marked disconnected with the same placeholder battery
                    // and RSSI written by every disconnect path, and that state is saved before
                    // any reconnect.
                    ConnectedBLEDevice.DeviceBattery = Int32.MinValue;
                    ConnectedBLEDevice.DeviceRSSI = "-150";
                    ConnectedBLEDevice.Isconnected = false;
                    await UpdatePersonalAlertButtonDataAsync(ConnectedBLEDevice,ConnectionState.AutoDisconnect);
                    // If Bluetooth is off, no connection is attempted;
                    // BluetoothStateChangedEventHandler starts one later when Bluetooth is
                    // switched on.
                    if (GetDeviceBluetoothStatus())
                    {
                        IsBLEDeviceConnecting = true;
                        // The manager connects selectedBLEDevice, so the stored identity is copied
                        // there before the connect call.
                        SetSelectedBLEButtonData(this.ConnectedBLEDevice);
                        // This call is async void and is not awaited, so InitAsync returns before
                        // the connection finishes; passing true keeps ConnectedBLEDevice instead
                        // of clearing it.
                        ConnectBLEDeviceManualAsync(true);
                    }
                    else{
                        ShouldShowBluetoothOFFDialog = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // Every failure during restore is logged and swallowed, leaving the view model
                // with no paired device or only a partly set one.
                Logger.Error("PairedDeviceViewModel:InitAsync exception can be ignored:" + ex.Message);
            }
        }

		/// <summary>
		/// Returns the only stored button record, or null when none is stored or more than one is
		/// stored.
		/// </summary>
		private async Task<PersonalAlertButton> LoadItemAsync()
		{
			List<PersonalAlertButton> modelList = await DiContainer.Default.Resolve<IDao>().LoadAll<PersonalAlertButton>();
            if (modelList.Count > 1)
            {
                Logger.Error("PairedDeviceViewModel:LoadItemAsync more than one device in database");
                return null;
            }
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }
            return modelList[0];
		}

        /// <summary>
        /// Unlike the other setters, this replaces any existing callback unconditionally.
        /// </summary>
        public void SetOrgConfigChangeAction(Action<bool> orgConfigChangeAction)
        {
            OnOrgConfigChangeAction = orgConfigChangeAction;
        }
                
        /// <summary>
        /// The first callback set wins; later calls are ignored until UnsetBluetoothStateChange
        /// clears it.
        /// </summary>
        public void SetBluetoothStateChange(Action<string> onDeviceBluetoothUpdateState)
        {
            if (OnDeviceBluetoothUpdateState == null)
            {
                OnDeviceBluetoothUpdateState = onDeviceBluetoothUpdateState;
            }            
        }

        public void UnsetBluetoothStateChange()
        {
            OnDeviceBluetoothUpdateState = null;
        }

        /// <summary>
        /// Each of the four slots is filled only if it is empty, so a second caller's callbacks are
        /// ignored until UnsetBLENotificationAction.
        /// </summary>
        public void SetBLENotificationAction(Action onBLEDeviceConnected, Action onBLEDeviceDisconnected,Action onBLEDeviceConnectionFailed, Action onRefreshBLEButtonData)
        {
            if (OnBLEDeviceConnected == null)
            {
                OnBLEDeviceConnected = onBLEDeviceConnected;
            }
            if (OnBLEDeviceDisconnected == null)
            {
                OnBLEDeviceDisconnected = onBLEDeviceDisconnected;
            }
            if (OnBLEDeviceConnectionFailed == null)
            {
                OnBLEDeviceConnectionFailed = onBLEDeviceConnectionFailed;
            }
            if(OnRefreshBLEButtonData == null)
            {
                OnRefreshBLEButtonData = onRefreshBLEButtonData;
            }
        }

        public void UnsetBLENotificationAction()
        {
            OnBLEDeviceConnected = null;
            OnBLEDeviceDisconnected = null;
            OnBLEDeviceConnectionFailed = null;
            OnRefreshBLEButtonData = null;
        }

        /// <summary>
        /// The flag stops the Bluetooth state handler from being added twice.
        /// UnregisterEventHandlers clears it, so a later RegisterEventHandlers call adds the
        /// handler again.
        /// </summary>
        public void RegisterEventHandlers()
        {
            if (!IsEventHandlerRegistered)
            {
                deviceBluetoothState.RegisterEventHandlers();
                deviceBluetoothState.OnDeviceBluetoothStateChanged += BluetoothStateChangedEventHandler;
                IsEventHandlerRegistered = true;
            }
        }

        /// <summary>
        /// Runs even when nothing is registered; removing a delegate that is not attached does
        /// nothing.
        /// </summary>
        public void UnregisterEventHandlers()
        {
            deviceBluetoothState.UnregisterEventHandlers();
            deviceBluetoothState.OnDeviceBluetoothStateChanged -= BluetoothStateChangedEventHandler;
            IsEventHandlerRegistered = false;
        }

        /// <summary>
        /// Marks the button disconnected and saves that state, then detaches itself and attaches
        /// the auto-connect handler, so the next manager event is expected to be a reconnect.
        /// </summary>
        private async void OnDeviceAutoDisconnectedHandler(Object sender, EventArgs e)
        {
            Logger.Verbose("PairedDeviceViewModel:OnDeviceAutoDisconnectedHandler");
            bleConnectionMgr.OnDeviceAutoDisconnect -= OnDeviceAutoDisconnectedHandler;
            this.ConnectedBLEDevice.Isconnected = false;
            ConnectedBLEDevice.DeviceBattery = Int32.MinValue;
            ConnectedBLEDevice.DeviceRSSI = "-150";
            await UpdatePersonalAlertButtonDataAsync(ConnectedBLEDevice, ConnectionState.AutoDisconnect);
            OnRefreshBLEButtonData?.Invoke();
            bleConnectionMgr.OnDeviceAutoConnect += OnDeviceAutoConnectedHandler;
        }

        private async void OnDeviceAutoConnectedHandler(Object sender, EventArgs e)
        {
            Logger.Verbose("PairedDeviceViewModel:OnDeviceAutoConnectedHandler");
            bleConnectionMgr.OnDeviceAutoConnect -= OnDeviceAutoConnectedHandler;
            // Isconnected must be true here because RefreshDeviceDataAsync does nothing for a
            // device that is not connected.
            this.ConnectedBLEDevice.Isconnected = true;
            await RefreshDeviceDataAsync(null);
            // With AutoConnect, the record is updated and ConnectedBLEDevice is replaced by a
            // device built from the stored values.
            await UpdatePersonalAlertButtonDataAsync(ConnectedBLEDevice, ConnectionState.AutoConnect);
            // Show Notification
            ShowButtonStateNotification(Res.strings.ble_button_state_notification_title,Res.strings.ble_button_state_notification_message);
            // The triple-click action is registered again after each reconnect, the same way the
            // manual connect path does it.
            bleConnectionMgr.SetThreeClickDetectionAction(OnThreeClicksDetectedAction);
            OnRefreshBLEButtonData?.Invoke();
            bleConnectionMgr.OnDeviceAutoDisconnect += OnDeviceAutoDisconnectedHandler;
        }

        public void ShowButtonStateNotification(string title, string message)
        {
            DiContainer.Default.Resolve<ILocalNotification>().ShowButtonStateNotification(title,message);
        }
       
        /// <summary>
        /// Connects selectedBLEDevice, not ConnectedBLEDevice. For a new pairing (false)
        /// ConnectedBLEDevice is cleared first, and it is set again only if the connection
        /// succeeds.
        /// </summary>
        public async void ConnectBLEDeviceManualAsync(bool IsMobileAppRelaunch = false)
        {
            try
            {
                if (!IsMobileAppRelaunch)
                {
                    ConnectedBLEDevice = null;
                }
                // With Bluetooth off, only the failure callback runs, and IsBLEDeviceConnecting is
                // left unchanged.
                if (GetDeviceBluetoothStatus())
                {
                    ConnectionStatus connStatus = await bleConnectionMgr.ConnectBLEDeviceManualAsync(selectedBLEDevice);
                    // Cleared once the manager returns, whatever the status.
                    IsBLEDeviceConnecting = false;
                    if (connStatus == ConnectionStatus.Success)
                    {
                        await UpdatePersonalAlertButtonDataAsync(selectedBLEDevice, ConnectionState.ManualConnect);
                        bleConnectionMgr.SetThreeClickDetectionAction(OnThreeClicksDetectedAction);
                        if (IsMobileAppRelaunch)
                        {
                            ShowButtonStateNotification(Res.strings.ble_button_state_notification_title, Res.strings.ble_button_state_notification_message);
                        }
                        OnBLEDeviceConnected?.Invoke();
                        // The disconnect handler is attached only after a successful connect, so a
                        // failed attempt sets up no auto-disconnect handling.
                        bleConnectionMgr.OnDeviceAutoDisconnect += OnDeviceAutoDisconnectedHandler;
                    }
                    else
                    {
                        // On relaunch the failure callback still runs, and then a background
                        // auto-connect is started with its handler attached.
                        OnBLEDeviceConnectionFailed?.Invoke();
                        if (IsMobileAppRelaunch)
                        {
                            // Connected after App Relaunch but fails to connect so set Auto Connect Handler to connect device via auto connect seamlessly
                            bleConnectionMgr.OnDeviceAutoConnect += OnDeviceAutoConnectedHandler;
                            bleConnectionMgr.ConnectBLEDeviceFromAppRelaunchAuto(selectedBLEDevice);
                        }
                    }
                }
                else
                {
                    OnBLEDeviceConnectionFailed?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        //Send Emergency Message after User Triple Clicks 
        public async void OnThreeClicksDetectedAction()
        {
            try
            {
                Logger.Info($"##### Get call to OnThreeClicksDetectedAction #####");
                if (OrganizationConnection.Instance != null && OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled && !ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
                {
                    var response = await OrganizationConnection.Instance.SendEmergencyAsync();
                    ILocalNotification localNotification = DiContainer.Default.Resolve<ILocalNotification>();
                    if (response.Item2 == UserEventStatus.Completed)
                    {
                        localNotification.ShowLocalNotification(response.Item1, Res.strings.emergency_notification_title, Res.strings.emergency_notification_success_message, EventType.Emergency);
                    }
                    else
                    {
                        localNotification.ShowLocalNotification(response.Item1, Res.strings.emergency_notification_title, Res.strings.emergency_notification_failure_message, EventType.Emergency);
                    }
                }
                else
                {
                    Logger.Verbose("PairedDeviceViewModel: Organization is disconnected or Emergency not enabled for organization or device os security is compromised");
                }                
            }
            catch(Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Both handlers are detached before the manager disconnects, so events raised during the
        /// disconnect run neither of them. If the disconnect fails, the handlers stay detached and
        /// the stored record is kept.
        /// </summary>
        public async Task DisconnectBLEDeviceManualAsync()
        {
            try
            {
                bleConnectionMgr.OnDeviceAutoConnect -= OnDeviceAutoConnectedHandler;
                bleConnectionMgr.OnDeviceAutoDisconnect -= OnDeviceAutoDisconnectedHandler;
                DisConnectionStatus connStatus = await bleConnectionMgr.DisconnectBLEDEviceManualAsync(this.ConnectedBLEDevice);
                if (connStatus == DisConnectionStatus.Success)
                {
                    // Deletes every PersonalAlertButton record, not just this device's, and sets
                    // ConnectedBLEDevice to null.
                    await DeleteConnectedDeviceAsync(this.ConnectedBLEDevice);
                    OnBLEDeviceDisconnected?.Invoke();
                }
                else
                {
                    Logger.Error($"PairedDeviceViewModel:DisconnectBLEDeviceManualAsync Error in Disconnecting");
                }
            }
            catch(Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }       

        // If App is in Background when Bluetooth state is changed then there won't be callback so it will be handled when app comes into foreground
        private async void BluetoothStateChangedEventHandler(Object Sender, BluetoothStateEventArgs args)
        {
            // The comparison is ordinal and case-sensitive; any other state value goes to the
            // disconnect branch.
            if (String.Equals(args.DeviceBluetoothState, "DEVICE_BT_SWICHTED_ON", StringComparison.Ordinal))
            {
                ShouldShowBluetoothOFFDialog = false;
                //Try To Reconnect 
                if (this.ConnectedBLEDevice != null)
                {
                    // The auto-connect handler is attached before the auto-connect starts, so the
                    // connect event cannot arrive without a handler.
                    bleConnectionMgr.OnDeviceAutoConnect += OnDeviceAutoConnectedHandler;
                    bleConnectionMgr.ConnectBLEDeviceFromAppRelaunchAuto(this.ConnectedBLEDevice);
                }
            }
            else
            {
                // Stops any pending auto-connect from being handled, and clears the connecting
                // flag for the Splash Screen.
                bleConnectionMgr.OnDeviceAutoConnect -= OnDeviceAutoConnectedHandler;
                this.IsBLEDeviceConnecting = false;
                if (this.ConnectedBLEDevice != null)
                {
                    this.ConnectedBLEDevice.Isconnected = false;
                    ConnectedBLEDevice.DeviceBattery = Int32.MinValue;
                    ConnectedBLEDevice.DeviceRSSI = "-150";
                    await UpdatePersonalAlertButtonDataAsync(this.ConnectedBLEDevice, ConnectionState.AutoDisconnect);
                }
            }            
            // The UI callback gets the raw state string in both branches, after the stored record
            // has been updated.
            OnDeviceBluetoothUpdateState?.Invoke(args.DeviceBluetoothState);
        }

        public void StopPairingBLEDevice()
        {
            bleConnectionMgr.StopPairingBLEDevice();
        }

        public bool GetDeviceBluetoothStatus()
        {
            return deviceBluetoothState.IsBluetoothEnabledInDevice();
        }

        /// <summary>
        /// If BLE is not supported, this also shows an error dialog.
        /// </summary>
        public bool DeviceSupportsBLE()
        {
            bool IsBLESupported = deviceBluetoothState.DeviceSupportsBLE();
            if(!IsBLESupported)
            {
                ShowDialog(Res.errors.ble_feature_not_supported_title, Res.errors.ble_feature_not_supported_message, Res.strings.OK);
            }
            return IsBLESupported;
        }

        /// <summary>
        /// Copies name, address, RSSI and serial number into the existing selectedBLEDevice object;
        /// battery and Isconnected are not copied.
        /// </summary>
        public void SetSelectedBLEButtonData(IBLEDevice bLEDevice)
        {
            this.selectedBLEDevice.DeviceName = bLEDevice.DeviceName;
            this.selectedBLEDevice.DeviceAddress = bLEDevice.DeviceAddress;
            this.selectedBLEDevice.DeviceRSSI = bLEDevice.DeviceRSSI;
            this.selectedBLEDevice.DeviceSNo = bLEDevice.DeviceSNo;
        }

        public IBLEDevice GetSelectedBLEButtonData()
        {
            return this.selectedBLEDevice;
        }

        /// <summary>
        /// Finds the record by name and address. ManualConnect and AutoConnect update the record,
        /// or insert one if none is found, then rebuild ConnectedBLEDevice from it. AutoDisconnect
        /// only updates an existing record. Any other state changes nothing, and every exception is
        /// logged.
        /// </summary>
        public async Task UpdatePersonalAlertButtonDataAsync(IBLEDevice BLEDevice,ConnectionState connectionState)
        {
            try
            {
                IDao dao = DiContainer.Default.Resolve<IDao>();
                PersonalAlertButton personalAlertBtn = await dao.Find<PersonalAlertButton>(o => o.DeviceName == BLEDevice.DeviceName && o.DeviceIdentifier == BLEDevice.DeviceAddress);
                if (ConnectionState.ManualConnect == connectionState || connectionState == ConnectionState.AutoConnect)
                {
                    if (personalAlertBtn != null)
                    {
                        personalAlertBtn.ConnectionStatus = connectionState.ToString();
                        personalAlertBtn.BatteryStrength = BLEDevice.DeviceBattery;
                        personalAlertBtn.SignalStrength = BLEDevice.DeviceRSSI;
                        personalAlertBtn.ConnectionStatus = connectionState.ToString();
                        await dao.Update(personalAlertBtn);
                        SetConnectedBLEDeviceData(personalAlertBtn);
                    }
                    else
                    {
                        PersonalAlertButton connectedModel = new PersonalAlertButton();
                        //This is device owner Org code
                        connectedModel.OrgCode = OrganizationConnection.Instance.PrimaryOrganization.Code.ToLower();
                        connectedModel.DeviceName = BLEDevice.DeviceName;
                        connectedModel.DeviceIdentifier = BLEDevice.DeviceAddress;
                        connectedModel.SignalStrength = BLEDevice.DeviceRSSI;
                        connectedModel.BatteryStrength = BLEDevice.DeviceBattery;
                        connectedModel.ConnectionStatus = connectionState.ToString();
                        await dao.InsertOrReplace(connectedModel);
                        SetConnectedBLEDeviceData(connectedModel);
                    }
                }
                if(connectionState == ConnectionState.AutoDisconnect)
                {
                    if(personalAlertBtn == null)
                    {
                        Logger.Error("Button Record should exist");
                        return;
                    }
                    personalAlertBtn.ConnectionStatus = connectionState.ToString();
                    personalAlertBtn.BatteryStrength = BLEDevice.DeviceBattery;
                    personalAlertBtn.SignalStrength = BLEDevice.DeviceRSSI;
                    await dao.Update(personalAlertBtn);
                }
            }
            catch(Exception e)
            {
                Logger.Error(e.Message);
            }
        }
        //Only use for refresh 
        public async Task UpdatePersonalAlertButtonDataAsync(IBLEDevice BLEDevice)
        {
            try
            {
                IDao dao = DiContainer.Default.Resolve<IDao>();
                PersonalAlertButton connectedModel = await dao.Find<PersonalAlertButton>(o => o.DeviceName == BLEDevice.DeviceName && o.DeviceIdentifier == BLEDevice.DeviceAddress);
                connectedModel.BatteryStrength = BLEDevice.DeviceBattery;
                connectedModel.SignalStrength = BLEDevice.DeviceRSSI;
                await dao.Update(connectedModel);                
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Rebuilds ConnectedBLEDevice from the record and marks it connected, whatever
        /// ConnectionStatus the record holds.
        /// </summary>
        private void SetConnectedBLEDeviceData(PersonalAlertButton connectedModel)
        {
            ConnectedBLEDevice = DiContainer.Default.Resolve<IBLEDevice>();
            ConnectedBLEDevice.DeviceAddress = connectedModel.DeviceIdentifier;
            ConnectedBLEDevice.DeviceName = connectedModel.DeviceName;
            ConnectedBLEDevice.DeviceBattery = connectedModel.BatteryStrength;
            ConnectedBLEDevice.DeviceRSSI = connectedModel.SignalStrength;
            ConnectedBLEDevice.Isconnected = true;
        }

        private async Task DeleteConnectedDeviceAsync(IBLEDevice device)
        {
            try
            {
                await DiContainer.Default.Resolve<IDao>().DeleteAll<PersonalAlertButton>();
                ConnectedBLEDevice = null;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }

        }

        /// <summary>
        /// Does nothing, and does not call onRefreshComplete, unless a device is paired and
        /// connected. Battery is read first, then RSSI.
        /// </summary>
        public async Task RefreshDeviceDataAsync(Action onRefreshComplete)
        {
            Logger.Info("PairedDeviceViewModel : Refresh Device Data ");
            if (ConnectedBLEDevice != null && ConnectedBLEDevice.Isconnected)
            {
                int batteryStrength = await bleConnectionMgr.GetBatteryStrengthAsync(ConnectedBLEDevice);
                string rssiStrength = await bleConnectionMgr.GetSignalStrengthAsync(ConnectedBLEDevice);
                ConnectedBLEDevice.DeviceBattery = batteryStrength;
                ConnectedBLEDevice.DeviceRSSI = rssiStrength;
                await UpdatePersonalAlertButtonDataAsync(ConnectedBLEDevice);
                onRefreshComplete?.Invoke();
            }
        }

        /// <summary>
        /// With no paired device nothing happens, and neither test callback is ever called.
        /// </summary>
        public void EnableTestMode(Action onTestSucceeded, Action onTestFailed)
        {
            Logger.Info("PairedDeviceViewModel : Enable Test Mode ");
            if (ConnectedBLEDevice != null)
            {
                bleConnectionMgr.EnableTestMode(ConnectedBLEDevice, onTestSucceeded, onTestFailed);
            }
        }

        public void DisableTestMode()
        {
            Logger.Info("PairedDeviceViewModel : Disable Test Mode ");
            if (ConnectedBLEDevice != null)
            {
                bleConnectionMgr.DisableTestMode(ConnectedBLEDevice);
            }
        }

        public void StopBLEService()
        {
            bleConnectionMgr.StopBLEService();
        }

        /// <summary>
        /// These are resolved once when the shared instance is created, and stay for its lifetime.
        /// </summary>
        private IBLEDevice selectedBLEDevice = DiContainer.Default.Resolve<IBLEDevice>();
        private IDeviceBluetoothState deviceBluetoothState = DiContainer.Default.Resolve<IDeviceBluetoothState>();
        private IBLEConnectionManager bleConnectionMgr = DiContainer.Default.Resolve<IBLEConnectionManager>();

        public  bool IsBLEDeviceConnecting { get; set; } // Use in Splash Screen to determine user is in middle of BLE_Paired Page Hiearchy or not

        public  bool ShouldShowBluetoothOFFDialog { get; set; }

        /// <summary>
        /// Null means no paired button. Assignments elsewhere replace the whole object, so any
        /// reference held by another caller is not updated.
        /// </summary>
        public IBLEDevice ConnectedBLEDevice;
        private Action OnBLEDeviceConnected;
        private Action OnBLEDeviceDisconnected;
        private Action OnRefreshBLEButtonData;
        private Action OnBLEDeviceConnectionFailed;
        private Action<string> OnDeviceBluetoothUpdateState;
        private Action<bool> OnOrgConfigChangeAction;


        /// <summary>
        /// Set from outside this class and used up by OnUpdateOrgConfigurationAsync.
        /// </summary>
        public bool ComingFromSwitchFlow = false;

        private static PairedDeviceViewModel instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Creates the instance on first use; every get takes the lock, so concurrent first calls
        /// create only one instance.
        /// </summary>
        public static PairedDeviceViewModel Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new PairedDeviceViewModel();
                    }
                    return instance;                 
                }
            }
        }
        /// <summary>
        /// Guards RegisterEventHandlers and is reset by UnregisterEventHandlers.
        /// </summary>
        private bool IsEventHandlerRegistered = false;
    }
}
