/*
 * Listens for the system Bluetooth adapter state broadcast and tells its DroidDeviceBluetoothState
 * parent when Bluetooth is fully on or off.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using GarvaRel.Shared;
using System;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    [BroadcastReceiver]
    public class DeviceBTStateReciever : BroadcastReceiver
    {
        /// <summary>
        /// Compared against the adapter's ExtraState value carried by the broadcast.
        /// </summary>
        const int DEVICE_BLUETOOTH_ON = 12;
        const int DEVICE_BLUETOOTH_OFF = 10;
        private DroidDeviceBluetoothState parent;


        public DeviceBTStateReciever()
        {

        }
        public DeviceBTStateReciever(DroidDeviceBluetoothState parentObj)
        {
            parent = parentObj;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;
            string BTPropertyName = BluetoothAdapter.ExtraState;
            if (action.Equals(BluetoothAdapter.ActionStateChanged))
            {
                // -1 is returned when the extra is missing; that value, and any state other than
                // the two constants, produces no call.
                int state = intent.GetIntExtra(BTPropertyName, -1);

                if (state == DEVICE_BLUETOOTH_OFF)
                {
                    parent.OnDeviceBluetoothOff();
                }
                else if (state == DEVICE_BLUETOOTH_ON)
                {
                    parent.OnDeviceBluetoothOn();
                }
            }
        }
        /// <summary>
        /// Single-action filter used by DroidDeviceBluetoothState when it registers this receiver.
        /// </summary>
        internal IntentFilter IntentFilter()
        {
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction(BluetoothAdapter.ActionStateChanged);
            return intentFilter;
        }
    }
}
