/*
 * Exposes button connection, disconnection, battery, signal and test-mode requests as calls that
 * start AlertButtonService with an action string and the device address. Replies come back as
 * local broadcasts to an AlertButtonBR owned by this object, which calls the internal methods
 * here. Those methods complete the TaskCompletionSource for the pending request or invoke the
 * stored callbacks and events. Request methods register the receiver as needed, and it is
 * unregistered after a failed connect, a disconnect result, or StopBLEService. Each request
 * replaces its TaskCompletionSource field, so a reply completes only the most recent task of that
 * kind.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using GarvaRel.Shared;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using System;
using System.Threading.Tasks;
using static Android.Provider.Settings;
using Intent = Android.Content.Intent;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    public class DroidBLEConnectionManager : IBLEConnectionManager
    {
        private AlertButtonBR bleButtonBroadCastReciever;
        /// <summary>
        /// Keeps RegisterBroadCastReciever and UnRegisterBroadCastReciever from acting twice in a
        /// row; volatile so that a write on one thread is seen on others.
        /// </summary>
        private volatile bool isRecieverregistered;

        TaskCompletionSource<ConnectionStatus> tcsConnection;
        TaskCompletionSource<DisConnectionStatus> tcsDisconnection;
        TaskCompletionSource<int> tcsBattery;
        TaskCompletionSource<string> tcsRSSI;
        private Action OnThreeClicksDetected;
        private Action OnButtonTestSuccess;
        private Action OnButtonTestFailed;

        public event EventHandler OnDeviceAutoDisconnect;
        public event EventHandler OnDeviceAutoConnect;
        public DroidBLEConnectionManager()
        {
            bleButtonBroadCastReciever = new AlertButtonBR(this);
        }

        private void RegisterBroadCastReciever()
        {
            if (!isRecieverregistered)
            {
                // LocalBroadcastManager delivers only broadcasts sent through it inside this
                // process, not system-wide ones.
                AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(Application.Context).RegisterReceiver(bleButtonBroadCastReciever, bleButtonBroadCastReciever.IntentFilter());
                isRecieverregistered = true;
            }

        }

        private void UnRegisterBroadCastReciever()
        {
            if (isRecieverregistered)
            {
                AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(Application.Context).UnregisterReceiver(bleButtonBroadCastReciever);
                isRecieverregistered = false;
            }
        }

        public Task<ConnectionStatus> ConnectBLEDeviceManualAsync(IBLEDevice bleDevice)
        {
            Logger.Info("DroidBLEConnectionManager:ConnectBLEDeviceManualAsync");
            RegisterBroadCastReciever();
            // A fresh source per request; an earlier pending connection task is no longer
            // referenced and is not completed by later replies.
            tcsConnection = new TaskCompletionSource<ConnectionStatus>();
            SendMessageToService(bleDevice, "BLEService.Action.Connect.Button.Manual", "DEVICE_ADDRESS");
            return tcsConnection.Task;
        }

        private static void SendMessageToService(IBLEDevice bleDevice, string action, string extraData)
        {
            Logger.Info("DroidBLEConnectionManager:SendMessageToService :" + action);
            // StartService delivers the intent to the service each time, even if it is already
            // running; extraData is the extra's key and the device address is its value.
            Intent startServiceIntent = new Intent(Application.Context, typeof(Service.AlertButtonService));
            startServiceIntent.SetAction(action);
            startServiceIntent.PutExtra(extraData, bleDevice.DeviceAddress);
            Application.Context.StartService(startServiceIntent);
        }

        internal void BLEDeviceConnectionSuccess()
        {
            Logger.Verbose("DroidBLEConnectionManager:BLEDeviceConnected");
            // The receiver stays registered after success, so auto-disconnect, button data and
            // test results still arrive.
            tcsConnection.TrySetResult(ConnectionStatus.Success);


        }

        internal void BLEDeviceConnectionFailed()
        {
            Logger.Verbose("DroidBLEConnectionManager:BLEDeviceConnectionFailed");
            UnRegisterBroadCastReciever();
            // TrySetResult rather than SetResult, so a repeated broadcast for an already completed
            // task is ignored instead of throwing.
            tcsConnection.TrySetResult(ConnectionStatus.Failed);
        }

        internal void BLEDeviceAutoDisconnected()
        {
            Logger.Verbose("DroidBLEConnectionManager:BLEDeviceAutoDisconnected");

            // Events are raised with null arguments, so subscribers should not read the EventArgs.
            OnDeviceAutoDisconnect?.Invoke(this, null);
        }

        internal void BLEDeviceAutoConnected()
        {
            Logger.Verbose("DroidBLEConnectionManager:BLEDeviceAutoConnected");

            OnDeviceAutoConnect?.Invoke(this, null);
        }


        public Task<DisConnectionStatus> DisconnectBLEDEviceManualAsync(IBLEDevice bleDevice)
        {
            Logger.Info("DroidBLEConnectionManager:DisconnectBLEDEviceManualAsync");
            RegisterBroadCastReciever();
            tcsDisconnection = new TaskCompletionSource<DisConnectionStatus>();
            SendMessageToService(bleDevice, "BLEService.action.Disconnect.Button.Manual", "DEVICE_ADDRESS");
            return tcsDisconnection.Task;
        }

        internal void BLEDeviceDiscconnectionSuccess()
        {
            Logger.Verbose("DroidBLEConnectionManager:BLEDeviceDiscconnectionSuccess");
            UnRegisterBroadCastReciever();
            tcsDisconnection.TrySetResult(DisConnectionStatus.Success);

        }

        internal void BLEDeviceDisconnectionFailed()
        {
            Logger.Verbose("DroidBLEConnectionManager:BLEDeviceDisconnectionFailed");
            UnRegisterBroadCastReciever();
            tcsDisconnection.TrySetResult(DisConnectionStatus.Failed);
        }

        public void SetThreeClickDetectionAction(Action onThreeClicksDetected)
        {
            this.OnThreeClicksDetected = onThreeClicksDetected;
        }

        public Task<int> GetBatteryStrengthAsync(IBLEDevice bleDevice)
        {
            RegisterBroadCastReciever();
            tcsBattery = new TaskCompletionSource<int>();
            SendMessageToService(bleDevice, "BLEService.Action.Get.Button.Battery", "DEVICE_ADDRESS");
            return tcsBattery.Task;
        }

        public Task<string> GetSignalStrengthAsync(IBLEDevice bleDevice)
        {
            RegisterBroadCastReciever();
            tcsRSSI = new TaskCompletionSource<string>();
            SendMessageToService(bleDevice, "BLEService.Action.Get.Button.RSSI", "DEVICE_ADDRESS");
            return tcsRSSI.Task;
        }

        /// <summary>
        /// Completes the task from the latest GetSignalStrengthAsync call with the string as
        /// received, without parsing it.
        /// </summary>
        internal void RSSIRecieved(string signalStrength)
        {
            tcsRSSI.TrySetResult(signalStrength);

        }

        /// <summary>
        /// The value arrives already parsed by AlertButtonBR.
        /// </summary>
        internal void BatteryStrengthRecieved(int batteryVal)
        {
            tcsBattery.TrySetResult(batteryVal);
        }

        internal void ThreeClicksDetected()
        {
            // Invoked only when a keypress extra of "1" arrives; nothing happens if no action was
            // set.
            OnThreeClicksDetected?.Invoke();

        }

        /// <summary>
        /// Stores the callbacks before sending, so a quick result finds them; this method does not
        /// register the receiver, so results arrive only if an earlier call registered it.
        /// </summary>
        public void EnableTestMode(IBLEDevice bleDevice, Action onTestSucceeded, Action onTestFailed)
        {
            this.OnButtonTestSuccess = onTestSucceeded;
            this.OnButtonTestFailed = onTestFailed;
            SendMessageToService(bleDevice, "BLEService.Action.Enable.Button.TestMode", "DEVICE_ADDRESS");
        }

        public void DisableTestMode(IBLEDevice bleDevice)
        {
            SendMessageToService(bleDevice, "BLEService.Action.Disable.Button.TestMode", "DEVICE_ADDRESS");
            // Cleared after the disable request is sent, so a test result that arrives later is
            // dropped.
            this.OnButtonTestSuccess = this.OnButtonTestFailed = null;
        }

        internal void ButtonTestSuccess()
        {
            OnButtonTestSuccess?.Invoke();
        }

        internal void ButtonTestFailed()
        {
            OnButtonTestFailed?.Invoke();
        }

        /// <summary>
        /// No task is returned; any outcome reaches callers only through the events and callbacks
        /// raised from the receiver.
        /// </summary>
        public void ConnectBLEDeviceFromAppRelaunchAuto(IBLEDevice bleDevice)
        {
            Logger.Info("DroidBLEConnectionManager:ForceAutoConnectBLEDevice");
            RegisterBroadCastReciever();
            SendMessageToService(bleDevice, "BLEService.Action.Connect.Button.Auto", "DEVICE_ADDRESS");
        }

        public void StopPairingBLEDevice()
        {
            Logger.Info("DroidBLEConnectionManager:StopPairingBLEDevice");
            RegisterBroadCastReciever();
            Intent startServiceIntent = new Intent(Application.Context, typeof(Service.AlertButtonService));
            // This request carries no device address, unlike the ones built by
            // SendMessageToService.
            startServiceIntent.SetAction("BLEService.Action.Disconnect.Bluetooth.Off");
            Application.Context.StartService(startServiceIntent);
        }

        public void StopBLEService()
        {
            Logger.Info("DroidBLEConnectionManager:StopBLEService");
            // Unregisters before sending the stop action, so broadcasts sent while the service
            // shuts down are not received here.
            UnRegisterBroadCastReciever();
            Intent startServiceIntent = new Intent(Application.Context, typeof(Service.AlertButtonService));
            startServiceIntent.SetAction("BLEService.Action.Stop.Service");
            Application.Context.StartService(startServiceIntent);
        }
    }
}
