/*
 * Reports headset state and media volume from Android system services. IsHeadSetConnected is true
 * when a Bluetooth headset or A2DP device is connected or a wired headset is plugged in. Each
 * check logs a failure and returns false or -1 rather than throwing.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Media;
using GarvaRel.Shared;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class HeadSetImplDroid : IHeadSet
    {
        public HeadSetImplDroid() { }

        public bool IsBTHeadSetConnected
        {
            get
            {
                var bluetoothManager = (BluetoothManager)Application.Context.GetSystemService(Context.BluetoothService);
                var adapter = bluetoothManager.Adapter;
                if (adapter != null)
                {
                    // Needs the adapter switched on and either the Headset or the A2DP profile
                    // connected, so a Bluetooth device streaming media audio also counts.
                    return adapter.IsEnabled && (adapter.GetProfileConnectionState(ProfileType.Headset) == ProfileState.Connected
                        || adapter.GetProfileConnectionState(ProfileType.A2dp) == ProfileState.Connected);
                }
                else
                {
                    Logger.Error("Error: Cannot get instance of Bluetooth Adapter....");
                }

                return false;
            }
        }

        public bool IsHeadSetConnected
        {
            get
            {
                // The wired check runs only when no Bluetooth device is connected, because ||
                // stops at the first true.
                return IsBTHeadSetConnected || IsWiredHeadSetConnected;
            }
        }

        public bool IsWiredHeadSetConnected
        {
            get
            {
                try
                {
                    // A null receiver registers nothing and just returns the last sticky
                    // headset-plug broadcast, whose "state" extra is 1 while a wired headset is
                    // plugged in.
                    using (IntentFilter filter = new IntentFilter(Intent.ActionHeadsetPlug))
                    using (var intent = Application.Context.RegisterReceiver(null, filter))
                    {
                        bool plugged = intent.GetIntExtra("state", 0) == 1;
                        return plugged;
                    }
                }
                catch (System.Exception _ex)
                {
                    // When no such broadcast exists the intent is null, and the resulting
                    // exception lands here, giving false.
                    Logger.Error($"Unable to gather the wired headset state from Reciever. Returning FALSE:{_ex.Message}");
                }
                return false;
            }
        }

        public float AlertChannelVolume
        {
            get
            {
                var audioManager = (Application.Context.GetSystemService(Context.AudioService) as AudioManager);
                if (audioManager != null)
                {
                    // Returns the music stream's volume index, a step count rather than a
                    // fraction, or -1 when no AudioManager is available.
                    return audioManager.GetStreamVolume(Stream.Music);
                }
                else
                {
                    Logger.Error("Error: Cannot get instance of Audio Manager....Return - 1 ");
                }
                return -1;
            }
        }
    }
}
