/*
 * Shows one user's status within an event and lets the viewer set a new one. ManageOnCreate binds
 * the views and reads the organization, event and user identifiers from the intent. It then builds
 * an APIAOUserDetailViewModel with FillUserDetailsAsync and OnError as callbacks and asks it for
 * the data. When the data arrives, the callback writes the name, status, timestamp, comment and
 * updater into their views, hiding each one whose value is missing, and fills the device grid. The
 * update button leads through a status list and a comment box to UpdateUserStatus, and a
 * successful update recreates the activity so everything loads again.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.SwipeRefreshLayout.Widget;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.AO;
using Res;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.AO
{
    /// <summary>
    /// ConfigurationChanges makes the activity handle keyboard, orientation and screen-size changes
    /// itself instead of being recreated, so the loaded details survive a rotation.
    /// </summary>
    [Activity(Label = "ViewUserStatusActivity", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize)]
    public class ViewUserStatusActivity : BaseActivity
    {

        private Toolbar toolbar;
        private AHTextView networkWarning;
        private AHTextView userName;
        private AHTextView userStatus;
        private AHTextView lastKnownStatusTime;
        private AHTextView userStatusComment;
        private AHTextView statusUpdatedBy;
        private GridView devicesGridView;
        /// <summary>
        /// Shared by reference with deviceAdapter; UpdateHistory adds entries here and then
        /// notifies the adapter.
        /// </summary>
        private Dictionary<string, string> devices = new Dictionary<string, string>();

        private UserDeviceAdapter deviceAdapter;
        private APIAOUserDetailViewModel viewModel;
        /// <summary>
        /// Line limit passed to MakeTextViewResizable for the status comment.
        /// </summary>
        private readonly int MAX_LINES = 5;
        private string paEventId;
        /// <summary>
        /// These identifiers come from intent extras in ManageOnCreate and are reused when a new
        /// status is sent.
        /// </summary>
        private string loginId;
        private string paEventOrgCode;
        private string paEventIwsId;
        private int paEventOrgId;

        /// <summary>
        /// True between OnResume and OnPause.
        /// </summary>
        private bool IsRunning { get; set; }

        protected override async void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_view_user_status);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            userName = FindViewById<AHTextView>(Resource.Id.userName);
            userStatus = FindViewById<AHTextView>(Resource.Id.userStatus);
            lastKnownStatusTime = FindViewById<AHTextView>(Resource.Id.lastKnownStatusTime);
            userStatusComment = FindViewById<AHTextView>(Resource.Id.userStatusComment);
            statusUpdatedBy = FindViewById<AHTextView>(Resource.Id.statusUpdatedBy);
            devicesGridView = FindViewById<GridView>(Resource.Id.devicesGridView);
            var updateStatusButton = FindViewById<Button>(Resource.Id.updateStatusButton);
            updateStatusButton.Text = strings.update_status;
            updateStatusButton.Click += (sender, e) => ChooseStatus();

            deviceAdapter = new UserDeviceAdapter(this, devices);
            devicesGridView.Adapter = deviceAdapter;
            deviceAdapter = new UserDeviceAdapter(this, devices);
            devicesGridView.Adapter = deviceAdapter;
            // Read before the view model is built because the organization id goes into its
            // constructor; a missing extra gives 0.
            paEventOrgId = Intent.GetIntExtra("PaEventOrgId", 0);
            viewModel = new APIAOUserDetailViewModel(OrganizationConnection.Instance, paEventOrgId, FillUserDetailsAsync, OnError);
            paEventOrgCode = Intent.GetStringExtra("PaEventOrgCode");
            paEventId = Intent.GetStringExtra("PaEventId");
            loginId = Intent.GetStringExtra("PaUserLoginId");
            paEventIwsId = Intent.GetStringExtra("PaEventOrgIwsId");

            this.Register(viewModel, null);
            SetUpActionBar(toolbar, strings.view_user_status_title_robo, true, true);
            // Called last, once the views, adapter and toolbar exist, because the success callback
            // writes into them.
            await viewModel.GetAOOrgDevicesAsync(paEventOrgCode, paEventId, loginId, paEventIwsId);
        }

        /// <summary>
        /// IWSAPICancelled means the error was already shown to the user, so it is not passed to the
        /// handler a second time.
        /// </summary>
        private async void OnError(Error error)
        {
            if (error != Error.IWSAPICancelled)
            {
                await viewModel.ErrorHandler.HandleAsync(error);
            }
            return;
        }

        /// <summary>
        /// Called by the view model once the data has loaded: the name is set first, then the
        /// status fields and devices.
        /// </summary>
        private void FillUserDetailsAsync()
        {
            SetUserDetails();
            UpdateHistory();
        }

        /// <summary>
        /// The officer picks one of the event's statuses and types a comment; once the server has
        /// taken the status, the screen is created again and loads the user's details anew.
        /// </summary>
        private void ChooseStatus()
        {
            var statuses = viewModel.eventSummaryModel.eventSummaryList;
            // Each option's Id is the status's position in eventSummaryList, and the index passed
            // to the callback below is used as statuses[index].
            var options = statuses.Select((status, index) => new ResponseOption { Id = index, Text = status.StatusDescription }).ToList();
            AHResponseDialogFragment.newInstance(this, options, index =>
            {
                var comment = new EditText(this);
                // A new EditText is made for each choice, and its text is read only when the
                // confirm button's action runs.
                AHInfoDialogFragment.newInstance(true).SetCustomView(comment, false).ShowTwoButtonDialog(this, strings.update_user_comment_header, string.Empty, strings.cancel, strings.update_status, async () =>
                {
                    // The status is sent by its CommonName rather than the shown description; when
                    // the call returns false, the screen stays as it is.
                    if (await viewModel.UpdateUserStatus(paEventOrgCode, paEventId, loginId, statuses[index].CommonName, comment.Text))
                    {
                        Recreate();
                    }
                });
            }).Show(SupportFragmentManager.BeginTransaction(), "fragment_response_options");
        }

        protected override void OnResume()
        {
            base.OnResume();
            IsRunning = true;
        }

        protected override void OnPause()
        {
            IsRunning = false;
            base.OnPause();
        }

        protected override void ManageThemeChange()
        {

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        private void SetUserDetails()
        {
            // Reads the display name only when UserProperties exists and holds that entry.
            if (viewModel.userDetailModel.UserProperties != null && viewModel.userDetailModel.UserProperties.TryGetValue("DisplayName", out var displayName))
            {
                userName.Text = displayName;
            }
        }

        private void UpdateHistory()
        {
            // Each field below follows one pattern: it is filled when its value is present, and
            // otherwise set to Gone so it takes no space.
            if (viewModel.userDetailModel.EventUserStatus != null && !string.IsNullOrEmpty(viewModel.userDetailModel.EventUserStatus.Name))
            {
                userStatus.Text = viewModel.userDetailModel.EventUserStatus.Name;
            }
            else
            {
                userStatus.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrEmpty(viewModel.TimeStamp))
            {
                // The timestamp follows the localized prefix after a single space.
                lastKnownStatusTime.Text = string.Format(strings.update_user_last_known_prefix + " {0}", viewModel.TimeStamp);
            }
            else
            {
                lastKnownStatusTime.Visibility = ViewStates.Gone;
            }

            if (viewModel.userDetailModel.EventUserStatus != null && !string.IsNullOrEmpty(viewModel.userDetailModel.EventUserStatus.Comments))
            {
                userStatusComment.Text = viewModel.userDetailModel.EventUserStatus.Comments.Trim();
                // Colour and typeface are set before MakeTextViewResizable, so the collapsed text
                // uses the heading colour and normal style.
                userStatusComment.SetTextColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.textHeadingColor)));
                userStatusComment.SetTypeface(null, global::Android.Graphics.TypefaceStyle.Normal);
                ActivityUtils.MakeTextViewResizable(this, userStatusComment, MAX_LINES, strings.more, true);
            }
            else
            {
                userStatusComment.Visibility = ViewStates.Gone;
            }

            if (viewModel.userDetailModel.EventUserStatus != null && viewModel.userDetailModel.EventUserStatus.UpdatedByAO != null && !string.IsNullOrEmpty(viewModel.userDetailModel.EventUserStatus.UpdatedByAO.AODisplayName))
            {
                statusUpdatedBy.Text = string.Format(strings.update_user_updated_by_prefix + " {0}", viewModel.userDetailModel.EventUserStatus.UpdatedByAO.AODisplayName);
            }
            else
            {
                statusUpdatedBy.Visibility = ViewStates.Gone;
            }

            // The device grid is filled only when UserProperties is non-null, even though the
            // devices come from GetAvailableDeviceInformation.
            if (viewModel.userDetailModel.UserProperties != null)
            {
                var _device = viewModel.GetAvailableDeviceInformation();
                foreach (var _d in _device)
                {
                    // Dictionary.Add throws on a key already present, so each device key added
                    // here must be unique within the dictionary.
                    devices.Add(_d.Key, _d.Value);
                }
                deviceAdapter.NotifyDataSetChanged();
                devicesGridView.RefreshDrawableState();
                // The grid height is recalculated after the adapter is notified, so it fits the
                // new item count.
                LayoutUtils.SetGridViewHeightBasedOnChildren(devicesGridView);
            }
        }

        public override bool OnSupportNavigateUp()
        {
            // The toolbar's up arrow acts like the back button.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }
        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            // Passes networkWarning so the shared handler has this screen's warning view to
            // update.
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }
    }
}
