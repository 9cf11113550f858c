/*
 * Runs a time-limited Bluetooth LE scan and reports each device whose name contains "ALRT" once
 * per scan. StartBLEDeviceScan clears the seen-address set, schedules StopBLEDeviceScan on a
 * main-looper handler after BLEConstants.SCAN_PERIOD, and starts scanning with this object as the
 * callback. OnScanResult builds an IBLEDevice for each new address and raises OnDeviceScanned.
 * StopBLEDeviceScan, whether timed or called directly, raises OnDeviceScanCompleted, while
 * StopBLEDeviceScanManual stops without raising it, and the _isScanning flag turns a second stop
 * into a no-op.
 */
using Android.Bluetooth.LE;
using Android.OS;
using GarvaRel.Shared;
using System;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Android.Bluetooth;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using AndroidX.LocalBroadcastManager.Content;
using Java.Util;
using Android.App;
using System.Linq;
using Application = Android.App.Application;
using Guid = System.Guid;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    class AndroidBLEScanner : ScanCallback, IBLEScanner
    {
        BluetoothAdapter _bleBluetoothAdapter;
        Handler _handler;
        bool _isScanning = false;
        /// <summary>
        /// Addresses already reported in the current scan; cleared at each start so a restarted
        /// scan reports the same devices again.
        /// </summary>
        HashSet<string> _deviceAddressHashSet;

        public event EventHandler<BLEDeviceEventArgs> OnDeviceScanned;
        public event EventHandler OnDeviceScanCompleted;

        public AndroidBLEScanner()
        {
            var btManager = (BluetoothManager)Application.Context.GetSystemService(Context.BluetoothService);
            _bleBluetoothAdapter = btManager.Adapter;
            _handler = new Handler(Looper.MainLooper);
            _deviceAddressHashSet = new HashSet<string>();
        }
        public void RegisterEventHandlers()
        {

        }
        public void UnregisterEventHandlers()
        {

        }

        public void StartBLEDeviceScan()
        {
            _deviceAddressHashSet.Clear();
            // The timed stop is posted before the scan starts, so it is queued even if StartScan
            // throws; it then does nothing unless _isScanning is still true from an earlier scan.
            _handler.PostDelayed(() => { this.StopBLEDeviceScan(); }, BLEConstants.SCAN_PERIOD);
            try
            {
                // BluetoothLeScanner is null while Bluetooth is off; the exception that follows is
                // caught and logged, and _isScanning keeps its previous value.
                _bleBluetoothAdapter.BluetoothLeScanner.StartScan(GetScanFilters(), GetScanSettings(), this);
                _isScanning = true;
                Logger.Info("AndroidBLEScanner : Starting Scan");
            }
            catch (Exception e)
            {
                Logger.Error($"AndroidBLEScanner Failed Error : {e.Message} ");
            }
        }
        public void StopBLEDeviceScan()
        {
            if (_isScanning)
            {
                _isScanning = false;
                if (_bleBluetoothAdapter.BluetoothLeScanner != null)
                {
                    _bleBluetoothAdapter.BluetoothLeScanner.StopScan(this);
                }
                // Clears every pending post on this handler, including the timed stop, so a scan
                // that was ended early does not raise OnDeviceScanCompleted a second time.
                _handler.RemoveCallbacksAndMessages(null);
                Logger.Info("AndroidBLEScanner : Stopping Scan");
                OnDeviceScanCompleted?.Invoke(this, EventArgs.Empty);

            }
        }

        public void StopBLEDeviceScanManual()
        {
            if (_isScanning)
            {
                _isScanning = false;
                if (_bleBluetoothAdapter.BluetoothLeScanner != null)
                {
                    _bleBluetoothAdapter.BluetoothLeScanner.StopScan(this);
                }
                _handler.RemoveCallbacksAndMessages(null);
                Logger.Info("AndroidBLEScanner : Stopping Scan Manual");

            }
        }


        private List<ScanFilter> GetScanFilters()
        {
            var scanFilterList = new List<ScanFilter>();

            var scanFilter = new ScanFilter.Builder()
              .SetServiceUuid(new ParcelUuid(UUID.FromString("fffffff0-00f7-4000-b000-000000000000")))
              .Build();
            return scanFilterList;
        }

        private ScanSettings GetScanSettings()
        {
            return new ScanSettings.Builder().SetScanMode(global::Android.Bluetooth.LE.ScanMode.LowLatency).Build();
        }


        /// <summary>
        /// Only logs the failure; _isScanning stays true, so the timed stop still runs and raises
        /// OnDeviceScanCompleted.
        /// </summary>
        public override void OnScanFailed([GeneratedEnum] ScanFailure errorCode)
        {
            base.OnScanFailed(errorCode);
            Logger.Error($"AndroidBLEScanner Failed Error : {errorCode.ToString()} ");
        }

        public override void OnScanResult([GeneratedEnum] ScanCallbackType callbackType, ScanResult result)
        {
            // The && chain calls Add only for named "ALRT" devices, and Add returns false for an
            // address already seen; for example, two results for the same address give one event.
            if (result != null && result.Device.Name != null && result.Device.Name.Contains("ALRT")
                 && _deviceAddressHashSet.Add(result.Device.Address))
            {

                Logger.Verbose($"AndroidBLEScanner OnScanResult : {result.Device.Address} ");
                IBLEDevice resultModel = DiContainer.Default.Resolve<IBLEDevice>();
                resultModel.DeviceName = result.Device.Name;
                resultModel.DeviceAddress = result.Device.Address;
                // RSSI and serial number are left empty; only the name and address come from the
                // scan result.
                resultModel.DeviceRSSI = "";
                resultModel.DeviceSNo = "";

                BLEDeviceEventArgs args = new BLEDeviceEventArgs();
                args.resultModel = resultModel;
                OnScanResultFetched(this, args);
            }
        }

        private void OnScanResultFetched(Object sender, BLEDeviceEventArgs argVal)
        {
            OnDeviceScanned?.Invoke(sender, argVal);
        }
    }
}
