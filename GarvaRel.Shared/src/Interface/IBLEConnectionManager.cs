/*
 * Bluetooth LE device connection contract. Manual connects and disconnects return a status, while
 * automatic ones surface only through the two events. Button presses, test mode and battery and
 * signal readings reach callers through callbacks and async results.
 */
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Interface
{
    /// <summary>
    /// Success is explicitly 0 in both enums, so default(ConnectionStatus) reads as Success.
    /// </summary>
    public enum ConnectionStatus
    {
        Success = 0,
        Failed = 1
    }
    public enum DisConnectionStatus
    {
        Success = 0,
        Failed = 1
    }
    public interface IBLEConnectionManager
    {
        Task<ConnectionStatus> ConnectBLEDeviceManualAsync(IBLEDevice bleDevice);
        Task<DisConnectionStatus> DisconnectBLEDEviceManualAsync(IBLEDevice bleDevice);
        event EventHandler OnDeviceAutoDisconnect;
        event EventHandler OnDeviceAutoConnect;
        void SetThreeClickDetectionAction(Action onThreeClicksDetected);
        Task<int> GetBatteryStrengthAsync(IBLEDevice bleDevice);
        Task<string> GetSignalStrengthAsync(IBLEDevice bleDevice);
        void EnableTestMode(IBLEDevice bleDevice, Action onTestSucceeded, Action onTestFailed);
        void DisableTestMode(IBLEDevice bleDevice);
        void ConnectBLEDeviceFromAppRelaunchAuto(IBLEDevice bleDevice);
        void StopPairingBLEDevice();
        void StopBLEService();
    }
}
