/*
 * Event argument that carries the Bluetooth state as a string.
 */
using System;

namespace GarvaRel.Shared.Interface
{
    public class BluetoothStateEventArgs : EventArgs
    {
        public string DeviceBluetoothState { get; set; }
    }
}
