/*
 * Reports BLE and Bluetooth support and enabled state; changes arrive through an event once
 * handlers are registered.
 */
using System;

namespace GarvaRel.Shared.Interface
{
    public interface IDeviceBluetoothState
    {
        event EventHandler<BluetoothStateEventArgs> OnDeviceBluetoothStateChanged;
        bool DeviceSupportsBLE();
        bool DeviceSupportsBluetooth();
        bool IsBluetoothEnabledInDevice();
        void RegisterEventHandlers();
        void UnregisterEventHandlers();
    }
}
