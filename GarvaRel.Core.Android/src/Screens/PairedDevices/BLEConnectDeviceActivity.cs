/*
 * Runs the BLE button pairing screen. It hosts BLEConnectingFragment and reacts to connection
 * events raised by the shared PairedDeviceViewModel singleton. ManageOnCreate first records
 * whether a connection was already under way, then installs the fragment, then swaps the view
 * model's notification actions for this activity's success, disconnect and failure handlers.
 * isConnecting blocks back navigation and decides what a Bluetooth-off event does.
 * cancelConnection tells a later success callback to disconnect instead of showing the paired
 * state. The outcome leaves either as an activity result through NavigateToPreviousActivity or
 * through the fragment opening the paired-device screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Shared.ViewModel;
namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    /// <summary>
    /// Because the activity handles locale, orientation, screen size and layout direction changes
    /// itself, Android does not recreate it for them, so the fragment and the flags below survive
    /// these changes.
    /// </summary>
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Locale | global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.LayoutDirection, Label = "BLEConnectDeviceActivity")]
    public class BLEConnectDeviceActivity : BaseActivity
    {
        private BLEConnectingFragment bLEConnectingFragment;
        private PairedDeviceViewModel viewModel;
        /// <summary>
        /// True only while no device is connected yet. While it is true, back and up navigation are
        /// ignored, and Bluetooth switching off cancels pairing instead of leaving the screen.
        /// </summary>
        private bool isConnecting = false;
        
        /// <summary>
        /// Set when the view model already reported a connection in progress as this activity
        /// opened. A later success then just returns a result to the caller instead of showing the
        /// paired state.
        /// </summary>
        private bool returnToPairDeviceActivity = false;
        /// <summary>
        /// Set when Bluetooth goes off mid-connection. A success arriving afterwards is passed to
        /// the fragment with this flag, which makes it disconnect. Failure and disconnect callbacks
        /// clear it.
        /// </summary>
        private bool cancelConnection = false;

        protected override void ManageOnCreate(Bundle bundle)
        {
             SetContentView(Resource.Layout.ble_connect_device_layout);

             var toolbar = (Toolbar)this.FindViewById(Resource.Id.toolbar);
             SetUpActionBar(toolbar, Res.strings.ble_button_Pairing_title, false, false);

            viewModel = PairedDeviceViewModel.Instance;

            // Read before the fragment is launched and before the handlers are registered, so it
            // reflects the state as this screen opened.
            if(viewModel.IsBLEDeviceConnecting)
            {
                returnToPairDeviceActivity = true;
            }

            bLEConnectingFragment = BLEConnectingFragment.NewInstance(viewModel);
            LaunchDeviceConnectingFragment();

            // Clears any previously registered actions before registering this activity's
            // handlers. The order of the lambdas is success, disconnected, failed, and the fourth
            // argument is null.
            viewModel.UnsetBLENotificationAction();

            viewModel.SetBLENotificationAction(() =>
            {
                OnBLEDeviceConnectionSuccess();
            }, () =>
            {
                OnBLEDeviceDisconnected();
            }, () =>
            {
                OnBLEDeviceConnectionFailed();
            }
            , null);

        }

        protected override void ManageLocaleChange()
        {
            bLEConnectingFragment.ManageLocaleChange();
        }

        private void LaunchDeviceConnectingFragment()
        {
            // With a device already connected, the fragment shows the paired state, so the up
            // arrow is enabled and back is allowed. Otherwise it shows progress and back is
            // blocked.
            if(PairedDeviceViewModel.Instance.ConnectedBLEDevice != null)
            {
                isConnecting = false;
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }
            else
            {
                isConnecting = true;
            }
            // Replace keeps a single BLEConnectingFragment in main_container under a fixed tag.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.main_container, bLEConnectingFragment, "BLEConnectingFragment").Commit();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// If Bluetooth goes off with nothing pending, the screen leaves for the paired-device
        /// list. If it goes off mid-connection, pairing is stopped and cancelConnection is set so
        /// that a success still delivered is turned into a disconnect.
        /// </summary>
        public override void OnDeviceBluetoothUpdateState(string state)
        {
            if (state.Equals("DEVICE_BT_SWICHTED_OFF"))
            {
                // When bluetooth is switched off
                if(!isConnecting)
                {
                    if(bLEConnectingFragment != null)
                      bLEConnectingFragment.OpenPairedDeviceScreen();
                }
                else
                {
                    cancelConnection = true;
                    viewModel.StopPairingBLEDevice();
                }
            }
        }

        /// <summary>
        /// Example: this screen opened while a connection was already running
        /// (returnToPairDeviceActivity true) and nothing was cancelled, so it finishes with
        /// isFailed false. In every other case the fragment either shows the paired state or, when
        /// cancelled, disconnects.
        /// </summary>
        private void OnBLEDeviceConnectionSuccess()
        {
            isConnecting = false;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            if (!returnToPairDeviceActivity || cancelConnection)
            {
                bLEConnectingFragment.OnBLEDeviceConnectedAsync(cancelConnection);
            }
            else
            {
                NavigateToPreviousActivity(false);
            }
        }

        /// <summary>
        /// When GetDeviceBluetoothStatus returns true, the caller gets a result with the failure
        /// extra set to true, and BLEScanDeviceActivity answers that with a retry dialog. Otherwise
        /// the screen goes to the paired-device list.
        /// </summary>
        private void OnBLEDeviceConnectionFailed()
        {
            isConnecting = false;
            cancelConnection = false;
            if (viewModel.GetDeviceBluetoothStatus())
            {
                NavigateToPreviousActivity(true);
            }
            else
            {
                bLEConnectingFragment.OpenPairedDeviceScreen();
            }
        }

        private void OnBLEDeviceDisconnected()
        {
            cancelConnection = false;
            bLEConnectingFragment.OpenPairedDeviceScreen();
        }

        /// <summary>
        /// The result code is always Ok. Success or failure travels only in the boolean extra,
        /// whose key BLEScanDeviceActivity.OnActivityResult reads back.
        /// </summary>
        private void NavigateToPreviousActivity(bool isFailed)
        {
            Intent data = new Intent();
            data.PutExtra("com.garvarel.bluetooth.le.EXTRA_BLE_FORCE_AUTO_CONNECTION_FAIL", isFailed);
            SetResult(global::Android.App.Result.Ok, data);
            Finish();
        }

        /// <summary>
        /// Routes the toolbar up arrow through OnBackPressed, so the same connecting guard applies.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// Back does nothing while connecting. Otherwise it opens the paired-device screen, which
        /// also finishes this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (isConnecting)
            {
                return;
            }
            bLEConnectingFragment.OpenPairedDeviceScreen();
        }

        protected override void ManageThemeChange()
        {
            
        }
    }
}
