/*
 * Answers shared code's questions about Bluetooth hardware and on/off state, and turns adapter
 * state broadcasts into OnDeviceBluetoothStateChanged events. The constructor fetches the adapter
 * and registers a DeviceBTStateReciever with the application context, so events start as soon as
 * the object exists. RegisterEventHandlers and UnregisterEventHandlers do nothing.
 */
using GarvaRel.Shared;
using GarvaRel.Shared.Interface;
using System;
using Android.Bluetooth;
using Application = Android.App.Application;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices
{
    public class DroidDeviceBluetoothState : IDeviceBluetoothState
    {
        BluetoothAdapter mBluetoothAdapter;
        BluetoothManager mBluetoothManager;
        DeviceBTStateReciever deviceBTStateReciever;
       
        public event EventHandler<BluetoothStateEventArgs> OnDeviceBluetoothStateChanged;

        public DroidDeviceBluetoothState()
        {
            mBluetoothManager = (BluetoothManager)Application.Context.GetSystemService(global::Android.Content.Context.BluetoothService);
            // The adapter is null on hardware without Bluetooth; the query methods below check for
            // that.
            mBluetoothAdapter = mBluetoothManager.Adapter;
            deviceBTStateReciever = new DeviceBTStateReciever(this);
            // Registered on the application context rather than LocalBroadcastManager, because the
            // state change is a system broadcast.
            Application.Context.RegisterReceiver(deviceBTStateReciever, deviceBTStateReciever.IntentFilter());
        }

        public bool DeviceSupportsBLE()
        {
            // Needs both an adapter and the LE system feature; an adapter alone is not enough.
            if (mBluetoothAdapter != null && Application.Context.PackageManager.HasSystemFeature(global::Android.Content.PM.PackageManager.FeatureBluetoothLe))
            {
                return true;
            }
            return false;
        }

        public bool DeviceSupportsBluetooth()
        {
            if (mBluetoothAdapter == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        public bool IsBluetoothEnabledInDevice()
        {
            if (mBluetoothAdapter != null)
            {
                // True only when the adapter reports it is on now; a missing adapter counts as
                // off.
                if (mBluetoothAdapter.IsEnabled)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public void RegisterEventHandlers()
        {

        }

        public void UnregisterEventHandlers()
        {
            
        }

        public void OnDeviceBluetoothOff()
        {
            Logger.Info("DroidDeviceBluetoothState : Device Bluetooth Off");
            BluetoothStateEventArgs argVal = new BluetoothStateEventArgs();
            // The state is passed as a plain string, so any code that matches on it depends on
            // this exact spelling.
            argVal.DeviceBluetoothState = "DEVICE_BT_SWICHTED_OFF";
             OnDeviceBluetoothStateChanged?.Invoke(this, argVal); 
        }

        public void OnDeviceBluetoothOn()
        {
            Logger.Info("DroidDeviceBluetoothState : Device Bluetooth On");
            BluetoothStateEventArgs argVal = new BluetoothStateEventArgs();
            argVal.DeviceBluetoothState = "DEVICE_BT_SWICHTED_ON";
            OnDeviceBluetoothStateChanged?.Invoke(this, argVal);

        }
    }
}
