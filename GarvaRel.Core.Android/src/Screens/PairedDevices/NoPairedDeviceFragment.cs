/*
 * Shows the screen used when no device is paired. It inflates its layout, fills in the texts, and
 * wires a start-pairing button to the action passed to NewInstance. The bluetooth status from
 * PairedDeviceViewModel decides between two states: showing a clickable message that opens
 * bluetooth settings and disabling the button, or hiding the message and enabling the button in
 * the accent colour. UpdateActivityBluetoothStatus is public so the hosting activity can rerun
 * this check. It reads rootView and startPairingButton, so it can only run after OnCreateView has
 * inflated the view and InitUserInterface has found the button.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Res;
using Android.Text.Method;
using Android.Text;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Utils;
using Android.Graphics;
using Shared.Utils;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    public class NoPairedDeviceFragment : AndroidX.Fragment.App.Fragment
    {
        private TextView deviceBTStatusTextView;
        private Button startPairingButton;
        private View rootView;
        /// <summary>
        /// Set only through NewInstance and never saved in a bundle; when it is null, a button tap
        /// does nothing because of the null-conditional invoke.
        /// </summary>
        private Action OnStartPairing;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Keeps this fragment object when the activity is recreated, so OnStartPairing, which
            // lives only in this field, stays set.
            RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.ble_no_paired_device_fragment, container, false);
            InitUserInterface();
            return rootView;
        }

        /// <summary>
        /// The callback goes straight onto the instance instead of into fragment arguments, so only
        /// this object carries it.
        /// </summary>
        internal static NoPairedDeviceFragment NewInstance(Action startPairing)
        {
            var screenInstance = new NoPairedDeviceFragment()
            {
                OnStartPairing = startPairing
            };
            return screenInstance;
        }

        private void InitUserInterface()
        {
            startPairingButton = rootView.FindViewById<Button>(Resource.Id.startPairingButton);
            startPairingButton.Text = strings.start_pairing_ble;
            startPairingButton.Click += StartPairingButtonEventHandler;
            var deviceStatusTextView = rootView.FindViewById<TextView>(Resource.Id.pairedDeviceStatusText);
            deviceStatusTextView.Text = strings.paired_device_status;
            var bleInstrMesageTextView = rootView.FindViewById<TextView>(Resource.Id.bleInstrMessage);
            bleInstrMesageTextView.Text = strings.ble_device_message_text;
            // Runs after the button is found, so the button's enabled state and colour match the
            // bluetooth status when the screen first appears.
            UpdateActivityBluetoothStatus();
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {            
            // The toolbar belongs to the host activity's layout, not to this fragment's view, so
            // it is looked up through Activity; without one, the title is left alone.
            var toolbar = (AndroidX.AppCompat.Widget.Toolbar)Activity.FindViewById(Resource.Id.toolbar);
            if (toolbar != null)
            {
                var title = (TextView)toolbar.FindViewById(Resource.Id.titleText);
                title.Text = strings.paired_device;
            }
            base.OnActivityCreated(savedInstanceState);
        }

        private void StartPairingButtonEventHandler(object sender, EventArgs e) => OnStartPairing?.Invoke();

        public void UpdateActivityBluetoothStatus()
        {
            // The status view is looked up again on each call rather than cached in
            // InitUserInterface.
            deviceBTStatusTextView = rootView.FindViewById<TextView>(Resource.Id.deviceBTStatusText);
            var isBluetoothON = PairedDeviceViewModel.Instance.GetDeviceBluetoothStatus();
            if (isBluetoothON == false)
            {
                var btStatusMessage = CreateClickableText();
                deviceBTStatusTextView.Visibility = ViewStates.Visible;
                // A transparent highlight hides the tap flash on the link span; LinkMovementMethod
                // is what makes the span in the formatted text respond to taps.
                deviceBTStatusTextView.SetHighlightColor(Color.Transparent);
                deviceBTStatusTextView.MovementMethod = new LinkMovementMethod();
                deviceBTStatusTextView.SetLineSpacing(5f, 1f);
                deviceBTStatusTextView.TextFormatted = btStatusMessage;
                // The button stays disabled and grey while bluetooth is off; the activity's menu
                // gets the same treatment through the invalidation below.
                startPairingButton.Enabled = false;
                startPairingButton.SetTextColor(Color.Gray);
                // Invalidating makes the activity run OnPrepareOptionsMenu again, so its plus item
                // follows the same bluetooth status.
                Activity.InvalidateOptionsMenu();
            }
            else
            {
                deviceBTStatusTextView.Visibility = ViewStates.Gone;
                // Clears the spanned message so stale link text is not kept while the view is
                // hidden.
                deviceBTStatusTextView.Text = "";
                startPairingButton.Enabled = true;
                var accentColor = new Color(ContextCompat.GetColor(Context, Resource.Color.colorAccent));
                startPairingButton.SetTextColor(accentColor);
                Activity.InvalidateOptionsMenu();
            }
        }

        /// <summary>
        /// Hands ActivityUtils the message, the link string and OpenDeviceSettings as the action to
        /// run when the link part is tapped.
        /// </summary>
        private SpannableStringBuilder CreateClickableText()
        {
            return ActivityUtils.BLEButtonDetailsInfoText(ResourceManager.ble_device_bluetooth_ON_OFF_message,
                     Res.strings.bluetooth_device_setting_url, OpenDeviceSettings);
        }

        private void OpenDeviceSettings()
        {
            DeviceUtils.OpenBluetoothSettings(Activity);
        }

    }
}
