/*
 * Collects distinct BLE devices from a scanner resolved through the DI container and reports
 * changes to the view through callbacks given at construction. RegisterEventHandlers subscribes to
 * the scanner's scanned and completed events, and StartBLEDeviceScan clears the list and starts
 * one scan at a time. Each scanned device is first looked up in the local store and dropped if it
 * is a stored alert button in AutoDisconnect state. Otherwise it is added unless its address is
 * already listed. IsScanning is cleared by either stop method or by scan completion.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
namespace GarvaRel.Shared.ViewModel
{
    public class BLEDeviceListViewModel : ViewModel
    {
        #region Fields
        private readonly Action onDeviceScanned;
        private readonly Action onDeviceScanCompleted;
        private readonly Action onDeviceScanFailed;

        /// <summary>
        /// Stops a scan from being started twice, or a stop from reaching the scanner when no scan
        /// is running.
        /// </summary>
        private bool IsScanning = false;
        #endregion
        public List<IBLEDevice> scannedBLEDeviceList = new List<IBLEDevice>();
        private IBLEScanner bleDeviceScanner = DiContainer.Default.Resolve<IBLEScanner>();

        #region Constructor
        public BLEDeviceListViewModel(Action onDeviceScanned, Action onDeviceScanCompleted,
                                      Action onDeviceScanFailed) 
        {
            this.onDeviceScanned = onDeviceScanned;
            this.onDeviceScanCompleted = onDeviceScanCompleted;
            this.onDeviceScanFailed = onDeviceScanFailed;
        }
        #endregion

        public void RegisterEventHandlers() {
            bleDeviceScanner.RegisterEventHandlers();
            // Scan results and completion reach this view model only between this call and
            // UnregisterEventHandlers.
            bleDeviceScanner.OnDeviceScanned += BLEDeviceScannedEventHandler;
            bleDeviceScanner.OnDeviceScanCompleted += DeviceScanCompletedEventHandler;
        }

        public void UnregisterEventHandlers() {
            bleDeviceScanner.UnregisterEventHandlers();
            bleDeviceScanner.OnDeviceScanned -= BLEDeviceScannedEventHandler;
            bleDeviceScanner.OnDeviceScanCompleted -= DeviceScanCompletedEventHandler;
        }

        public void StartBLEDeviceScan() {
            if (!IsScanning) {
                IsScanning = true;
                // Each new scan starts from an empty list, so devices from earlier scans are
                // dropped.
                scannedBLEDeviceList.Clear();
                this.bleDeviceScanner.StartBLEDeviceScan();
            }
        }
        public void StopBLEDeviceScan() {
            if (IsScanning) {
                 this.bleDeviceScanner.StopBLEDeviceScan();
                IsScanning = false;
            }
        }

        public void StopBLEDeviceScanManual() {
            if (IsScanning) {
                 this.bleDeviceScanner.StopBLEDeviceScanManual();
                IsScanning = false;
            }
        }

        private async void BLEDeviceScannedEventHandler(Object Sender, BLEDeviceEventArgs args) {
            if (args != null) {
                IBLEDevice newBLEDevice = args.resultModel;
                //Check listed in Server AND current state is "AutoDisconnect"?
                bool IsInAutoDisconnectStatus = await IsDeviceInAutoDisconnectedStatus(newBLEDevice);
                if (IsInAutoDisconnectStatus) {
                    return;
                }
                // Compares addresses only, so a known address reported under a different name
                // still counts as already listed.
                bool bleDeviceExists = this.scannedBLEDeviceList.Any(n => n.DeviceAddress == newBLEDevice.DeviceAddress);
                if (!bleDeviceExists) {
                    Logger.Info("BLEDeviceListViewModel : Scanned Device: " + newBLEDevice.DeviceAddress);
                    this.scannedBLEDeviceList.Add(newBLEDevice);
                    onDeviceScanned?.Invoke();
                }
            }
        }
        
        private void DeviceScanCompletedEventHandler(Object Sender, EventArgs args)
        {
            // Lets StartBLEDeviceScan begin a new scan after the scanner finishes on its own.
            IsScanning = false;
            onDeviceScanCompleted?.Invoke();
        }

        private void DeviceScanFailedEventHandler(Object Sender, EventArgs args) {
            onDeviceScanFailed?.Invoke();
        }

        private async System.Threading.Tasks.Task<bool> IsDeviceInAutoDisconnectedStatus(IBLEDevice BLEDevice) {
            // Both name and identifier must match, and the stored identifier is compared with the
            // scanned device's address.
            var device = await DiContainer.Default.Resolve<IDao>().Find<PersonalAlertButton>(o => o.DeviceName == BLEDevice.DeviceName && o.DeviceIdentifier == BLEDevice.DeviceAddress);
            //Not registered with server
            if (device == null) {
                return false;
            }
            // ConnectionStatus is held as text, so it is compared with the enum member's name.
            if (device.ConnectionStatus == ConnectionState.AutoDisconnect.ToString()) {
                return true;
            }
            return false;
        }
    }
}
