/*
 * Runs a BLE scan for buttons and shows either the scanned-device list fragment or the no-device
 * fragment. A BLEDeviceListViewModel is created with per-device, completion and failure callbacks
 * and registered with the base activity. isScanCompleted and ItemCount are saved in instance
 * state, so a recreated activity reopens on the no-device screen when a finished scan found
 * nothing. Otherwise it reopens on the list. The pairing screen's result comes back in
 * OnActivityResult, where a failure extra opens a retry dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize, Label = "BLEScanDeviceActivity")]
    public class BLEScanDeviceActivity : BaseActivity
    {
        private BLEDeviceListViewModel viewModel;
        private ScannedDeviceListFragment deviceListFragment;
        private BLENoDeviceFragment noDeviceFragment;
        private bool isScanCompleted = false;
        /// <summary>
        /// Size of the last completed scan's list. Only its zero or non-zero value affects which
        /// fragment is restored.
        /// </summary>
        private int ItemCount = 0;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.ble_scan_device_layout);

            var toolbar = (Toolbar)this.FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, Res.strings.ble_searching_for_buttons, true, false);

            viewModel = new BLEDeviceListViewModel(() =>
            {
                OnDeviceScanned();

            }, () =>
            {
                OnScanCompleted();
            }, () =>
            {

               OnScanFailed();
            });
            this.Register(viewModel, null);

            // A null bundle means a fresh start, so the defaults (not completed, zero items) lead
            // to the list fragment.
            if (bundle != null)
            {
                isScanCompleted = bundle.GetBoolean("isScanCompleted");
                ItemCount = bundle.GetInt("itemCount");
            }

            LauchInitialFragment();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutBoolean("isScanCompleted", isScanCompleted);
            outState.PutInt("itemCount", ItemCount);
        }

        /// <summary>
        /// Example: restored with isScanCompleted true and ItemCount 0 shows the no-device
        /// fragment. True with 3 items shows the list. False always shows the list.
        /// </summary>
        private void LauchInitialFragment()
        {
            if (isScanCompleted)
            {
                if (ItemCount == 0)
                {
                    LaunchNoDeviceFragment();
                }
                else
                {
                    LaunchScannedDeviceFragment();
                }
            }
            else
            {
                LaunchScannedDeviceFragment();
            }
        }

        private void LaunchScannedDeviceFragment()
        {
            // Resets the completed flag, so a state saved from now on restores the list rather
            // than the no-device screen.
            isScanCompleted = false;
            deviceListFragment = ScannedDeviceListFragment.NewInstance(viewModel, new Action(OnCancelled));
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.device_list_container, deviceListFragment).Commit();
        }

        private void LaunchNoDeviceFragment()
        {
            noDeviceFragment = BLENoDeviceFragment.NewInstance(OnRefresh);
            // CommitAllowingStateLoss lets this transaction proceed even when it runs from the
            // scan-completion callback after the activity has saved its state, where Commit would
            // throw.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.device_list_container, noDeviceFragment).CommitAllowingStateLoss();
        }

        private void OnRefresh()
        {
            LaunchScannedDeviceFragment();
        }

        private void OnCancelled()
        {
           
        }

        private void OnScanFailed()
        {

        }

        /// <summary>
        /// The flag and count are updated before a possible switch to the no-device fragment, so
        /// saved state matches what is shown. The list fragment is told first, even if it is about
        /// to be replaced.
        /// </summary>
        private void OnScanCompleted()
        {
            isScanCompleted = true;
            if(deviceListFragment!= null)
            {
                deviceListFragment.OnScanCompleted();
            }
            // Example: a scan that ended with 0 devices stores 0 here and replaces the list with
            // the no-device fragment.
            ItemCount = viewModel.scannedBLEDeviceList.Count;
            if (viewModel.scannedBLEDeviceList.Count == 0)
            {
                LaunchNoDeviceFragment();
            }

        }

        private void OnDeviceScanned()
        {
            if (deviceListFragment != null)
            {
                deviceListFragment.OnDeviceScanned();
            }
        }
        
        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Lets the list fragment clean up before both fragment references are dropped.
        /// </summary>
        protected override void ManageOnDestroy()
        {
            if(deviceListFragment != null)
            {
                deviceListFragment.ManageOnDestroy();
            }
            deviceListFragment = null;
            noDeviceFragment = null;
        }

        public override void OnDeviceBluetoothUpdateState(string state)
        {
            // Bluetooth switching off ends the scan and closes this screen.
            if (state.Equals("DEVICE_BT_SWICHTED_OFF"))
            {
                CancelScanning();
            }
        }

        private void CancelScanning()
        {
            if(deviceListFragment != null)
            {
                deviceListFragment.CancelScanning();
            }
            Finish();
        }

        /// <summary>
        /// Stops any running scan before the up navigation closes the screen.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            CancelScanning();
            return base.OnSupportNavigateUp();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] global::Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The boolean extra is the one BLEConnectDeviceActivity.NavigateToPreviousActivity
            // writes. True means the connection failed, and the dialog's retry action calls
            // deviceListFragment.RetryPairing.
            if (requestCode == ScannedDeviceListFragment.PAIRING_REQUEST_CODE)
            {
                if (resultCode == global::Android.App.Result.Ok && data != null && data.GetBooleanExtra("com.garvarel.bluetooth.le.EXTRA_BLE_FORCE_AUTO_CONNECTION_FAIL", false))
                {
                    // Pairing with button failed. Ask user to retry.
                    AHInfoDialogFragment.newInstance(true).ShowTwoButtonDialog(this, Res.errors.ble_connect_failure_title, Res.errors.ble_connect_failure_message, Res.strings.cancel, Res.strings.retry, deviceListFragment.RetryPairing, true, null, null);
                }
            }
        }

        protected override void ManageThemeChange()
        {
            
        }
    }
}
