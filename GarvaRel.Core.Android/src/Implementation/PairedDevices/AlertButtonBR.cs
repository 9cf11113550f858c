/*
 * Receives the button service's local broadcasts and turns each action string into a call on the
 * owning DroidBLEConnectionManager, which then completes its pending tasks or raises its callbacks
 * and events. The manager builds this receiver with itself as parent and registers it with the
 * filter from IntentFilter, so the action list there and the branches in OnReceive must stay in
 * step.
 */
using Android.Content;
using Android.Runtime;
using System;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    [BroadcastReceiver]
    public class AlertButtonBR : BroadcastReceiver
    {
        private DroidBLEConnectionManager parent;

        /// <summary>
        /// This constructor leaves parent null; only instances built with a manager can forward
        /// actions.
        /// </summary>
        public AlertButtonBR()
        {

        }

        public AlertButtonBR(DroidBLEConnectionManager parent)
        {
            this.parent = parent;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            String action = intent.Action;

            // Actions are compared as exact strings; an action with no matching branch is ignored.
            if (action == "com.garvarel.bluetooth.le.connected")
            {
                parent.BLEDeviceConnectionSuccess();
            }

            else if (action == "com.garvarel.bluetooth.le.connection.failed")
            {
                parent.BLEDeviceConnectionFailed();
            }
            else if (action == "com.garvarel.bluetooth.le.connected.auto")
            {
                parent.BLEDeviceAutoConnected();
            }

            else if (action == "com.garvarel.bluetooth.le.disconnected")
            {
                parent.BLEDeviceDiscconnectionSuccess();
            }
            else if (action == "com.garvarel.bluetooth.le.disconnected.auto")
            {
                parent.BLEDeviceAutoDisconnected();
            }
            else if (action == "com.garvarel.bluetooth.le.test.success")
            {
                parent.ButtonTestSuccess();
            }

            else if (action == "com.garvarel.bluetooth.le.test.failed")
            {
                parent.ButtonTestFailed();
            }
            else if (action == "com.garvarel.bluetooth.le.ACTION_ALRT_BUTTON_DATA")
            {
                // The data action can carry battery, signal and keypress extras together; each is
                // checked on its own, so one intent may trigger several calls.
                String batteryStrength = intent.GetStringExtra("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_BATTERY_DATA");
                if (!String.IsNullOrEmpty(batteryStrength))
                {
                    // int.Parse throws on a non-numeric battery value, which ends OnReceive before
                    // the signal and keypress extras are read.
                    parent.BatteryStrengthRecieved(int.Parse(batteryStrength));
                }
                String signalStrength = intent.GetStringExtra("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_SIGNAL_STRENGTH");
                if (!String.IsNullOrEmpty(signalStrength))
                {
                    parent.RSSIRecieved(signalStrength);
                }

                String keypressData = intent.GetStringExtra("com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_KEYPRESS_DATA");

                // Only a keypress value of exactly "1" counts as a three-click event; any other
                // value, or a missing one, does nothing.
                if (!String.IsNullOrEmpty(keypressData) && keypressData.Equals("1"))
                {
                    
                     parent.ThreeClicksDetected();
                        

                }

            }
        }

        /// <summary>
        /// Lists the eight actions OnReceive handles; an action added to OnReceive must also be
        /// added here, or it is never delivered.
        /// </summary>
        internal IntentFilter IntentFilter()
        {
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction("com.garvarel.bluetooth.le.connected");
            intentFilter.AddAction("com.garvarel.bluetooth.le.connection.failed");
            intentFilter.AddAction("com.garvarel.bluetooth.le.disconnected");
            intentFilter.AddAction("com.garvarel.bluetooth.le.disconnected.auto");
            intentFilter.AddAction("com.garvarel.bluetooth.le.ACTION_ALRT_BUTTON_DATA");
            intentFilter.AddAction("com.garvarel.bluetooth.le.connected.auto");
            intentFilter.AddAction("com.garvarel.bluetooth.le.test.failed");
            intentFilter.AddAction("com.garvarel.bluetooth.le.test.success");
            return intentFilter;
        }
    }
}
