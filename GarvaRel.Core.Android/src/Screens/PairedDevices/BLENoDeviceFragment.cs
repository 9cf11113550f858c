/*
 * Shown when a BLE scan finds no buttons. It offers a Refresh button and a scan menu item, and
 * both call the callback handed to NewInstance. The first error line differs depending on whether
 * a device is already connected.
 */
using System;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    public class BLENoDeviceFragment : Fragment
    {
        /// <summary>
        /// Can be null. Both places that invoke it check first.
        /// </summary>
        private Action OnRefresh;
        private View rootView;
        private Button refreshButton;
        private TextView errorMsgLine1TextView;
        private TextView errorMsgLine2TextView;
        private TextView infoTextView;
        internal static BLENoDeviceFragment NewInstance(Action onRefresh)
        {

            var fragment = new BLENoDeviceFragment();
            fragment.OnRefresh = onRefresh;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Required for Android to call OnCreateOptionsMenu and OnOptionsItemSelected on this
            // fragment.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);
            // A retained instance keeps the OnRefresh delegate across activity recreation, since
            // that delegate is never saved in a bundle.
            RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.ble_no_device_fragment, container, false);
            refreshButton = rootView.FindViewById<Button>(Resource.Id.refreshButton);
            refreshButton.Click += OnRefreshButtonClicked;
            refreshButton.Text = Res.strings.ble_refresh_button_text;

            errorMsgLine1TextView = rootView.FindViewById<TextView>(Resource.Id.errorMsgLine1);
            // errorMsgLine1TextView is assigned just above, and this call writes to it.
            UpdateErrorTextView();

            errorMsgLine2TextView = rootView.FindViewById<TextView>(Resource.Id.errorMsgLine2);
            errorMsgLine2TextView.Text = Res.strings.no_devices_message_text2;

            infoTextView = rootView.FindViewById<TextView>(Resource.Id.infoText);
            infoTextView.Text = Res.strings.ble_no_devices_info_text;

            return rootView;
        }

        private void UpdateErrorTextView()
        {
            // The connected device in the view model selects which text appears: "no devices" when
            // none is connected, "no new devices" when one is.
            if(PairedDeviceViewModel.Instance.ConnectedBLEDevice == null)
            {
                errorMsgLine1TextView.Text = Res.strings.no_devices_message_text1;
            }
            else
            {
                errorMsgLine1TextView.Text = Res.strings.no_new_devices_message_text1;
            }
        }

        private void OnRefreshButtonClicked(object sender, EventArgs e)
        {
            if (OnRefresh != null)
                OnRefresh.Invoke();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Existing items are cleared before inflating menu_scan, so only the scan menu's items
            // appear.
            menu.Clear();
            inflater.Inflate(Resource.Menu.menu_scan, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The scan item is reported as handled even when no callback is set.
            if (item.ItemId == Resource.Id.action_menu_scan)
            {
                if (OnRefresh != null)
                    OnRefresh.Invoke();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
