/*
 * Event argument that gives handlers an IBLEDevice through resultModel.
 */
using System;

namespace GarvaRel.Shared.Interface
{
    public class BLEDeviceEventArgs : EventArgs
    {
        public IBLEDevice resultModel { get; set; }
    }
}
