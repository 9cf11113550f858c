/*
 * Shows the progress and then the result of pairing the BLE button selected in
 * PairedDeviceViewModel. NewInstance supplies the view model and a main-looper Handler. Once the
 * activity is created, the fragment starts a manual connection after two seconds, unless a device
 * is already connected or a connection is already under way. The views show either a progress
 * state or a paired state with Done and Test buttons, chosen by whether ConnectedBLEDevice is set.
 * The host activity drives later updates through OnBLEDeviceConnectedAsync, OpenPairedDeviceScreen
 * and ManageLocaleChange.
 */
using System;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using GarvaRel.Shared.ViewModel;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Bluetooth;
using AndroidX.AppCompat.Widget;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    public class BLEConnectingFragment : Fragment
    {
        private PairedDeviceViewModel vm;
        private View rootView;
        private ImageView connectedImageView;
        private ImageView statusImageView;
        private ProgressBar connectingProgressView;
        private TextView statusTextView;
        private TextView infoTextView;
        private Button bleDoneButton;
        private Button bleTestButton;
        /// <summary>
        /// Bound to the main looper, so the delayed connection start runs on the UI thread.
        /// </summary>
        private Handler startHandler;

        /// <summary>
        /// vm and startHandler are set only here, not through the arguments bundle. The null checks
        /// on both below cover an instance that did not come through this method.
        /// </summary>
        internal static BLEConnectingFragment NewInstance(PairedDeviceViewModel viewModel)
        {
            var fragment = new BLEConnectingFragment();
            fragment.startHandler = new Handler(Looper.MainLooper);
            fragment.vm = viewModel;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.ble_connecting_fragment, container, false);
            statusTextView = rootView.FindViewById<TextView>(Resource.Id.statusTextView);
            
            infoTextView = rootView.FindViewById<TextView>(Resource.Id.infoTextView);

            TextView buttonNameTextView = rootView.FindViewById<TextView>(Resource.Id.buttonNameTextView);

            TextView buttonAddrTextView = rootView.FindViewById<TextView>(Resource.Id.buttonAddrTextView);
            // The button name and address come from the selected button data rather than from
            // ConnectedBLEDevice, so they show even before a connection exists.
            if(vm != null)
            {
                buttonNameTextView.Text = vm.GetSelectedBLEButtonData().DeviceName;
                buttonAddrTextView.Text = vm.GetSelectedBLEButtonData().DeviceAddress;
            }

            TextView buttonDescriptionTextView = rootView.FindViewById<TextView>(Resource.Id.buttonDescriptionTextView);
            buttonDescriptionTextView.Text = Res.strings.ble_physical_duress_button_text;

            connectingProgressView = rootView.FindViewById<ProgressBar>(Resource.Id.connectProgressBar);

            connectedImageView = rootView.FindViewById<ImageView>(Resource.Id.checkIconView);
            connectedImageView.SetImageResource(Resource.Drawable.check_default_icon);

            statusImageView = rootView.FindViewById<ImageView>(Resource.Id.statusImage);
            statusImageView.Visibility = ViewStates.Invisible;

            bleDoneButton = rootView.FindViewById<Button>(Resource.Id.bleDoneButton);
            bleDoneButton.Text = Res.strings.done;
            bleDoneButton.Click += OpenPairedDeviceScreen;

            bleTestButton = rootView.FindViewById<Button>(Resource.Id.bleTestButton);
            bleTestButton.Text = Res.strings.ble_test_button_title.ToUpper();
            bleTestButton.Click += StartButtonTestingFlow;

            // Must run last, because it touches the status, info, progress, image and button views
            // found above.
            UpdateUIElements();
            return rootView;
        }

        private void UpdateUIElements()
        {
            // Both branches set every view that differs between the two states, so calling this
            // again switches state cleanly.
            if(vm != null && vm.ConnectedBLEDevice != null)
            {
                // If device is already paired show the banner
                statusTextView.Text = Res.strings.ble_device_paired_message;
                connectingProgressView.Visibility = ViewStates.Invisible;
                UpdateInfoTextView();
                connectedImageView.Visibility = ViewStates.Visible;
                bleDoneButton.Visibility = ViewStates.Visible;
                bleTestButton.Visibility = ViewStates.Visible;
            }
            else
            {
                statusTextView.Text = Res.strings.ble_pairing_message_text;
                connectingProgressView.Visibility = ViewStates.Visible;
                infoTextView.Text = Res.strings.ble_connecting_info_text;
                connectedImageView.Visibility = ViewStates.Invisible;
                bleDoneButton.Visibility = ViewStates.Invisible;
                bleTestButton.Visibility = ViewStates.Invisible;
            }
            
        }

        // Locale Changed
        internal void ManageLocaleChange()
        {
            // Re-applies every localized text this fragment owns. The status text follows the same
            // connected check as UpdateElements.
            bleTestButton.Text = Res.strings.ble_test_button_title.ToUpper();
            bleDoneButton.Text = Res.strings.done;

            TextView buttonDescriptionTextView = rootView.FindViewById<TextView>(Resource.Id.buttonDescriptionTextView);
            buttonDescriptionTextView.Text = Res.strings.ble_physical_duress_button_text;

            if(vm.ConnectedBLEDevice != null)
            {
                statusTextView.Text = Res.strings.ble_device_paired_message;
            }
            else
            {
                statusTextView.Text = Res.strings.ble_pairing_message_text;
            }
            // The toolbar belongs to the host activity's layout, so its title view is reached
            // through Activity rather than rootView.
            TextView title = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).FindViewById<TextView>(Resource.Id.titleText);
            title.Text = Res.strings.ble_button_Pairing_title;
        }

        /// <summary>
        /// Adapter that lets the Done button's Click event reuse the public navigation method.
        /// </summary>
        private void OpenPairedDeviceScreen(object sender, EventArgs e)
        {
            OpenPairedDeviceScreen();
        }

        private void StartButtonTestingFlow(object sender, EventArgs e)
        {
            var intent = new Intent(Activity, typeof(TestBLEDeviceActivity));
            Activity.StartActivity(intent);
        }

        /// <summary>
        /// ClearTop brings an existing PairedDeviceActivity forward and removes the activities
        /// above it in the task. The host activity is then finished explicitly.
        /// </summary>
        public void OpenPairedDeviceScreen()
        {
            Intent intent = new Intent(Activity, typeof(PairedDeviceActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
            Activity.Finish();
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            //Botton is already paired. No need to Pair again.
            if (PairedDeviceViewModel.Instance.ConnectedBLEDevice != null)
            {
                return;
            }

            // Start pairing after a delay
            if(!PairedDeviceViewModel.Instance.IsBLEDeviceConnecting && startHandler != null)
            {
                // After 2000 ms the manual connection starts with false as its argument. The
                // returned task is not awaited, so results come back only through the view model's
                // notification actions.
                startHandler.PostDelayed(() => {
               if (vm != null)
               {
                   vm.ConnectBLEDeviceManualAsync(false);
               }

                }, 2000);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// cancelConnection true means Bluetooth went off while connecting, so the fresh connection
        /// is torn down. False means the view switches to the paired state, the same layout
        /// UpdateUIElements uses for a connected device.
        /// </summary>
        public async void OnBLEDeviceConnectedAsync(bool cancelConnection)
        {
            if (!cancelConnection)
            {
                connectedImageView.Visibility = ViewStates.Visible;
                connectingProgressView.Visibility = ViewStates.Invisible;
                statusTextView.Text = Res.strings.ble_device_paired_message;
                bleDoneButton.Visibility = ViewStates.Visible;
                bleTestButton.Visibility = ViewStates.Visible;
                UpdateInfoTextView();
            }
            else
            {
                await vm.DisconnectBLEDeviceManualAsync();
            }
        }

        /// <summary>
        /// In the paired state the info line is emptied rather than hidden.
        /// </summary>
        private void UpdateInfoTextView()
        {
            infoTextView.Text = string.Empty;
        }
    }
}
