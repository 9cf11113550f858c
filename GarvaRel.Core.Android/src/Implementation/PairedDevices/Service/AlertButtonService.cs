/*
 * Runs an Android foreground service that keeps one Bluetooth LE GATT link to an alert button and
 * reports what happens on it through in-process broadcasts. OnStartCommand looks up the Bluetooth
 * manager and adapter and shares them with OperationManager, promotes the service to the
 * foreground once, and then acts on the intent's action string. A connect builds a fresh
 * NewBTGattCallback and GATT client; the callback discovers services, queues verification,
 * key-detection and device-information steps through OperationManager, and marks the link
 * Connected once a notification descriptor write succeeds. Both classes read and write the
 * service's mBluetoothGatt, serviceState and connect/disconnect flags, which decide the broadcasts
 * sent on connect and disconnect.
 */
using System;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.LocalBroadcastManager.Content;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices.Service
{
    /// <summary>
    /// The connected-device foreground type goes with the StartForeground call in
    /// RegisterForegroundService.
    /// </summary>
    [global::Android.App.Service(ForegroundServiceType = ForegroundService.TypeConnectedDevice)]
    public class AlertButtonService : global::Android.App.Service
    {
        /// <summary>
        /// Set only after StartForeground runs and cleared in StopService, so the notification is
        /// registered once rather than on every start command.
        /// </summary>
        bool isServiceRunning;
        /// <summary>
        /// Set just before a user-requested Disconnect so HandleDisConnected can tell it apart from
        /// a lost link.
        /// </summary>
        public bool isManualDisconnect = false;
        /// <summary>
        /// True after a connect with autoConnect or after ConnectDeviceAuto; while set,
        /// HandleDisConnected does not call ConnectDeviceAuto again.
        /// </summary>
        public bool isAutoConnected = false;
        /// <summary>
        /// Chooses between the ".connected" and ".connected.auto" broadcasts in OnDescriptorWrite
        /// and is cleared after the first one.
        /// </summary>
        public bool isManualConnect = false;
        /// <summary>
        /// Connecting is set by ConnectDeviceManual, Connected by a successful notification
        /// descriptor write, and Disconnected by the disconnect and discovery-error handlers;
        /// HandleDisConnected branches on it.
        /// </summary>
        public ServiceState serviceState = ServiceState.Disconnected;

        /// <summary>
        /// Static, so the manager fetched by InitializeService outlives this instance.
        /// </summary>
        private static BluetoothManager bluetoothManager; 
        private static BluetoothAdapter bluetoothAdapter;
        /// <summary>
        /// Public because NewBTGattCallback stores the connected client here and checks it when
        /// discovery fails.
        /// </summary>
        public BluetoothGatt mBluetoothGatt;
        /// <summary>
        /// Replaced on every connect and set to null by ResetBluetoothConnectionObjects, which is
        /// why several callers use a null-conditional call.
        /// </summary>
        private NewBTGattCallback mDeviceGattCallBack;

        public override IBinder OnBind(Intent intent)
        {
            // Binding is refused; callers drive the service only through start intents and hear
            // back through local broadcasts.
            return null;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            Logger.Verbose("####### AlertButtonService OnCreate() Called #######");
        }

        /// <summary>
        /// Returning Sticky lets Android restart the service after it is killed, in which case the
        /// intent may be null.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Logger.Verbose("####### AlertButtonService OnStartCommand() Called: " + Thread.CurrentThread.Name + " ########");
            Logger.Verbose("####### AlertButtonService OnStartCommand() Called: startId= " + startId.ToString() + " ########");

            // Runs before any action so that bluetoothAdapter is set when ConnectDeviceManual
            // calls GetRemoteDevice.
            InitializeService();

            if (!isServiceRunning)
            {
                RegisterForegroundService();
            }

            // A null intent or action, as on a sticky restart, is only logged.
            if (intent == null || intent.Action == null)
            {
                Logger.Verbose("####### AlertButtonService OnStartCommand() Called: Intent is NULL ########");
            }
            else
            if (intent.Action.Equals("BLEService.Action.Connect.Button.Manual"))
            {
                // Equals is case-sensitive, so senders must use each action string exactly as
                // written, including the lower-case "action" in the disconnect action below.
                var deviceAddress = intent.GetStringExtra("DEVICE_ADDRESS");

                // autoConnect false asks Android for a direct connection and marks the attempt as
                // manual, so its success is reported as ".connected".
                ConnectDeviceManual(deviceAddress, false);
            }
            else
            if (intent.Action.Equals("BLEService.action.Disconnect.Button.Manual"))
            {
                var deviceAddress = intent.GetStringExtra("DEVICE_ADDRESS");
                DisconnectDeviceManual(deviceAddress);
            }
            else
            if (intent.Action.Equals("BLEService.Action.Get.Button.Battery"))
            {
                var deviceAddress = intent.GetStringExtra("DEVICE_ADDRESS");
                GetBatteryRemaining(deviceAddress);
            }
            else
            if (intent.Action.Equals("BLEService.Action.Get.Button.RSSI"))
            {
                var deviceAddress = intent.GetStringExtra("DEVICE_ADDRESS");
                GetSignalStrength(deviceAddress);
            }
            else
            if (intent.Action.Equals("BLEService.Action.Enable.Button.TestMode"))
            {
                EnableTestMode();
            }
            else
            if (intent.Action.Equals("BLEService.Action.Disable.Button.TestMode"))
            {
                DisableTestMode();
            }
            else
            if (intent.Action.Equals("BLEService.Action.Connect.Button.Auto"))
            {
                // reset the service if its already connecting to auto device
                if (mBluetoothGatt != null)
                {
                    ResetBluetoothConnectionObjects();
                }
                var deviceAddress = intent.GetStringExtra("DEVICE_ADDRESS");

                // autoConnect true lets Android wait for the button to come into range;
                // isManualConnect stays false, so success is reported as ".connected.auto".
                ConnectDeviceManual(deviceAddress, true);
            }
            else
            if (intent.Action.Equals("BLEService.Action.Disconnect.Bluetooth.Off"))
            {
                // Sent when Bluetooth is switched off; tears down any pending or open link and
                // reports a failed connection.
                CancelPairing();
            }
            else
            if (intent.Action.Equals("BLEService.Action.Stop.Service"))
            {
                // Stopping leads to OnDestroy, which disconnects and releases any open GATT
                // client.
                StopService();
            }



            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Broadcasts connection.failed in both cases; the link objects are reset only when a GATT
        /// client exists.
        /// </summary>
        private void CancelPairing()
        {
            Logger.Verbose("####### AlertButtonService CancelPairing() Called ########");

            if (mBluetoothGatt == null )
            {
                this.BroadcastUpdate("com.garvarel.bluetooth.le.connection.failed");
                return;
            }

            this.isManualConnect = false;
            ResetBluetoothConnectionObjects();
            this.BroadcastUpdate("com.garvarel.bluetooth.le.connection.failed");
        }

        private void GetSignalStrength( string deviceAddress)
        {
            // The RSSI arrives later in OnReadRemoteRssi, which broadcasts it.
            mDeviceGattCallBack.DoReadRemoteRSSI(mBluetoothGatt);
        }

        private void GetBatteryRemaining(string deviceAddress)
        {
            // The value comes back through OnCharacteristicRead and HandleBatteryLevelRead; with
            // no callback object nothing is requested.
            mDeviceGattCallBack?.DoReadBatteryLevel(mBluetoothGatt);
        }

        /// <summary>
        /// Has three outcomes: report disconnected at once, refuse on an address mismatch, or start
        /// a real disconnect whose end is handled in HandleDisConnected.
        /// </summary>
        private void DisconnectDeviceManual(string deviceAddress)
        {
            Logger.Verbose("####### AlertButtonService DisconnectDeviceManual() Called ########");

            if (mBluetoothGatt == null)
            {
                BroadcastUpdate("com.garvarel.bluetooth.le.disconnected");
                return;
            }

           
            // A mismatched address is only logged; the current link is kept and no broadcast is
            // sent.
            if (!mBluetoothGatt.Device.Address.Equals(deviceAddress))
            {
                Logger.Error("####### AlertButtonService DisconnectDevice() ERROR: Gatt and Adress does not match ########");
                return;
            }
            // If OperationManager does not count the device as connected, the objects are closed
            // here and the disconnect is reported at once instead of waiting for a callback.
            if (!OperationManager.Instance.IsConnectedDevice(deviceAddress))
            {
                ResetBluetoothConnectionObjects();
                BroadcastUpdate("com.garvarel.bluetooth.le.disconnected");
                return;
            }

            // The flag must be set before Disconnect so the Disconnected callback, when
            // serviceState is Connected, goes through HandleManualDisconnect.
            isManualDisconnect = true;
            mBluetoothGatt.Disconnect();
        }


        public void HandleManualDisconnect()
        {
            // Clearing the flag makes this run once per manual disconnect.
            if (isManualDisconnect)
            {
                isManualDisconnect = false;
                // Test mode is turned off before the reset because the reset sets
                // mDeviceGattCallBack to null.
                mDeviceGattCallBack.DisableTestMode();
                ResetBluetoothConnectionObjects();
            }
        }

        /// <summary>
        /// Requires mBluetoothGatt to be set, as Close is called on it directly; afterwards both
        /// fields are null so the next connect builds a new client and callback pair.
        /// </summary>
        public void ResetBluetoothConnectionObjects()
        {
            mBluetoothGatt.Close();
            mBluetoothGatt.Dispose();
            mBluetoothGatt = null;
            mDeviceGattCallBack = null;
        }

        /// <summary>
        /// Shared by manual and automatic connect; any existing link is dropped first so only one
        /// GATT client is held.
        /// </summary>
        private void ConnectDeviceManual(string deviceAddress, bool autoConnect)
        {
            Logger.Verbose("####### AlertButtonService ConnectDeviceManual() Called ########");
            // reset the service if its already connecting to auto device
            if (mBluetoothGatt != null)
            {
                ResetBluetoothConnectionObjects();
            }

            // A device that OperationManager already counts as connected is refused with
            // connection.failed, after the old link has already been reset.
            if (OperationManager.Instance.IsConnectedDevice(deviceAddress))
            {
                BroadcastUpdate("com.garvarel.bluetooth.le.connection.failed");
                    return;
            }

            var device = bluetoothAdapter.GetRemoteDevice(deviceAddress);

            
            // The flags and callback are set before ConnectGatt so they are in place when
            // callbacks begin.
            this.isManualConnect = !autoConnect;
            this.isAutoConnected = autoConnect;
            mDeviceGattCallBack = new NewBTGattCallback(this);
            // ConnectGatt returns at once over the LE transport; the outcome arrives in
            // OnConnectionStateChange.
            mBluetoothGatt = device.ConnectGatt(this, autoConnect, mDeviceGattCallBack, BluetoothTransports.Le);
            

            // While Connecting, a Disconnected callback counts as a failed attempt rather than a
            // lost link.
            serviceState = ServiceState.Connecting;
        }

        /// <summary>
        /// Reconnects with the existing GATT client after a lost link; setting isAutoConnected
        /// keeps HandleDisConnected from calling this again until a new ConnectDeviceManual resets
        /// the flag.
        /// </summary>
        public void ConnectDeviceAuto()
        {
            Logger.Verbose("####### AlertButtonService ConnectDeviceAuto() Called ########");
            this.isManualConnect = false;
            mBluetoothGatt.Connect();
            isAutoConnected = true;
        }

        /// <summary>
        /// The manager is looked up only once because the field is static, but the adapter is read
        /// again on every call; both are handed to OperationManager.
        /// </summary>
        void InitializeService()
        {

            if (bluetoothManager == null)
            {
                bluetoothManager = (BluetoothManager)this.GetSystemService(BluetoothService);
                if (bluetoothManager == null)
                {
                    this.StopService();
                    return;
                }
            }

            bluetoothAdapter = bluetoothManager.Adapter;
            if (bluetoothAdapter == null)
            {
                this.StopService();
                return;

            }

            OperationManager.Instance.bluetoothManager = bluetoothManager;
            OperationManager.Instance.bluetoothAdapter = bluetoothAdapter;

        }


        /// <summary>
        /// Clearing isServiceRunning means a later start command registers the foreground
        /// notification again.
        /// </summary>
        void StopService()
        {
            Logger.Info("##### AlertButtonService StopService Called #####");
            isServiceRunning = false;
            StopForeground(true);
            StopSelf();
        }

        public override void OnDestroy()
        {
            Logger.Info("####### AlertButtonService is being Destroyed ########");
            // The link is disconnected and then released so no GATT client outlives the service.
            if (mBluetoothGatt != null)
            {
                mBluetoothGatt.Disconnect();
                ResetBluetoothConnectionObjects();
            }
            base.OnDestroy();
        }



        void RegisterForegroundService()
        {


            Logger.Info("####### AlertButtonService RegisterForegroundService is Called ########");

            // Notification channels exist only from API 26, so the channel is created only there;
            // its id must match the one given to the builder below.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel chan = new NotificationChannel("garvarel.ble.button.service.channelId", "AlertButtonChannel", NotificationImportance.Default)
                {
                    Description = "Foreground Alert Button Service Channel"
                };

                NotificationManager manager = (NotificationManager)this.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(chan);
            }


            var notification = new AndroidX.Core.App.NotificationCompat.Builder(this, "garvarel.ble.button.service.channelId")
                .SetContentTitle(global::Shared.Utils.ResourceManager.app_name)
                .SetContentText("Physical Duress Button Service")
                .SetSmallIcon(Resource.Drawable.ic_garvarel_globe_line_white)
                .SetOngoing(true)
                .SetAutoCancel(false)
                .SetCategory("service")
                .SetPriority(1)
                .Build();
            
            // Runs on every registration with the same notification id from BLEConstants.
            StartForeground(BLEConstants.SERVICE_RUNNING_NOTIFICATION_ID, notification);

            isServiceRunning = true;
        }

        void UnRegisterForegroundService()
        {
           
        }

       

        void DisableTestMode()
        {
            // Null-conditional, so with no connection this does nothing.
            mDeviceGattCallBack?.DisableTestMode();
        }
        void EnableTestMode()
        {
            mDeviceGattCallBack?.EnableTestMode();
        }

        /// <summary>
        /// The status string becomes the intent's action with no extras; LocalBroadcastManager
        /// delivers it only inside this app's process.
        /// </summary>
        internal void BroadcastUpdate(string buttonStatus)
        {
            Intent intent = new Intent();
            intent.SetAction(buttonStatus);
            LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);

        }

        /// <summary>
        /// All data shares one action; receivers tell values apart by the single extra key, such as
        /// the battery, serial number, signal strength or key-press key.
        /// </summary>
        internal void BroadcastData(string key, string value)
        {
            Intent intent = new Intent("com.garvarel.bluetooth.le.ACTION_ALRT_BUTTON_DATA");
            intent.PutExtra(key, value);
            LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);
        }


    }


    /// <summary>
    /// One instance exists per connection attempt; it runs the setup sequence after connecting and
    /// turns GATT events into broadcasts through the service.
    /// </summary>
    class NewBTGattCallback : BluetoothGattCallback
    {
        AlertButtonService alertButtonService;
        KeyDetector keyPressDetector;

        public NewBTGattCallback(AlertButtonService alertButtonService)
        {
            this.alertButtonService = alertButtonService;
            // The delegate given to KeyDetector is how a detected press sequence reaches
            // OnThreeClickDetection.
            keyPressDetector = new KeyDetector(2, 3, delegate ()
            {
                this.OnThreeClickDetection();
            });
        }

        void SendBroadCast(string broadCastStatus)
        {
            alertButtonService.BroadcastUpdate(broadCastStatus);
        }

        void SendBroadCastData(string key, string value)
        {
            alertButtonService.BroadcastData(key, value);
        }

        void DoAppVerifictation(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoAppVerifictation() Called #######");

            OperationManager.Instance.DoAppVerification(gatt);
        }

        public void DoReadBatteryLevel(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoReadBatteryLevel() Called #######");

            // The read is handed to OperationManager, and ExecuteNextOperation is called right
            // after it.
            OperationManager.Instance.DoReadBatteryLevel(gatt);
            OperationManager.Instance.ExecuteNextOperation();
        }

        public void DoReadRemoteRSSI(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoReadRemoteRSSI() Called #######");

            // Unlike the other requests, the RSSI read goes straight to the GATT client without
            // OperationManager.
            gatt.ReadRemoteRssi();
        }

        void DoEnableDeviceForKeyDetection(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoEnableDeviceForKeyDetection() Called #######");

            OperationManager.Instance.DoEnableDeviceForKeyDetection(gatt);
        }

        void DoEnableNotificationKeyPress(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoEnableNotificationKeyPress() Called #######");

            OperationManager.Instance.DoEnableNotificationKeyPress(gatt);
        }

        void DoEnableBatteryNotification(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoEnableBatteryNotification() Called #######");

            OperationManager.Instance.DoEnableBatteryNotification(gatt);
        }

        public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
            Logger.Info("####### NewBTGattCallback OnConnectionStateChange() Called State = " + newState.ToString() + " #######");
            Logger.Info("####### NewBTGattCallback OnConnectionStateChange() Called Status = " + status.ToString() + " #######");

            // Only Connected and Disconnected change anything; the in-between states are just
            // logged.
            switch (newState)
            {

                case ProfileState.Connected:
                    HandleConnected(gatt, status);
                    break;

                case ProfileState.Disconnected:
                    HandleDisConnected(gatt, status);
                    break;
                case ProfileState.Connecting:
                    {

                        Logger.Verbose("####### NewBTGattCallback OnConnectionStateChange() Called Connecting #######");
                    }
                    break;
                case ProfileState.Disconnecting:
                    {

                        Logger.Verbose("####### NewBTGattCallback OnConnectionStateChange() Called Disconnecting #######");
                    }
                    break;
                default:
                    break;
            }
        }

        private void HandleConnected(BluetoothGatt gatt, GattStatus status)
        {
            Logger.Verbose("####### NewBTGattCallback OnConnectionStateChange() Called HandleConnected #######");
            // Stores the client from the callback back into the service; serviceState stays
            // Connecting until a notification descriptor write succeeds.
            alertButtonService.mBluetoothGatt = gatt;
            Logger.Verbose("####### NewBTGattCallback Attempting to start service discovery #######");
            gatt.DiscoverServices();
        }

        /// <summary>
        /// While Connecting, a failed status resets the link and sends connection.failed, while a
        /// success status only sets Disconnected. While Connected, the outcome depends on the
        /// manual flag, the API level and the status. In any other state nothing happens.
        /// </summary>
        private void HandleDisConnected(BluetoothGatt gatt, GattStatus status)
        {
            Logger.Verbose("####### NewBTGattCallback OnConnectionStateChange() Called HandleDisConnected #######");
            if (alertButtonService.serviceState == ServiceState.Connecting)
            {
                alertButtonService.serviceState = ServiceState.Disconnected;
                if (status != GattStatus.Success)
                {
                    alertButtonService.isManualConnect = false;
                    alertButtonService.ResetBluetoothConnectionObjects();
                    SendBroadCast("com.garvarel.bluetooth.le.connection.failed");

                    return;
                }
            }
            else if (alertButtonService.serviceState == ServiceState.Connected)
            {
                
                if (alertButtonService.isManualDisconnect)
                {
                    alertButtonService.HandleManualDisconnect();
                    SendBroadCast("com.garvarel.bluetooth.le.disconnected");
                }
                else if (Build.VERSION.SdkInt > BuildVersionCodes.Q)
                {
                    SendBroadCast("com.garvarel.bluetooth.le.disconnected.auto");

                    if (!alertButtonService.isAutoConnected)
                    {
                        alertButtonService.ConnectDeviceAuto();
                    }

                }
                else if (status != GattStatus.Success)
                {
                    SendBroadCast("com.garvarel.bluetooth.le.disconnected.auto");

                    if (!alertButtonService.isAutoConnected)
                    {
                        alertButtonService.ConnectDeviceAuto();
                    }
                }

                // Set after every Connected branch, so a further Disconnected callback for the
                // same link is ignored.
                alertButtonService.serviceState = ServiceState.Disconnected;
            }
            
        }

        public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
        {

            Logger.Verbose("####### NewBTGattCallback OnServicesDiscovered() Called Status = " + status.ToString() + " #######");
            if (status == GattStatus.Success)
            {
                HandleServicesDiscoverySuccess(gatt);
            }
            else
            {
                HandleServicesDiscoveryError(gatt,status);
            }
        }

        private void HandleServicesDiscoverySuccess(BluetoothGatt gatt)
        {
            // Broadcast before any setup is queued, so receivers learn of discovery before the
            // button is ready.
            SendBroadCast("com.garvarel.bluetooth.le.services.discovered");
            Logger.Verbose("####### NewBTGattCallback HandleServicesDiscoverySuccess() DoAppVerification immediately #######");

            // Do App verification Immediately
            DoAppVerifictation(gatt);
            // Verification is queued and started first, ahead of the per-service steps below.
            OperationManager.Instance.ExecuteNextOperation();

            // Attempt to enable the button and enable key notification
            foreach (var service in gatt.Services)
            {
                if (service != null && service.Uuid != null)
                {

                    // For the button's own service, key detection and key-press notifications are
                    // queued and then started; their completion leads to OnCharacteristicWrite and
                    // OnDescriptorWrite.
                    if (service.Uuid.Equals(Java.Util.UUID.FromString("fffffff0-00f7-4000-b000-000000000000")))
                    {
                        DoEnableDeviceForKeyDetection(gatt);
                        DoEnableNotificationKeyPress(gatt);
                        OperationManager.Instance.ExecuteNextOperation();

                    }

                    // 0x180A is the standard Device Information service; its read result reaches
                    // HandleSerialNumberRead.
                    if (service.Uuid.Equals(Java.Util.UUID.FromString("0000180a-0000-1000-8000-00805f9b34fb")))
                    {
                        DoReadDeviceInformation(gatt);
                    }


                }
            }
        }

        void DoReadDeviceInformation(BluetoothGatt gatt)
        {
            Logger.Verbose("####### NewBTGattCallback DoReadDeviceInformation() Called #######");
            OperationManager.Instance.DoReadDeviceInformation(gatt);
        }

        private void HandleServicesDiscoveryError(BluetoothGatt gatt, GattStatus status)
        {
            // Discovery failed, so the link is torn down here. The service fields are reset and
            // the failure is reported, so a later connect starts fresh.
            gatt.Disconnect();
            gatt.Close();
            alertButtonService.serviceState = ServiceState.Disconnected;
            alertButtonService.isManualConnect = false;
            // The check is needed because ResetBluetoothConnectionObjects calls Close on the field
            // without one.
            if (alertButtonService.mBluetoothGatt != null)
            {
                alertButtonService.ResetBluetoothConnectionObjects();
            }
            SendBroadCast("com.garvarel.bluetooth.le.connection.failed");
        }

        public override void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic,
           GattStatus status)
        {
            // Failed reads are dropped silently, but the operation queue is still advanced for them.
            if (status != GattStatus.Success)
            {
                OperationManager.Instance.ExecuteNextOperation();
                return;
            }

            // 0x2A19 is the standard Battery Level characteristic and 0x2A25 the Serial Number
            // String; a successful read of any other characteristic does not advance the queue.
            if (characteristic.Uuid.Equals(Java.Util.UUID.FromString("00002a19-0000-1000-8000-00805f9b34fb")))
            {
                HandleBatteryLevelRead(characteristic);
                return;
            }

            
            if (characteristic.Uuid.Equals(Java.Util.UUID.FromString("00002a25-0000-1000-8000-00805f9b34fb")))
            {
                HandleSerialNumberRead(characteristic);
                return;
            }

        }

        public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
        {

            // Unlike failed reads, failed writes return without calling ExecuteNextOperation.
            if (status != GattStatus.Success)
            {
                return;
            }

            // Only writes to these two button characteristics advance the operation queue.
            if (characteristic.Uuid.Equals(Java.Util.UUID.FromString("fffffff5-00f7-4000-b000-000000000000")))
            {
                OperationManager.Instance.ExecuteNextOperation();
                return;
            }

            if (characteristic.Uuid.Equals(Java.Util.UUID.FromString("fffffff2-00f7-4000-b000-000000000000")))
            {
                OperationManager.Instance.ExecuteNextOperation();
                return;
            }

        }

        public override void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor,
           GattStatus status)
        {
            if (status != GattStatus.Success)
            {
                return;
            }


            // 0x2902 is the standard Client Characteristic Configuration descriptor written when
            // notifications are turned on; a successful write is taken as the link being fully
            // ready.
            if (descriptor.Uuid.Equals(Java.Util.UUID.FromString("00002902-0000-1000-8000-00805f9b34fb")))
            {
                alertButtonService.serviceState = ServiceState.Connected;
                // For example, a manual connect sends ".connected"; after a lost link,
                // ConnectDeviceAuto clears isManualConnect, so the next ready link sends
                // ".connected.auto". Each successful write to this descriptor repeats the block,
                // so only the first after a manual connect reports ".connected".
                if (alertButtonService.isManualConnect)
                {
                    alertButtonService.isManualConnect = false;

                    SendBroadCast("com.garvarel.bluetooth.le.connected");
                }
                else
                {
                    SendBroadCast("com.garvarel.bluetooth.le.connected.auto");
                }

              

                OperationManager.Instance.ExecuteNextOperation();

                return;
            }
        }

        void HandleBatteryLevelRead(BluetoothGattCharacteristic characteristic)
        {
            // The first byte is read as unsigned 8-bit, so a byte of 0x55 becomes "85".
            var battery = characteristic.GetIntValue(GattFormat.Uint8, 0).ToString();
            Logger.Info("####### NewBTGattCallback HandleBatteryLevelRead() VALUE: " + battery + " #######");
            this.SendBroadCastData("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_BATTERY_DATA", battery);

            OperationManager.Instance.ExecuteNextOperation();
        }

        void HandleSerialNumberRead(BluetoothGattCharacteristic characteristic)
        {
            // The string is decoded from offset 0 to the end of the value.
            var serialNumber = characteristic.GetStringValue(0); 
            Logger.Info("####### NewBTGattCallback HandleSerialNumberRead() VALUE: " + serialNumber + " #######");
            this.SendBroadCastData("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_SERIAL_NUMBER", serialNumber);

            OperationManager.Instance.ExecuteNextOperation();
        }


      // This is BT callback for EVERYTIME device sends value change to HOST  ..  Turning on notification should make this callback occur
        public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {

          
            // Battery notifications are only logged and not broadcast; battery reports to the app
            // come from explicit reads.
            if (characteristic.Uuid.Equals(Java.Util.UUID.FromString("00002a19-0000-1000-8000-00805f9b34fb")))
            {
                
                var battery = characteristic.GetIntValue(GattFormat.Uint8, 0).ToString();
                Logger.Verbose("####### NewBTGattCallback OnCharacteristicChanged() BATTERY VALUE = " + battery + " #######");
            }

            

            if (characteristic.Uuid.Equals(Java.Util.UUID.FromString("fffffff4-00f7-4000-b000-000000000000")))
            {
                string press = characteristic.GetIntValue(GattFormat.Uint8, 0).ToString();
                
                // Only a value of 0 is passed to the detector: a notification byte 0x00 gives "0"
                // and is counted, while 0x01 gives "1" and is only logged.
                if(press.Equals("0"))
                {
                    keyPressDetector.PumpKeyEvent();
                }
                    
                Logger.Verbose("####### NewBTGattCallback OnCharacteristicChanged() KEYPRESS VALUE = " + press + " #######");
            }
            
        }

       void OnThreeClickDetection()
        {
            // Every sequence the detector reports is sent as the key-press data value "1".
            SendBroadCastData("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_KEYPRESS_DATA","1");
        }

        public override void OnReadRemoteRssi(BluetoothGatt gatt, int rssi, [GeneratedEnum] GattStatus status)
        {
            Logger.Info("####### NewBTGattCallback OnReadRemoteRssi() VALUE: " + rssi.ToString() + " #######");
            // The value is broadcast whatever the status, so a failed read still reports its rssi
            // number.
            SendBroadCastData("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_SIGNAL_STRENGTH", rssi.ToString());
        }


        

        public void EnableTestMode()
        {
            // Which of the two broadcasts is sent, and when, is decided by KeyDetector through
            // these delegates.
            keyPressDetector.EnableTestMode(delegate ()
            {
                this.OnTestSuccess();
            }, delegate ()
            {
                this.OnTestFailed();
            });
           
        }

        void OnTestFailed()
        {
            SendBroadCast("com.garvarel.bluetooth.le.test.failed");
        }

        void OnTestSuccess()
        {
            SendBroadCast("com.garvarel.bluetooth.le.test.success");
        }

        public void DisableTestMode()
        {
            // Called from HandleManualDisconnect before the callback object is dropped.
            keyPressDetector.DisableTestMode();
        }

    }


 


}
