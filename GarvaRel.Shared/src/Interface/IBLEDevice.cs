/*
 * Mutable BLE device record; RSSI and serial are strings, battery an int.
 */
namespace GarvaRel.Shared.Interface
{
    public interface IBLEDevice
    {
        string DeviceName { get; set; }
        string DeviceAddress { get; set; }
        string DeviceRSSI { get; set; }
        int DeviceBattery { get; set; }
        string DeviceSNo { get; set; }
        bool Isconnected { get; set; }
    }
}
