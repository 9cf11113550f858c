/*
 * Shows the BLE button currently held in PairedDeviceViewModel.Instance.ConnectedBLEDevice: its
 * name, address, battery, signal strength and connection state, with Unpair and Test buttons.
 * Views are filled when created. Once the activity exists, the view model is asked to refresh
 * device data and call RefreshBLEButtonData when done, and the host can also trigger a refresh
 * through OnRefreshBLEButtonData. Unpairing asks for confirmation, switches the layout to an
 * unpairing state, waits one second and then disconnects.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Android.OS;

using Android.Views;
using Android.Bluetooth;
using AndroidX.AppCompat.Widget;
using System.Threading.Tasks;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    public class ConnectedDeviceFragment : Fragment
    {
        private View rootView;
        private TextView statusTextView;
        private TextView connStrengthTextView;
        private ImageView connStrengthImageView;
        private TextView batteryStrengthTextView;
        private TextView batteryValueTextView;
        private Button unpairButton;
        private Button testBleButton;
        private ImageView buttonImageView;
        private ImageView connectedStateImageView;
        private ProgressBar connectingProgressView;
        /// <summary>
        /// Public, so code outside the fragment can reach the row layout.
        /// </summary>
        public ConstraintLayout masterLayout;

        internal static ConnectedDeviceFragment NewInstance()
        {

            var fragment = new ConnectedDeviceFragment();
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Retained across activity recreation, so the same instance and its field values are
            // reused.
            RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.connected_device_fragment, container, false);

            // Pairing with Button has succeeded.
            statusTextView = rootView.FindViewById<TextView>(Resource.Id.statusTextView);
            statusTextView.Text = Res.strings.ble_connection_info_msg_ext;

            connStrengthTextView = rootView.FindViewById<TextView>(Resource.Id.connectivityStrength);
            connStrengthTextView.Text = Res.strings.ble_rssi_text;

            connStrengthImageView = rootView.FindViewById<ImageView>(Resource.Id.connectivityImage);

            batteryStrengthTextView = rootView.FindViewById<TextView>(Resource.Id.batteryStrength);
            batteryStrengthTextView.Text = Res.strings.ble_battery_remaining_text;

            batteryValueTextView = rootView.FindViewById<TextView>(Resource.Id.batteryValue);

            // The layout's Done button id is reused here as the Unpair button.
            unpairButton = rootView.FindViewById<Button>(Resource.Id.bleDoneButton);
            unpairButton.Visibility = ViewStates.Visible;
            unpairButton.Text = Res.strings.ble_unpair_button_text.ToUpper();
            unpairButton.Click += UnpairButtonAsync;

            testBleButton = rootView.FindViewById<Button>(Resource.Id.bleTestButton);
            testBleButton.Visibility = ViewStates.Visible;
            testBleButton.Text = Res.strings.ble_test_button_title.ToUpper();
            testBleButton.Click += StartButtonTestingFlow;

            buttonImageView = rootView.FindViewById<ImageView>(Resource.Id.checkIconView);
            buttonImageView.SetImageResource(Resource.Drawable.vlart_button_img);
            buttonImageView.Visibility = ViewStates.Visible;

            connectedStateImageView = rootView.FindViewById<ImageView>(Resource.Id.statusImage);
            connectedStateImageView.Visibility = ViewStates.Visible;

            TextView buttonNameTextView = rootView.FindViewById<TextView>(Resource.Id.buttonNameTextView);

            TextView buttonAddrTextView = rootView.FindViewById<TextView>(Resource.Id.buttonAddrTextView);

            // Name and address are filled only when a device is connected. Otherwise they keep
            // their layout values.
            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice != null)
            {
                buttonNameTextView.Text = PairedDeviceViewModel.Instance.ConnectedBLEDevice.DeviceName;
                buttonAddrTextView.Text = PairedDeviceViewModel.Instance.ConnectedBLEDevice.DeviceAddress;
            }

            TextView buttonDescriptionTextView = rootView.FindViewById<TextView>(Resource.Id.buttonDescriptionTextView);
            buttonDescriptionTextView.Text = Res.strings.ble_physical_duress_button_text;

            masterLayout = rootView.FindViewById<ConstraintLayout>(Resource.Id.master_row_layout);
            masterLayout.SetBackgroundResource(Resource.Drawable.background_ble_scan_item);

            // IsAdded is already true while OnCreateView runs, so this first fill is not skipped.
            RefreshBLEButtonData();

            return rootView;
        }

        private void StartButtonTestingFlow(object sender, EventArgs e)
        {
            var intent = new Intent(Activity, typeof(TestBLEDeviceActivity));
            Activity.StartActivity(intent);
        }

        internal void OnRefreshBLEButtonData()
        {
            RefreshBLEButtonData();
        }

        private void UnpairButtonAsync(object sender, System.EventArgs e)
        {
            // The connected device's address is formatted into the confirmation message. Only the
            // second dialog button runs UnpairingConfirmed.
            var dialog = AHInfoDialogFragment.newInstance(true);
            string content = string.Format(Res.strings.ble_unpair_confirmation_message, PairedDeviceViewModel.Instance.ConnectedBLEDevice.DeviceAddress);       

            dialog.ShowTwoButtonDialog(this.Activity, Res.strings.ble_unpair_confirmation_title, content, Res.strings.cancel, Res.strings.ble_unpair_button_text, UnpairingConfirmed, true, null, null);
        }

        /// <summary>
        /// Hides the battery, signal and image views and shows the progress bar, which is looked up
        /// only here. The one-second pause shows the unpairing state before
        /// DisconnectBLEDeviceManualAsync starts.
        /// </summary>
        private async void UnpairingConfirmed()
        {
            TextView title = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).FindViewById<TextView>(Resource.Id.titleText);
            title.Text = Res.strings.ble_button_Unpairing_title;
            statusTextView.Text = Res.strings.ble_unpairing_info_message;
            batteryStrengthTextView.Visibility = ViewStates.Invisible;
            batteryValueTextView.Visibility = ViewStates.Invisible;
            connStrengthTextView.Visibility = ViewStates.Invisible;
            connStrengthImageView.Visibility = ViewStates.Invisible;
            buttonImageView.Visibility = ViewStates.Invisible;
            connectingProgressView = rootView.FindViewById<ProgressBar>(Resource.Id.connectProgressBar);
            connectingProgressView.Visibility = ViewStates.Visible;
            await Task.Delay(1000);
            await PairedDeviceViewModel.Instance.DisconnectBLEDeviceManualAsync();
        }

        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);            
            // RefreshBLEButtonData is passed as the callback for when fresh device data is
            // available.
            await PairedDeviceViewModel.Instance.RefreshDeviceDataAsync(RefreshBLEButtonData);
        }

        public void RefreshBLEButtonData()
        {
            // Returns early when the fragment is no longer attached, so a late refresh callback
            // does not write to views of a detached fragment.
            if (!IsAdded)
            {
                return;
            }

            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice != null)
            {
                // Int32.MinValue marks an unknown battery level and shows as "-". Any other value
                // shows with a percent sign, so 85 becomes "85%".
                if (PairedDeviceViewModel.Instance.ConnectedBLEDevice.DeviceBattery == Int32.MinValue)
                {
                    batteryValueTextView.Text = "-";
                }
                else
                {
                    batteryValueTextView.Text = PairedDeviceViewModel.Instance.ConnectedBLEDevice.DeviceBattery.ToString() + "%";
                }

                int imageResId = 0;
                // The image file name from EventUtils, without its ".png" suffix, is used as a
                // drawable resource name. GetIdentifier returns 0 when no such drawable exists,
                // and the current image is then left unchanged.
                imageResId = this.Resources.GetIdentifier(EventUtils.GetAlertButtonSignalStrengthImage(PairedDeviceViewModel.Instance.ConnectedBLEDevice.DeviceRSSI).Replace(".png", ""), "drawable", Context.PackageName);
                if (imageResId > 0)
                {
                    connStrengthImageView.SetImageResource(imageResId);
                }

                // Testing is enabled only while the button reports itself connected.
                if (PairedDeviceViewModel.Instance.ConnectedBLEDevice.Isconnected)
                {
                    connectedStateImageView.SetImageResource(Resource.Drawable.button_status_connected);
                    testBleButton.Enabled = true;
                }
                else
                {
                    connectedStateImageView.SetImageResource(Resource.Drawable.button_status_disconnected);
                    testBleButton.Enabled = false;
                }
            }
        }
    }
}
