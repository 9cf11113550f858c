/*
 * Fragment for the scanning screen. When its view is created it builds the list with
 * ScannedDeviceListAdapter over the view model passed to NewInstance, registers the view model's
 * event handlers and starts a scan. Scan progress arrives through the public OnDeviceScanned and
 * OnScanCompleted methods. Tapping a row stores its index and enables the pair button. Pairing
 * stops the scan, puts the selected device into PairedDeviceViewModel and starts
 * BLEConnectDeviceActivity for a result through the host activity. If a device is already
 * connected, it first asks for confirmation and disconnects it. isScanCompleted controls whether
 * the rescan menu item is visible, and every change to it invalidates the options menu.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel;
using Res;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    public class ScannedDeviceListFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Set only through NewInstance; OnViewCreated and StartScanningForDevices skip their
        /// view-model calls when it is null.
        /// </summary>
        BLEDeviceListViewModel vm;
        public Action OnCancelled;
        View rootView;
        RecyclerView scannedDevicesListView;
        ScannedDeviceListAdapter scannedDeviceListAdapter;
        RecyclerView.LayoutManager scannedDeviceListLayoutManager;
        /// <summary>
        /// Passed to Activity.StartActivityForResult, so the result goes to the host activity, not
        /// to this fragment.
        /// </summary>
        public static readonly int PAIRING_REQUEST_CODE = 1;
        /// <summary>
        /// Index into vm.scannedBLEDeviceList of the tapped row, or -1 before any tap.
        /// </summary>
        int selectedItemIndex = -1;
        bool isScanCompleted = false;
        private Button pairButton;
        private Button cancelButton;

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Without this, the fragment's OnCreateOptionsMenu and OnPrepareOptionsMenu would not
            // be called.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);
            RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.ble_scanned_device_fragment, container, false);
            scannedDevicesListView = rootView.FindViewById<RecyclerView>(Resource.Id.deviceListView);
            scannedDevicesListView.HasFixedSize = true;
            return rootView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            scannedDeviceListLayoutManager = new LinearLayoutManager(Activity);
            scannedDevicesListView.SetLayoutManager(scannedDeviceListLayoutManager);
            // The adapter shares the same view-model object, so the list it shows is the one the
            // scan fills.
            scannedDeviceListAdapter = new ScannedDeviceListAdapter(Activity, vm);
            scannedDevicesListView.SetAdapter(scannedDeviceListAdapter);
            RegisterUIButtonClicks();
            base.OnViewCreated(view, savedInstanceState);
            if (vm != null)
            {
                vm.RegisterEventHandlers();
            }
            scannedDeviceListAdapter.ItemClick += OnItemClick;
            // Runs each time the view is created; the fragment is added by then, so the IsAdded
            // guard passes.
            StartScanningForDevices();
        }

        private void RegisterUIButtonClicks()
        {
            cancelButton = rootView.FindViewById<Button>(Resource.Id.cancelButton);
            cancelButton.Text = strings.cancel;
            cancelButton.Click += CancelScanning;
            pairButton = rootView.FindViewById<Button>(Resource.Id.pairButton);
            pairButton.Text = strings.ble_pair_button_text;
            pairButton.Click += PairButton;
        }

        private void PairButton(object sender, EventArgs e)
        {
            // Scanning is stopped before pairing. With no row selected, the button only stops the
            // scan and changes the title.
            CancelScanning();
            UpdateScanningText(Res.strings.ble_discovered_devices);
            if (selectedItemIndex > -1)
            {
                // If a device is already connected, the user must confirm the switch; OK runs
                // SwitchBLEButtonAsync instead of pairing directly.
                if (Shared.ViewModel.PairedDeviceViewModel.Instance.ConnectedBLEDevice != null)
                {
                    AHInfoDialogFragment infoDialog = AHInfoDialogFragment.newInstance(true);
                    infoDialog.ShowTwoButtonDialog(Activity, Res.strings.ble_switch_button_confirmation_title,
                    Res.strings.ble_switch_button_confirmation_message, Res.strings.cancel, Res.strings.OK, SwitchBLEButtonAsync,
                    true, null, null);
                }
                else
                {
                    StartPairing();
                }
            }
        }

        /// <summary>
        /// Stops the scan and unregisters the view-model handlers that OnViewCreated registered.
        /// </summary>
        internal void ManageOnDestroy()
        {
            CancelScanning();
            vm.UnregisterEventHandlers();
        }

        /// <summary>
        /// Pairing starts from the disconnect notification, not after the await returns. The
        /// disconnect callback is installed before the manual disconnect begins so the event is not
        /// missed.
        /// </summary>
        public async void SwitchBLEButtonAsync()
        {
            var pairedDeviceVM = Shared.ViewModel.PairedDeviceViewModel.Instance;
            pairedDeviceVM.UnsetBLENotificationAction();
            pairedDeviceVM.SetBLENotificationAction(null,
                                                     () => OnBLEDeviceDisconnected(),
                                                     null, null);
            await pairedDeviceVM.DisconnectBLEDeviceManualAsync();
        }

        private void OnBLEDeviceDisconnected()
        {
            StartPairing();
        }

        public void StartPairing()
        {
            // Marking the scan as completed makes the rescan item visible while the connecting
            // activity runs.
            isScanCompleted = true;
            Activity.InvalidateOptionsMenu();
            // Requires selectedItemIndex to be a valid list index; PairButton checks it is above
            // -1 before reaching here.
            Shared.ViewModel.PairedDeviceViewModel.Instance.SetSelectedBLEButtonData(vm.scannedBLEDeviceList[selectedItemIndex]);
            var intent = new Intent(Activity, typeof(BLEConnectDeviceActivity));
            Activity.StartActivityForResult(intent, PAIRING_REQUEST_CODE);
        }

        /// <summary>
        /// Repeats the pairing hand-off for the current selection, doing nothing when no row has
        /// been picked.
        /// </summary>
        public void RetryPairing()
        {
            if (selectedItemIndex > -1)
            {
                Shared.ViewModel.PairedDeviceViewModel.Instance.SetSelectedBLEButtonData(vm.scannedBLEDeviceList[selectedItemIndex]);
                var intent = new Intent(Activity, typeof(BLEConnectDeviceActivity));
                Activity.StartActivityForResult(intent, PAIRING_REQUEST_CODE);
            }
        }

        /// <summary>
        /// Cancel button handler: stops the scan, then leaves the screen through the activity's
        /// back handling.
        /// </summary>
        private void CancelScanning(object sender, EventArgs e)
        {
            CancelScanning();
            Activity.OnBackPressed();
        }
        public void CancelScanning()
        {
            vm.StopBLEDeviceScanManual();
            StopProgressIndicator();
        }

        private void UpdateScanningText(string text)
        {
            var titleText = rootView.FindViewById<TextView>(Resource.Id.searchingTextView);
            titleText.Text = text;
        }

        private void StartProgressIndicator()
        {
            var ProgressBar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar);
            ProgressBar.Visibility = ViewStates.Visible;
        }

        private void StopProgressIndicator()
        {
            var ProgressBar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar);
            ProgressBar.Visibility = ViewStates.Gone;
        }

        private void DisablePairButton()
        {
            pairButton.Enabled = false;
        }

        private void EnablePairButton()
        {
            pairButton.Enabled = true;
        }

        public void OnScanCompleted()
        {
            isScanCompleted = true;
            Activity.InvalidateOptionsMenu();
            StopProgressIndicator();
            // Lets the adapter switch its hint row to the no-devices info text.
            scannedDeviceListAdapter.ScanCompleted = true;
            if (vm.scannedBLEDeviceList.Count >= 0)
            {
                UpdateScanningText(Res.strings.ble_discovered_devices);
            }
        }

        public void OnDeviceScanned()
        {
            Shared.Logger.Verbose("#### ScannedDeviceListFragment New Device Scanned ###");
            // Rebinds every row, including the hint row, because the scanned list may have changed
            // anywhere.
            scannedDeviceListAdapter.NotifyDataSetChanged();
        }

        public void StartScanningForDevices()
        {
            // Returns without doing anything when the fragment is not attached, since the steps
            // below use Activity and the view.
            if (IsAdded)
            {
                isScanCompleted = false;
                Activity.InvalidateOptionsMenu();
                // Clears the adapter's highlight and hint text for the new scan.
                scannedDeviceListAdapter.ScanStarting();
                UpdateScanningText(Res.strings.searching_for_device);
                StartProgressIndicator();
                // The pair button stays disabled until a row is tapped; OnItemClick enables it
                // again.
                DisablePairButton();
                if (vm != null)
                {
                    vm.StartBLEDeviceScan();
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        void OnItemClick(object sender, int position)
        {
            // Stores the position from the adapter, which can be -1; PairButton and RetryPairing
            // act only when it is above -1.
            selectedItemIndex = position;
            EnablePairButton();
        }

        internal static ScannedDeviceListFragment NewInstance(BLEDeviceListViewModel vm, Action onCancelled)
        {
            var frag = new ScannedDeviceListFragment
            {
                vm = vm,
                OnCancelled = onCancelled,
            };
            return frag;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Clears items already in the menu so that only the scan menu is shown while this
            // fragment is present.
            menu.Clear();
            inflater.Inflate(Resource.Menu.menu_scan, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // The rescan item appears only when no scan is running; OnOptionsItemSelected restarts
            // the scan from it.
            var item = menu.FindItem(Resource.Id.action_menu_scan);
            if (isScanCompleted)
            {
                item.SetVisible(true);
            }
            else
            {
                item.SetVisible(false);
            }
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_menu_scan)
            {
                StartScanningForDevices();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
