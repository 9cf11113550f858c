/*
 * Plain settable holder for one button's name, address, signal, serial number, battery level and
 * connection flag; AndroidBLEScanner fills only the name and address.
 */
using GarvaRel.Shared.Interface;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    public class DroidBLEDevice : IBLEDevice
    {
        public string DeviceName { get; set; }

        public string DeviceAddress { get; set; }

        public string DeviceRSSI { get; set; }

        public string DeviceSNo { get; set; }
        public int DeviceBattery { get; set; }
        public bool Isconnected { get; set; }
    }
}
