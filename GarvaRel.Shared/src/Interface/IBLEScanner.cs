/*
 * Scanning contract: each found device arrives via OnDeviceScanned, the end via
 * OnDeviceScanCompleted, after handlers are registered.
 */
using System;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Interface
{
    public interface IBLEScanner
    {
        void StartBLEDeviceScan();
        void StopBLEDeviceScan();
        void StopBLEDeviceScanManual();
        void RegisterEventHandlers();
        void UnregisterEventHandlers();

        event EventHandler<BLEDeviceEventArgs> OnDeviceScanned;
        event EventHandler OnDeviceScanCompleted;
    }
}
