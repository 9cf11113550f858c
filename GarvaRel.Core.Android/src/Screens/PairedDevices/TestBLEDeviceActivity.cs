/*
 * Runs a Bluetooth LE device test screen. The activity puts the shared PairedDeviceViewModel into
 * test mode with success and failure callbacks, and shows one fragment that draws the waiting,
 * failed or passed state. The activity owns two flags: whether any result has arrived and whether
 * the test has passed. It saves them in the instance state bundle and hands them to the fragment
 * when it is built, so the fragment draws the right state at creation. Later results reach the
 * fragment through the callbacks, and destroying the activity turns test mode off again.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.ViewModel;
using Res;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.PairedDevices
{
    /// <summary>
    /// Listing these ConfigChanges keeps the activity alive through rotation, screen size and
    /// keyboard changes, so the bundle restore in ManageOnCreate is reached only when the activity
    /// is recreated for some other cause.
    /// </summary>
    [Activity(Label = "TestBLEDeviceActivity",
         ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
    public class TestBLEDeviceActivity : BaseActivity
    {
        /// <summary>
        /// Shared singleton; the test mode switched on for it in ManageOnCreate is switched off in
        /// ManageOnDestroy.
        /// </summary>
        PairedDeviceViewModel viewModel;

        TestBLEDeviceFragment bleTestFragment;
        /// <summary>
        /// Latches: once true, no callback sets it back to false, so a failure reported after a
        /// success cannot replace the passed screen.
        /// </summary>
        bool testSucceeded;
        /// <summary>
        /// True once the view model has reported any result; while false the fragment shows the
        /// initial "press the button" prompt.
        /// </summary>
        bool isBleClicked;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.test_ble_device_layout);
            Toolbar toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, strings.ble_test_device_screen_title);

            //Test BlE communication
            viewModel = PairedDeviceViewModel.Instance;
            // Registers the two callbacks that drive every later UI update; DisableTestMode in
            // ManageOnDestroy is the counterpart call.
            viewModel.EnableTestMode(OnTestSucceeded, OnTestFailed);

            // A fresh start begins with no result, and a restored start reads the keys written in
            // OnSaveInstanceState.
            if (bundle == null)
            {
                testSucceeded = false;
                isBleClicked = false;
            }
            else
            {
                testSucceeded = bundle.GetBoolean("isTestSucceeded");
                isBleClicked = bundle.GetBoolean("isBleClicked");
            }

            // The fragment copies both flags only at creation; results that arrive afterwards
            // reach it through UpdateUIOnTestFailed and UpdateUIOnTestSuccess.
            bleTestFragment = TestBLEDeviceFragment.NewInstance(testSucceeded, isBleClicked);
            LaunchTestDeviceFragment();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // These key strings must match the ones read back in ManageOnCreate.
            outState.PutBoolean("isTestSucceeded", testSucceeded);
            outState.PutBoolean("isBleClicked", isBleClicked);
        }

        /// <summary>
        /// Records that a result arrived, but redraws as failed only while no success has been
        /// seen; for example, success then failure leaves the passed screen showing.
        /// </summary>
        void OnTestFailed()
        {
            isBleClicked = true;
            if (!testSucceeded)
            {
                bleTestFragment.UpdateUIOnTestFailed();
            }
        }

        /// <summary>
        /// The first success sets the latch and redraws; any repeated success finds testSucceeded
        /// already true and does nothing.
        /// </summary>
        void OnTestSucceeded()
        {
            isBleClicked = true;
            if (!testSucceeded)
            {
                testSucceeded = true;
                bleTestFragment.UpdateUIOnTestSuccess();
            }
        }

        void LaunchTestDeviceFragment()
        {
            // Replace removes whatever fragment already sits in main_container, such as one
            // restored by the system, so the shown fragment is the one the callbacks update.
            SupportFragmentManager.BeginTransaction()
                   .Replace(Resource.Id.main_container, bleTestFragment, "TestBLEDeviceFragment").Commit();
        }

        
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void ManageOnDestroy()
        {
            // Clears the flag and leaves test mode, the counterpart of EnableTestMode in
            // ManageOnCreate.
            isBleClicked = false;
            viewModel.DisableTestMode();
            base.ManageOnDestroy();
        }

        /// <summary>
        /// state must be non-null because Equals is called on it; only the Bluetooth-off state has
        /// an effect, which leaves the test for the paired device screen.
        /// </summary>
        public override void OnDeviceBluetoothUpdateState(string state)
        {
            if (state.Equals("DEVICE_BT_SWICHTED_OFF"))
            {
                if (bleTestFragment != null)
                {
                    bleTestFragment.OpenPairedDeviceScreen();
                }
            }
        }

        protected override void ManageThemeChange() { }

    }

    /// <summary>
    /// Draws one of three states: waiting for the device button, test failed, or test passed. The
    /// two flags pick the state when the view is created, and the activity changes it later through
    /// the public Update methods.
    /// </summary>
    public class TestBLEDeviceFragment : global::AndroidX.Fragment.App.Fragment
    {
        View rootView;
        Button cancelButton;
        ImageView iconImageView;
        TextView errorMsgLine1TextView;
        TextView errorMsgLine2TextView;
        TextView infoTextView;

        /// <summary>
        /// Set only through NewInstance and held in plain fields, not in fragment arguments.
        /// </summary>
        bool IsTestSucceeded;
        bool IsBleClicked;

        internal static TestBLEDeviceFragment NewInstance(bool isTestSucceeded, bool isBleClicked)
        {
            return new TestBLEDeviceFragment()
            {
                IsTestSucceeded = isTestSucceeded,
                IsBleClicked = isBleClicked
            };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            HasOptionsMenu = false;
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Reuses the ble_no_device_fragment layout; its refreshButton view serves as the
            // cancel or done button.
            rootView = inflater.Inflate(Resource.Layout.ble_no_device_fragment, container, false);
            cancelButton = rootView.FindViewById<Button>(Resource.Id.refreshButton);
            iconImageView = rootView.FindViewById<ImageView>(Resource.Id.errorImage);
            errorMsgLine1TextView = rootView.FindViewById<TextView>(Resource.Id.errorMsgLine1);
            errorMsgLine2TextView = rootView.FindViewById<TextView>(Resource.Id.errorMsgLine2);
            infoTextView = rootView.FindViewById<TextView>(Resource.Id.infoText);

            SetInitialUIElements();

            return rootView;
        }

        /// <summary>
        /// In the waiting branch the cancel handler is attached here; in the other branches
        /// UpdateUIOnTestSuccess or UpdateUIOnTestFailed attaches the handler. The info text is set
        /// in every case.
        /// </summary>
        void SetInitialUIElements()
        {
            if (!IsBleClicked)
            {
                cancelButton.Text = strings.cancel;
                UpdateButton(Resource.Drawable.btn_red_small, Resource.Style.AHOutlinedButtonStyle);

                cancelButton.Click += OnCancelButtonClicked;
                errorMsgLine1TextView.Text = strings.ble_test_device_line1_msg;
                errorMsgLine2TextView.Text = strings.ble_test_device_line2_msg;
                iconImageView.SetImageResource(Resource.Drawable.press_button_img);
            }
            else
            {
                if (IsTestSucceeded)
                {
                    UpdateUIOnTestSuccess();
                }
                else
                {
                    UpdateUIOnTestFailed();
                }
            }

            UpdateInfoTextView();
        }

        void UpdateInfoTextView()
        {
            // A transparent highlight keeps a tapped link part of the text from showing a coloured
            // background.
            infoTextView.SetHighlightColor(Color.Transparent);
            // ActivityUtils builds the first part of the text from two strings, with
            // OpenPairedDeviceScreen passed as its action; the no-emergency message is then
            // appended after ". ".
            SpannableStringBuilder ss = ActivityUtils.BLEButtonDetailsInfoText(
                                                            strings.ble_test_device_info_text_msg,
                                                            strings.ble_connection_info_msg_ext,
                                                            OpenPairedDeviceScreen);
            ss.Append(". ");
            ss.Append(strings.ble_test_no_emergency_sent_msg);
            infoTextView.TextFormatted = ss;
            // LinkMovementMethod is what lets clickable spans in the text receive taps.
            infoTextView.MovementMethod = new LinkMovementMethod();
            // Adds 5 pixels of extra spacing per line and keeps the spacing multiplier at 1.
            infoTextView.SetLineSpacing(5f, 1f);
        }

        /// <summary>
        /// Writes to the views found in OnCreateView, so that method must have run first. Removing
        /// OpenPairedDeviceScreen undoes the success wiring, and removing a handler that is not
        /// attached has no effect.
        /// </summary>
        public void UpdateUIOnTestFailed()
        {
            cancelButton.Text = strings.cancel;
            UpdateButton(Resource.Drawable.btn_red_small, Resource.Style.AHOutlinedButtonStyle);
            cancelButton.Click -= OpenPairedDeviceScreen;
            cancelButton.Click += OnCancelButtonClicked;
            errorMsgLine1TextView.Text = strings.ble_test_failed_line1_msg;
            errorMsgLine2TextView.Text = strings.ble_test_device_line2_msg;
            iconImageView.SetImageResource(Resource.Drawable.error_img);
        }

        /// <summary>
        /// Swaps the cancel handler for OpenPairedDeviceScreen, so the same button, now labelled
        /// done and styled solid, leaves the test.
        /// </summary>
        public void UpdateUIOnTestSuccess()
        {
            cancelButton.Text = strings.done;
            UpdateButton(Resource.Drawable.btn_black_small, Resource.Style.AHSolidButtonStyle);
            cancelButton.Click -= OnCancelButtonClicked;
            cancelButton.Click += OpenPairedDeviceScreen;
            errorMsgLine1TextView.Text = strings.ble_test_success_line1_msg;
            errorMsgLine2TextView.Text = strings.ble_test_success_line2_msg;
            iconImageView.SetImageResource(Resource.Drawable.test_all_ok);
        }

        void UpdateButton(int backgroundResId, int styleResId)
        {
            cancelButton.SetBackgroundResource(backgroundResId);
            // SetTextAppearance applies only the style's text attributes, so the background is set
            // separately on the line above.
            cancelButton.SetTextAppearance(styleResId);
        }

        void OnCancelButtonClicked(object sender, EventArgs e)
        {
            // Cancel behaves like Back on the host activity.
            Activity.OnBackPressed();
        }

        public void OpenPairedDeviceScreen(object sender, EventArgs e)
        {
            OpenPairedDeviceScreen();
        }

        /// <summary>
        /// Reached from the done button, the info-text link and the Bluetooth-off state. ClearTop
        /// removes any activities above an existing PairedDeviceActivity in the task, and this
        /// activity is finished explicitly.
        /// </summary>
        public void OpenPairedDeviceScreen()
        {
            var intent = new Intent(Activity, typeof(PairedDeviceActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
            Activity.Finish();
        }
    }

}
