/*
 * Hosts the paired-device screen and, on every resume, chooses what to show from
 * PairedDeviceViewModel state. With no connected device it shows the no-paired-device fragment.
 * While a connection is in progress it starts the connecting activity for a result. Otherwise it
 * shows the connected-device fragment, followed by a possible error dialog. Resume also
 * re-registers bluetooth notification callbacks, so a disconnect swaps back to the no-device
 * fragment and refresh events update the connected fragment and the menu; OnDestroy removes them.
 * The plus menu item and StartPairing are gated by bluetooth status, location permission and
 * location services before the scan screen opens.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.Widget;
using GarvaRel.Shared;
using GarvaRel.Shared.ViewModel;
using Res;
using GarvaRel.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Utils;
using Exception = System.Exception;
using Xamarin.Essentials;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    [Activity(Label = "PairedDeviceActivity", ConfigurationChanges = ConfigChanges.ScreenSize
        | ConfigChanges.Orientation
        | ConfigChanges.KeyboardHidden
        )]
    public class PairedDeviceActivity : BaseActivity
    {
        private NoPairedDeviceFragment noPairedDeviceFragment;
        private ConnectedDeviceFragment connectedDeviceFragment;
        /// <summary>
        /// Request code for BLEConnectDeviceActivity; OnActivityResult reads extras only from
        /// results carrying this code.
        /// </summary>
        public static readonly int PAIRING_REQUEST_CODE = 2;
        /// <summary>
        /// Written from the connecting activity's result and read by ShowErrorDialog to decide on
        /// the connection-failure dialog.
        /// </summary>
        private bool IsForceAutoConnectionFailed;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.paired_device_layout);
            var toolbar = (AndroidX.AppCompat.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, strings.paired_device, true, false);
        }

        /// <summary>
        /// The null check comes first, so the connecting flag is only consulted when a device
        /// exists; each call replaces the current content with a fresh fragment.
        /// </summary>
        private void LauchInitialFragment()
        {
            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice == null)
                ShowNoPairedDeviceFragment();
            else if (PairedDeviceViewModel.Instance.IsBLEDeviceConnecting)
                ShowConnectingDeviceActivity();
            else
                ShowConnectedDeviceFragment();
        }



        private void ShowConnectedDeviceFragment() 
        {
            connectedDeviceFragment = ConnectedDeviceFragment.NewInstance();
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.main_container, connectedDeviceFragment).Commit();
            // Runs right after the replace, so a bluetooth-off or connection-failure dialog
            // appears over the connected screen.
            ShowErrorDialog();
        }

        private void ShowConnectingDeviceActivity()
        {
            var intent = new Intent(this, typeof(BLEConnectDeviceActivity));
            // Android delivers the result to OnActivityResult before this activity's OnResume runs
            // again. The failure flag is therefore set before LauchInitialFragment and
            // ShowErrorDialog run.
            StartActivityForResult(intent, PAIRING_REQUEST_CODE);
        }

        private void ShowNoPairedDeviceFragment()
        {
            noPairedDeviceFragment = NoPairedDeviceFragment.NewInstance(StartPairing);
            SupportFragmentManager.BeginTransaction()
                   .Replace(Resource.Id.main_container, noPairedDeviceFragment).Commit();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnResume()
        {
            // Clears any earlier registration before installing this screen's disconnect and
            // refresh callbacks; the null arguments leave the other notification slots unset.
            PairedDeviceViewModel.Instance.UnsetBLENotificationAction();
            PairedDeviceViewModel.Instance.SetBLENotificationAction(null,
                                                                     () => OnDeviceDisconnected(),
                                                                     null, () => OnRefreshBLEButtonData());
            // Runs on every resume, so returning from another screen rebuilds the content from the
            // current view-model state.
            LauchInitialFragment();
            base.OnResume();
        }

        /// <summary>
        /// Refreshes only when a device is connected and the connected fragment has been created;
        /// otherwise the status change is ignored here.
        /// </summary>
        public override void OnDeviceBluetoothUpdateState(string state)
        {
            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice != null && connectedDeviceFragment != null)
            {
                connectedDeviceFragment.OnRefreshBLEButtonData();
            }
        }

        protected override void OnDestroy()
        {
            PairedDeviceViewModel.Instance.UnsetBLENotificationAction();
            base.OnDestroy();
        }

        private void OnRefreshBLEButtonData()
        {
            if (connectedDeviceFragment != null)
            {
                connectedDeviceFragment.OnRefreshBLEButtonData();
            }
            // Called even when the connected fragment is absent, so the plus item's enabled state
            // is recomputed on every refresh event.
            InvalidateOptionsMenu();
        }

        /// <summary>
        /// A disconnect notification swaps in a new no-paired-device fragment whose button calls
        /// StartPairing.
        /// </summary>
        private void OnDeviceDisconnected() => ShowNoPairedDeviceFragment();

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            if (hasFocus)
            {
                // IsAdded is required because UpdateActivityBluetoothStatus uses the fragment's
                // view and its Activity; regaining focus lets it pick up a bluetooth change made
                // outside the app.
                if (noPairedDeviceFragment != null && noPairedDeviceFragment.IsAdded)
                {
                    noPairedDeviceFragment.UpdateActivityBluetoothStatus();
                }
                InvalidateOptionsMenu();
            }
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_plus, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_plus)
            {
                StartPairing();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Runs after each InvalidateOptionsMenu. With bluetooth off, the plus item is disabled and
        /// grey; with it on, the item is enabled and tinted with assetColor.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var menuItem = menu.FindItem(Resource.Id.action_plus);
            var isBluetoothON = PairedDeviceViewModel.Instance.GetDeviceBluetoothStatus();
            if (isBluetoothON == false)
            {
                menuItem.SetEnabled(false);
                ChangeMenuColor(menuItem, Color.Gray);
            }
            else
            {
                menuItem.SetEnabled(true);
                var accentColor = new Color(ContextCompat
                    .GetColor(this, Resource.Color.assetColor));
                ChangeMenuColor(menuItem, accentColor);
            }
            return base.OnPrepareOptionsMenu(menu);
        }

        private void ChangeMenuColor(IMenuItem menuItem, Color color)
        {
            var drawable = menuItem.Icon;
            if (drawable != null)
            {
                // Mutate gives this icon its own drawable state, so the tint does not spread to
                // other places that use the same drawable resource.
                drawable.Mutate();
                drawable.SetColorFilter(AndroidX.Core.Graphics.BlendModeColorFilterCompat
                    .CreateBlendModeColorFilterCompat((int)color, AndroidX.Core.Graphics.BlendModeCompat.SrcAtop));
            }
        }

        /// <summary>
        /// async void, so callers do not wait. Flow: ask for location permission, then check that
        /// location services are on, then open the scan screen. If permission is denied and
        /// ShouldShowCustomDialog returns false, nothing else happens.
        /// </summary>
        public async void StartPairing()
        {
            var permissionStatus = await GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType.Location,
            MarshmallowPermission.Permission.Location);
            if (permissionStatus == MarshmallowPermission.PermissionStatus.Granted)
            {
                GarvaRel.Shared.Logger.Verbose("### StartPairing : Check Device Location Settings Status");
                if (!new GeolocatorWrapper().IsGeolocationEnabled)
                {
                    // Location services are off, so a dialog is shown instead of the scan screen.
                    CustomDeviceLocationDialog(null);
                }
                else
                {
                    OpenScanDeviceScreen();
                }
            }
            else if (ShouldShowCustomDialog(MarshmallowPermission.Permission.Location))
            {
                // The dialog leads to the app's details settings, where the location permission
                // can be granted by hand.
                CustomPermissionDialog(Res.errors.location_services_disabled_title,
                                         GoToAppDetailsSettings, strings.ble_scan_location_permission_msg + "\n"
                                         + global::Shared.Utils.ResourceManager.enable_app_location_permission, Res.strings.cancel);
            }
        }

        private void OpenScanDeviceScreen()
        {
            var intent = new Intent(this, typeof(BLEScanDeviceActivity));
            StartActivity(intent);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Only an OK result from the connecting activity that carries data is examined; if the
            // extra is absent, the flag keeps its previous value.
            if (requestCode == PAIRING_REQUEST_CODE && resultCode == Result.Ok && data != null)
            {
                if (data.HasExtra("com.garvarel.bluetooth.le.EXTRA_BLE_FORCE_AUTO_CONNECTION_FAIL"))
                {
                    IsForceAutoConnectionFailed = data.GetBooleanExtra("com.garvarel.bluetooth.le.EXTRA_BLE_FORCE_AUTO_CONNECTION_FAIL", false);
                }
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public void ShowErrorDialog()
        {
            // Returns early when no device is connected, and does nothing until the connected
            // fragment exists; any exception raised while building the dialogs is only logged.
            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice == null)
            {
                return;
            }
            if (connectedDeviceFragment != null)
            {
                try
                {
                    var isBluetoothON = PairedDeviceViewModel.Instance.GetDeviceBluetoothStatus();
                    if (isBluetoothON == false)
                    {
                        if(PairedDeviceViewModel.Instance.ShouldShowBluetoothOFFDialog == false)
                        {
                            return;
                        }
                        // The flag is cleared before the dialog shows, so later resumes with
                        // bluetooth still off skip it until the view model sets the flag again.
                        PairedDeviceViewModel.Instance.ShouldShowBluetoothOFFDialog = false;
                        var infoDialog = AHInfoDialogFragment.newInstance(true);
                        infoDialog.ShowTwoButtonDialog(this, Res.errors.ble_pair_failure_title,
                        Res.errors.ble_pair_failure_message, Res.strings.cancel, Res.strings.settings, OpenDeviceSettings,
                        true, null, null);
                    }
                    else
                    {
                        // With bluetooth on, the failure dialog appears only if the connecting
                        // activity reported a forced auto-connection failure and the device is
                        // still not connected.
                        if (IsForceAutoConnectionFailed && !PairedDeviceViewModel.Instance.ConnectedBLEDevice.Isconnected)
                        {
                            var infoDialog = AHInfoDialogFragment.newInstance(false);
                            infoDialog.ShowOneButtonDialog(this, Res.errors.ble_connect_failure_title,
                            Res.errors.ble_connect_failure_message, Res.strings.OK, null, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            }
        }

        private void OpenDeviceSettings()
        {
            DeviceUtils.OpenBluetoothSettings(this);
        }

        /// <summary>
        /// Empty override: a theme change needs no work on this screen.
        /// </summary>
        protected override void ManageThemeChange()
        {
        }
    }
}
