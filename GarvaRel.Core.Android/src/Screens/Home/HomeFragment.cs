/*
 * Drives the home screen: a pull-to-refresh list of events with All/Inbox filters, a bottom bar
 * that switches between a messages pane and a collaboration pane, an emergency popup, and the
 * routing of push intents and app shortcuts. OnCreateView builds the HomeViewModel with callbacks
 * into this fragment, gives the list adapter the view model's event list, wires the bottom bar and
 * then handles the launching intent, so it must run before OnPush, OnResume or any touch
 * forwarding. Touches forwarded by the activity move the list through shared margin fields, and
 * releasing far enough asks the view model to refresh. Lifecycle callbacks re-check location
 * permission and device location, and most entry points return early while the security dialog
 * flag is set.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.OS;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Core.Android.Source.Screens.Emergency;
using GarvaRel.Core.Android.Source.Screens.Reports;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using Plugin.Permissions.Abstractions;
using GarvaRel.Shared;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Interface;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Model;
using Android.Widget;
using Xamarin.Essentials;
using System.Threading.Tasks;
using GarvaRel.Source.Utils;
using MarshmallowPermission;
using GarvaRel.Core.Android.Source.FCM;
using GarvaRel.Core.Android.Source.Views.CollaborationViews;
using Android.Util;
using GarvaRel.Shared.JailbreakDetection;
using SQLite;

namespace GarvaRel.Core.Android.Source.Screens.Home
{
    /// <summary>
    /// Implements IView so the shared view model can reach the hosting activity through
    /// ContextObject and marshal work via RunOnUiThread; OnCreateView passes it to Register
    /// together with the view model.
    /// </summary>
    public class HomeFragment : AndroidX.Fragment.App.Fragment, IView
    {
        PopupView popupDialog;
        PopupEmergencyView emergencyDialog;
        RecyclerView listView;
        EventsListAdapter adapter;
        BottomBar bottombar;
        View msgContainer, pullDownView;
        AHTextView networkWarning;
        ImageView pullArrowImage;
        ProgressBar pullProgress;
        ImageButton allButton, inboxButton;
        AHTextView allButtonText, inboxButtonText;
        /// <summary>
        /// Pull-to-refresh geometry in pixels: currentMargin is the list's live top margin,
        /// initTouchY is the finger's Y at Down, and the three heights come from dimension
        /// resources read in OnCreateView.
        /// </summary>
        int currentMargin, initTouchY, filterHeight, pullDownHeight, pullRefreshingHeight;
        /// <summary>
        /// True while the arrow shows the release-to-refresh position; only a change of this flag
        /// starts a rotate animation, so Move events don't restart it.
        /// </summary>
        bool releaseToRefresh = false;
        /// <summary>
        /// List top margin captured at touch Down; every Move computes the new margin from this
        /// value and the total drag, not incrementally.
        /// </summary>
        int initTopMargin;
        /// <summary>
        /// Whether device location was on at the last check, so the turn-on dialog shows only when
        /// location goes from on to off; OnPause resets it to true.
        /// </summary>
        bool oldLocationState = true;
        /// <summary>
        /// Result of the last OS permission prompt; it is refreshed only while the activity's
        /// isShown flag is false, otherwise the cached status is reused.
        /// </summary>
        MarshmallowPermission.PermissionStatus statusOfLocationPermission = MarshmallowPermission.PermissionStatus.Unknown;

        HomeViewModel viewModel;
        LinearLayoutManager LayoutManager;
        AHTextView emptyView;
        CollaborationView collaborationView;
        FrameLayout collaborationContainer;
        /// <summary>
        /// Shortcut intent kept until the alert refresh completes, then handed to the live-alert
        /// handler in OnRereshFinishedAppShortcut.
        /// </summary>
        private Intent liveAlertIntent;
        private FrameLayout contentFrameLayout;
        /// <summary>
        /// Set by the publish-alert shortcut and consumed once in OnResume.
        /// </summary>
        private bool alertPublishAppshortcutActionPending;

        /// <summary>
        /// Returns the hosting activity, which is null while the fragment is not attached.
        /// </summary>
        public object ContextObject => this.Activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static HomeFragment newInstance()
        {
            HomeFragment fragment = new HomeFragment();
            return fragment;
        }

        EventType Type { get; set; }

        /// <summary>
        /// Order matters: dimensions and the view model come first because the adapter reads the
        /// view model's list and the callbacks use these fields; views are looked up next; push and
        /// shortcut handling run last because they call into the bottom bar and view model.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_home, container, false);

            filterHeight = Resources.GetDimensionPixelSize(Resource.Dimension.filter_height);
            pullDownHeight = Resources.GetDimensionPixelSize(Resource.Dimension.total_pull_down_height);
            pullRefreshingHeight = Resources.GetDimensionPixelSize(Resource.Dimension.pull_refreshing_height);

            // The view model receives callbacks for new data, opening a detail, switching
            // organization, scrolling to top and collaboration auto-enrollment; the fifth slot is
            // passed as null.
            viewModel = new HomeViewModel(OnNewDataReady, OpenDetailView, OpenSwitchOrganizationActivity, ScrollToTop, null, AutoEnrollUserForCollab);
            this.Register(viewModel);
            // GetEventList is passed as a method group, so the adapter reads the event list
            // through the view model.
            adapter = new EventsListAdapter(this.Activity, viewModel.GetEventList);
            // The emergency popup gets callbacks to send an emergency, to close itself and to
            // check location permission.
            emergencyDialog = PopupEmergencyView.newInstance(this.Activity, SendEmergency, CloseEmergencyPopupDialog, CheckLocationPermissionsAsync);

            networkWarning = view.FindViewById<AHTextView>(Resource.Id.warning);
            networkWarning.Text = Res.strings.no_network_connectivity;

            bottombar = view.FindViewById<BottomBar>(Resource.Id.bottomBar);
            popupDialog = view.FindViewById<PopupView>(Resource.Id.popupView);
            listView = view.FindViewById<RecyclerView>(Resource.Id.listView);
            msgContainer = view.FindViewById(Resource.Id.messagesContainer);
            collaborationContainer = view.FindViewById<FrameLayout>(Resource.Id.collaborationContainer);

            allButton = view.FindViewById<ImageButton>(Resource.Id.allButton);
            allButtonText = view.FindViewById<AHTextView>(Resource.Id.allButtonText);
            allButtonText.Text = Res.strings.all;
            contentFrameLayout = view.FindViewById<FrameLayout>(Resource.Id.contentFrameLayout);

            allButton.Click += (s, o) => { SelectAllTab(); };
            inboxButton = view.FindViewById<ImageButton>(Resource.Id.inboxButton);
            inboxButtonText = view.FindViewById<AHTextView>(Resource.Id.inboxButtonText);
            inboxButtonText.Text = Res.strings.inbox;
            inboxButton.Click += (s, o) => { SelectInboxTab(); };
            // The initial highlight follows the static HomeViewModel.Filter, so a recreated
            // fragment shows the filter already in effect; any value other than Inbox highlights
            // All.
            switch (HomeViewModel.Filter)
            {
                case HomeViewModel.FilterType.All:
                default:
                    allButtonText.Selected = true;
                    allButton.Selected = true;
                    break;
                case HomeViewModel.FilterType.Inbox:
                    inboxButtonText.Selected = true;
                    inboxButton.Selected = true;
                    break;
            }

            pullDownView = view.FindViewById(Resource.Id.pullDownView);
            pullArrowImage = view.FindViewById<ImageView>(Resource.Id.pullArrowImage);
            pullProgress = view.FindViewById<ProgressBar>(Resource.Id.pullProgress);

            emptyView = view.FindViewById<AHTextView>(Resource.Id.emptyView);
            emptyView.Text = Res.strings.no_messages;

            // The observer re-runs CheckAdapterIsEmpty whenever the adapter reports changes; the
            // direct call below sets the initial state before any notification arrives.
            adapter.RegisterAdapterDataObserver(new AdapterDataObserver(CheckAdapterIsEmpty));
            LayoutManager = new LinearLayoutManager(Activity);
            listView.SetLayoutManager(LayoutManager);
            listView.SetAdapter(adapter);
            CheckAdapterIsEmpty();

            bottombar.OnCollaborationUpdate = OnCollaborationFeatureUpdate;

            bottombar.OnReportClicked = OnReportListClicked;
            bottombar.OnEmergencyClicked = OnEmergencyClicked;
            bottombar.OnAlertsClicked = OnMessagesClicked;
            bottombar.OnCollaborationClicked = OnCollaborationClicked;

            viewModel.ShowOneTimePushTokenChangedMessage();

            // The launching intent is treated as a possible push, so a notification that started
            // the activity is routed at once.
            OnPush(Activity.Intent);

            SetAccessibility();

            viewModel.OnCreate();

            // App shortcuts are only handled from API level 25; passing false skips the
            // email-verification redirect on this first pass.
            if ((int)Build.VERSION.SdkInt >= 25)
            { 
                HandleAppShortcut(Activity.Intent, false);
            }
            GarvaRel.Shared.Utils.ChangeConfigurationManager.Instance.CreateQueueOperationForXCoverKeyMapping();
            CheckAndRequestNotificationPermission();
            return view;
        }

        /// <summary>
        /// Asks for notification permission unless a profile step is still pending. With a recent
        /// organization that has a cached configuration, it asks only if the profile was visited
        /// after registration or the profile feature is unsupported or disabled; with an id of 0 or
        /// less it always asks; with an id missing from Configurations it does nothing.
        /// </summary>
        private async void CheckAndRequestNotificationPermission()
        {
            int orgId = Settings.Instance.RecentConnectedOrganizationId;
            if (orgId > 0)
            {
                Organization org;
                if (!OrganizationConnection.Configurations.TryGetValue(orgId, out org))
                {
                    return;
                }
                var condition = (org.ProfileVisitedAfterRegistration || !org.IsMyProfileSupported || !org.IsMyProfilePageEnabled);
                if (condition)
                    await(Activity as BaseActivity).CheckAndRequestNotificationPermission();
            }
            else
            {
                await(Activity as BaseActivity).CheckAndRequestNotificationPermission();
            }
        }

        /// <summary>
        /// Shows the empty label only when the adapter has zero items.
        /// </summary>
        void CheckAdapterIsEmpty()
        {
            emptyView.Visibility = adapter.ItemCount > 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }

        void SetAccessibility()
        {
            allButton.ContentDescription = Res.accessibility.home_filter_button_all;
            inboxButton.ContentDescription = Res.accessibility.home_filter_button_inbox;
        }

        /// <summary>
        /// Keeps the two tab buttons and their labels mutually exclusive; the view model's filter
        /// is changed separately by SelectAllTab and SelectInboxTab.
        /// </summary>
        void IsAllSelected(bool isAllSelected)
        {
            inboxButton.Selected = !isAllSelected;
            allButton.Selected = isAllSelected;
            inboxButtonText.Selected = !isAllSelected;
            allButtonText.Selected = isAllSelected;
        }

        /// <summary>
        /// The home activity is finished after the switch screen starts, so Back does not return to
        /// it.
        /// </summary>
        public void OpenSwitchOrganizationActivity()
        {
            var intent = new Intent(this.Activity, typeof(SwitchOrganizationActivity));
            StartActivity(intent);
            this.Activity.Finish();
        }

        /// <summary>
        /// Returns the cached warning label; the lookup through the focused view only runs when
        /// OnCreateView has not set it.
        /// </summary>
        public AHTextView connectivityChanged()
        {
            if (networkWarning == null)
                networkWarning = this.Activity.CurrentFocus.FindViewById<AHTextView>(Resource.Id.warning);
                        
            return networkWarning;
        }

        /// <summary>
        /// Routes a launching or newly delivered intent. While the security dialog flag is set,
        /// only the dialog is shown. Push intents do nothing unless the user is connected through a
        /// mapped domain; a collaboration push opens the collaboration pane, any other push first
        /// switches to the messages tab. Non-push intents only cancel the emergency notification.
        /// </summary>
        public async void OnPush(Intent intent)
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
               await DiContainer.Default.Resolve<IJailbreakIntimationUi>().ShowSecurityDialogAsync();
                return;
            }

            bool isPush = intent.GetBooleanExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", false);
            if (isPush)
            {
                if (!Shared.Utils.Settings.Instance.IsUserConnectedToOrgViaMappedDomain)
                {
                    return;
                }

                bool showCollab = intent.GetBooleanExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL_FOR_COLLAB", false);

				if (!showCollab)
				{
					ResumeToMessageScreen();
				}
               
                // Detail handling is independent of showCollab, so one push can both request a
                // detail and open collaboration.
                bool openIt = intent.GetBooleanExtra("com.garvarel.panic.EXTRA_SHOW_DETAIL", false);
                if (openIt)
                {
                    string eventId = intent.GetStringExtra("com.garvarel.panic.EXTRA_EVENT_REMOTE_ID");
                    int localPrimaryKeyId = intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1);

                    // The remote id takes precedence; the local key is used only when no remote id
                    // is present.
                    if (eventId != null)
                        viewModel.WaitForEvent(eventId);
                    else if(localPrimaryKeyId != -1)
                    {
                        // The type defaults to -1 when the extra is missing and is cast to
                        // EventType as is.
                        var eventType = intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", -1);
                        viewModel.CheckIfEventAvailable(localPrimaryKeyId, (EventType)eventType);

                    }
                    else
                        Logger.Error("Event remoteId or eventId is null.");
                }

                if (showCollab)
                {
                    Logger.Info("Opening Collaboration List from Push");
                    ShowCollaboration(true);
                }
            }
            else
            {
                DiContainer.Default.Resolve<ILocalNotification>().CancelEmergencyNotification();
            }
        }

        /// <summary>
        /// View model, bottom bar features and alert notifications are handled before the security
        /// check, so they run even when the security dialog stops the rest of the method.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();

            viewModel.OnResume();

            bottombar.UpdateFeatures();
            PushAlertManager.CancelAllAlertNotifications(Activity);

            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
               await DiContainer.Default.Resolve<IJailbreakIntimationUi>().ShowSecurityDialogAsync();
                return;
            }

            await CheckLocationService();

            // The collaboration view is resumed only when it is the visible pane.
            if (collaborationView != null && collaborationContainer.Visibility == ViewStates.Visible)
            {
                collaborationView.OnResume();
            }
            if (alertPublishAppshortcutActionPending)
            {
                // Opening the publish screen is posted to the main looper so it runs after the
                // current resume pass; the flag is cleared at once so a later resume does not
                // repeat it.
                global::Android.OS.Handler handler = new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper);
                Java.Lang.IRunnable runnableCode = new Java.Lang.Runnable(() => {
                    (Activity as HomeActivity).OpenPublishAlert(OrganizationConnection.Instance.PrimaryOrganization.Code);
                });
                handler.Post(runnableCode);
                alertPublishAppshortcutActionPending = false;
            }
        }

        /// <summary>
        /// Resetting oldLocationState and the activity's isShown flag lets CheckLocationService
        /// prompt again on the next resume.
        /// </summary>
        public override void OnPause()
        {
            oldLocationState = true;
            (Activity as BaseActivity).isShown = false;
            viewModel.OnPause();
            base.OnPause();
        }

        /// <summary>
        /// Bottom bar callback for feature changes. When collaboration is enabled, the ChildCount
        /// guard creates the collaboration view once, adds it hidden and checks auto-enrollment;
        /// when it is disabled while a view exists, the pane is hidden and the bar switches back to
        /// alerts, but the view stays in the container.
        /// </summary>
        void OnCollaborationFeatureUpdate()
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if (OrganizationConnection.Instance.IsCollaborationEnabled)
            {
                if (collaborationContainer.ChildCount == 0)
                {
                    collaborationView = new CollaborationView(Context, bottombar.AlertsClicked);
                    collaborationContainer.AddView(collaborationView);
                    collaborationContainer.Visibility = ViewStates.Invisible;
                    viewModel.CheckAndAutoEnrollUserForCollaboration();
                }
            }
            else if (collaborationContainer.ChildCount > 0)
            {
                collaborationContainer.Visibility = ViewStates.Invisible;
                bottombar.AlertsClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs only when the organization connection exists, tracking is on and the fragment is
        /// attached. The OS prompt is requested once per isShown cycle. On Granted, the
        /// device-location dialog shows only on an on-to-off change; on any other status, a
        /// settings dialog shows once when ShouldShowCustomDialog returns true, and otherwise
        /// isShown is set so the denial is not prompted again.
        /// </summary>
        public async Task CheckLocationService()
        {
            if (OrganizationConnection.Instance != null
                                        && OrganizationConnection.Instance.IsTracking && Activity != null)
            {
                OrganizationConnection.Instance.InitTrackMe();
                if (!(Activity as BaseActivity).isShown)
                {
                    statusOfLocationPermission = await (Activity as BaseActivity).GetLocationPermissionAsync(BBCustomActionType.Location, MarshmallowPermission.Permission.Location);
                    Logger.Verbose("Show Native Os Dialog Once during tracking");
                }

                if (statusOfLocationPermission.Equals(MarshmallowPermission.PermissionStatus.Granted))
                {
                    Logger.Verbose("As App Permissions enabled check device location ON/OFF ?");
                    var geolocatorWrapper = new GeolocatorWrapper();
                    // Example: the first check with location off finds oldLocationState true,
                    // shows the dialog and stores false; further checks with location still off
                    // show nothing until OnPause resets the flag.
                    if (geolocatorWrapper.IsGeolocationEnabled == false && oldLocationState)
                    {
                        (Activity as BaseActivity).CustomDeviceLocationDialog(null);
                    }
                    oldLocationState = geolocatorWrapper.IsGeolocationEnabled;
                }
                else
                {
                    if ((this.ShouldShowCustomDialog(MarshmallowPermission.Permission.Location)))
                    {
                        if (!(Activity as BaseActivity).isShown)
                        {
                            (Activity as BaseActivity).CustomPermissionDialog(Res.errors.location_services_disabled_title,
                            (Activity as BaseActivity).GoToAppDetailsSettings, global::Shared.Utils.ResourceManager.enable_app_location_permission,
                            Res.strings.cancel, null);

                            (Activity as BaseActivity).isShown = true;
                            Logger.Verbose("As User Selected NeverAskAain Show BBCustomScreen_NeverAskAgain once ");
                        }
                    }
                    else
                    {
                        (Activity as BaseActivity).isShown = true;
                        Logger.Verbose("Native Os Dialog : User Pressed Deny");
                    }
                }
            }
        }

        /// <summary>
        /// Above API level 29, background location uses the Xamarin.Essentials rationale check for
        /// LocationAlways; every other permission, and every permission at lower levels, goes to
        /// AndroidPermissionUtil.
        /// </summary>
        public bool ShouldShowCustomDialog(MarshmallowPermission.Permission requestedPermission)
        {
            if ((int)Build.VERSION.SdkInt > 29)
            {
                if (requestedPermission == MarshmallowPermission.Permission.LocationBackground)
                    return Permissions.ShouldShowRationale<Permissions.LocationAlways>();
                else
                    return AndroidPermissionUtil.Instance.ShouldShowCustomDialog(requestedPermission);
            }
            return AndroidPermissionUtil.Instance.ShouldShowCustomDialog(requestedPermission);
        }

        public void ManageOnDestroy()
        {
        }

        public override void OnLowMemory()
        {
        }

        /// <summary>
        /// Switches to the messages pane: the toolbar slider is enabled, collaboration is hidden
        /// with Invisible so it stays attached and laid out, the background is reset and the
        /// collaboration view receives a back-button call.
        /// </summary>
        void OnMessagesClicked()
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            Activity.RunOnUiThread(() =>
            {
                (Activity as HomeActivity).ToggleToolbarSlider(true);
                msgContainer.Visibility = ViewStates.Visible;
                collaborationContainer.Visibility = ViewStates.Invisible;
                contentFrameLayout.SetBackgroundResource(Resource.Color.background_color);

                if (collaborationView != null)
                {
                    collaborationView.CallJSBackButtonClicked();
                }
            });
        }

        /// <summary>
        /// Only non-empty args open the collaboration pane; ShowCollaboration's push path calls the
        /// bar with EventArgs.Empty. The background turns white in both cases.
        /// </summary>
        void OnCollaborationClicked(EventArgs eventArgs)
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if (!eventArgs.Equals(EventArgs.Empty))
            {
                ShowCollaboration();
            }

            contentFrameLayout.SetBackgroundResource(Resource.Color.white);
        }

        /// <summary>
        /// Does nothing when collaboration is disabled. From a push it creates and attaches the
        /// view if none exists, or prepares the existing one for reloading, and selects the
        /// collaboration tab on the bar; in every enabled case it then hides messages, shows the
        /// pane and initializes the view.
        /// </summary>
        async void ShowCollaboration(bool fromPush = false)
        {
            if (OrganizationConnection.Instance.IsCollaborationEnabled)
            {
                if (fromPush)
                {
                    if (collaborationView == null)
                    {
                        collaborationView = new CollaborationView(Context, bottombar.AlertsClicked);
                        collaborationContainer.AddView(collaborationView);
                    }
                    else
                    {
                        collaborationView.PrepareCollabForReloadingOnPush();
                    }
                    bottombar.CollaborationClicked(this,EventArgs.Empty);
                }

                (Activity as HomeActivity).ToggleToolbarSlider(false);
                msgContainer.Visibility = ViewStates.Invisible;
                collaborationContainer.Visibility = ViewStates.Visible;
                await collaborationView?.InitCollaborationAsync();
            }
        }

        /// <summary>
        /// View model callback; passes true to InitCollaborationAsync on the collaboration view
        /// when collaboration is enabled.
        /// </summary>
        async void AutoEnrollUserForCollab()
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if (OrganizationConnection.Instance.IsCollaborationEnabled)
            {
                await collaborationView?.InitCollaborationAsync(true);
            }
        }

        /// <summary>
        /// Only a visible collaboration pane re-verifies connectivity.
        /// </summary>
        public async void OnConnectivityChanged()
        {
            if (collaborationContainer != null && collaborationContainer.Visibility == ViewStates.Visible)
            {
                await collaborationView?.VerifyConnectivity();
            }
        }

        /// <summary>
        /// Runs on the UI thread; listView is null-checked because OnCreateView is what sets it.
        /// </summary>
        public void ScrollToTop()
        {
            this.Activity.RunOnUiThread(() => { listView?.SmoothScrollToPosition(0); });
        }

        /// <summary>
        /// Pull-to-refresh from touches the activity forwards, active only while the messages pane
        /// is visible. Down records the start Y and the list's margin; Move disables the list over
        /// the bottom bar and otherwise drags it while pulling is allowed or already under way; Up
        /// refreshes or snaps back.
        /// </summary>
        public void DispatchTouchEvent(MotionEvent e, bool IsDrawerOpen)
        {
            if (msgContainer != null && msgContainer.Visibility == ViewStates.Visible)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        currentMargin = 0;
                        initTouchY = (int)e.GetY();
                        initTopMargin = ((RelativeLayout.LayoutParams)listView.LayoutParameters).TopMargin;
                        break;
                    case MotionEventActions.Move:
                        // Touches at or below device height minus bar height are over the bottom
                        // bar, so the list is disabled there and the drag is ignored.
                        if ((int) e.GetY() < (GarvaRel.Core.Android.Source.Utils.UtilsHelper.GetDeviceHeight (Activity) - bottombar.Height))
                        {
                            listView.Enabled = true;
                        }
                        else
                        {
                            listView.Enabled = false;
                        }

                        // currentMargin != 0 keeps a pull already under way following the finger
                        // even after canPullDown turns false.
                        if (listView.Enabled && (canPullDown(IsDrawerOpen) || currentMargin != 0))
                        {
                            // deltaY is negative when dragging down. Example: Down at Y=300 with
                            // margin 40, Move to Y=420 gives deltaY -120 and a margin of 160
                            // before clamping; any downward drag also scrolls the list to the top.
                            int deltaY = initTouchY - (int)e.GetY();
                            if (deltaY < 0)
                                ScrollToTop();
                            displaceViews(deltaY);
                            updatePullToRefresh();
                        }
                        break;
                    case MotionEventActions.Up:
                        // Release at or past pullRefreshingHeight starts a refresh; between
                        // filterHeight and that threshold, displaceViews(initTopMargin -
                        // filterHeight) makes currentMargin exactly filterHeight; at or below
                        // filterHeight the list stays where it is.
                        if (currentMargin >= pullRefreshingHeight)
                        {
                            refreshEvents();
                        }
                        else if (currentMargin > filterHeight)
                        {
                            displaceViews(initTopMargin - filterHeight);
                        }
                        break;
                }
            }
        }

        void displaceViews(int deltaY)
        {
            calculateCurrentMargin(deltaY);
            redrawViews(currentMargin);
        }

        /// <summary>
        /// Clamps to [0, pullDownHeight]. Example with pullDownHeight 200 and initTopMargin 40:
        /// deltaY -300 gives 340, clamped to 200; deltaY 100 gives -60, clamped to 0.
        /// </summary>
        void calculateCurrentMargin(int deltaY)
        {
            currentMargin = initTopMargin - deltaY;
            if (currentMargin < 0)
                currentMargin = 0;
            else if (currentMargin > pullDownHeight)
                currentMargin = pullDownHeight;
        }

        /// <summary>
        /// The list's top margin moves it down and the equal negative bottom margin keeps its
        /// height; the pull-down view's top margin is margin - pullDownHeight, so at margin =
        /// pullDownHeight it sits at 0.
        /// </summary>
        void redrawViews(int margin)
        {
            ((RelativeLayout.LayoutParams)listView.LayoutParameters).SetMargins(0, margin, 0, -margin);
            ((RelativeLayout.LayoutParams)pullDownView.LayoutParameters).SetMargins(0, margin - pullDownHeight, 0, -(margin - pullDownHeight));
            // RequestLayout is needed for the changed margins to take effect.
            msgContainer.RequestLayout();
        }

        /// <summary>
        /// While refreshing, the arrow is swapped for the progress bar; otherwise the arrow rotates
        /// clockwise when the margin first reaches pullRefreshingHeight and back when it drops
        /// below.
        /// </summary>
        void updatePullToRefresh()
        {
            if (viewModel.IsRefreshing)
            {
                pullArrowImage.ClearAnimation();
                pullArrowImage.Visibility = ViewStates.Invisible;
                pullProgress.Visibility = ViewStates.Visible;
            }
            else
            {
                pullArrowImage.Visibility = ViewStates.Visible;
                pullProgress.Visibility = ViewStates.Invisible;

                if (currentMargin >= pullRefreshingHeight)
                {
                    if (!releaseToRefresh)
                    {
                        pullArrowImage.ClearAnimation();
                        pullArrowImage.StartAnimation(global::Android.Views.Animations.AnimationUtils.LoadAnimation(Activity, Resource.Animation.rotate_cw));
                    }
                    releaseToRefresh = true;
                }
                else
                {
                    if (releaseToRefresh)
                    {
                        pullArrowImage.ClearAnimation();
                        pullArrowImage.StartAnimation(global::Android.Views.Animations.AnimationUtils.LoadAnimation(Activity, Resource.Animation.rotate_ccw));
                    }
                    releaseToRefresh = false;
                }
            }
        }

        /// <summary>
        /// The view model calls refreshStarted and refreshFinished around the refresh.
        /// </summary>
        void refreshEvents()
        {
            viewModel.RefreshEvents(refreshStarted, refreshFinished);
        }

        void refreshStarted()
        {
            // Holds the list at pullRefreshingHeight during loading and shows the progress bar.
            redrawViews(pullRefreshingHeight);
            updatePullToRefresh();
        }

        void refreshFinished()
        {
            // Returns the list to its resting margin, filterHeight.
            redrawViews(filterHeight);
        }

        /// <summary>
        /// Pulling is blocked while refreshing, while the drawer is open or while the emergency
        /// popup is visible; an empty list can always be pulled; otherwise the child found at the
        /// first visible position must have its top at the small screen padding.
        /// </summary>
        bool canPullDown(bool IsDrawerOpen)
        {
            if (viewModel.IsRefreshing | IsDrawerOpen | emergencyDialog.IsVisible)
                return false;
            if (viewModel.IsRefreshing)
                return false;
            if (adapter.ItemCount == 0)
                return true;

            int pos = LayoutManager.FindFirstVisibleItemPosition();
            View v = listView.GetChildAt(pos);
            return v != null && v.Top == Resources.GetDimensionPixelSize(Resource.Dimension.screen_padding_small);
        }

        /// <summary>
        /// Selecting All first also switches the view model's filter; the extras use the same keys
        /// OnPush reads, with the type sent as an int.
        /// </summary>
        public void OpenDetailView(IEvent ievent, bool fromPush = false)
        {
            Logger.Verbose("OpenDetailView " + ievent.Type + "_" + EventType.Alert);
            SelectAllTab();
            var intent = new Intent(this.Activity, typeof(EventDetailsActivity));
            intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", ievent.Id);
            intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", (int)ievent.Type);
            intent.PutExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", fromPush);
            StartActivity(intent);
        }

        /// <summary>
        /// The view model's filter changes first, then the buttons are highlighted.
        /// </summary>
        void SelectAllTab()
        {
            viewModel.AllButtonClicked();
            IsAllSelected(true);
        }

        void SelectInboxTab()
        {
            viewModel.InboxButtonClicked();
            IsAllSelected(false);
        }

        public void OnCheckInButtonClicked()
        {
            SelectAllTab();
        }

        public void OnReportListClicked()
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            var intent = new Intent(this.Activity, typeof(ReportListActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Above API level 29, location permission is requested before the popup opens; the result
        /// is not checked, so the popup opens either way.
        /// </summary>
        public async void OnEmergencyClicked()
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if ((int)Build.VERSION.SdkInt > 29)
            { 
            await CheckLocationPermissionsAsync();
            }
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            emergencyDialog.Show(fragmentTransaction, "BlackBerryCustomScreen");
        }

        /// <summary>
        /// Returns true when already granted or granted on request, and false when the request
        /// comes back as anything but Granted.
        /// </summary>
        private async Task<bool> CheckLocationPermissionsAsync()
        {
            var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Location);

            if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
            {
                System.Console.WriteLine("Currently does not have Location permissions, requesting permissions");

                var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Location);
                if (results[Plugin.Permissions.Abstractions.Permission.Location] != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    System.Console.WriteLine("Location permission denied, can not get positions async.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The emergency screen is started for a result only while the fragment is attached; the
        /// analytics event is sent regardless.
        /// </summary>
        void SendEmergency(int eventId)
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if (IsAdded && !IsDetached)
            {
                var intent = new Intent(this.Activity, typeof(EmergencyActivity));
                intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", eventId);
                StartActivityForResult(intent, EmergencyActivity.RequestEmergency);
            }
            DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("Emergency_Sent");
        }

        /// <summary>
        /// Mail-sent results are ignored, file-chooser results go to the collaboration view, and
        /// any other OK result with data opens event details with the id and type it returned, each
        /// defaulting to -1.
        /// </summary>
        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == ExternalAppServicesUtils.MailSentRequestCode)
                return;
            else if (requestCode == CollaborationView.CHOOSE_FILE_REQUESTCODE)
            {
                collaborationView.OnActivityResult(requestCode, resultCode, data);
            }
            else
            {
                if (resultCode == Result.Ok && data != null)
                {
                    var intent = new Intent(this.Activity, typeof(EventDetailsActivity));
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", data.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1));
                    intent.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", data.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", -1));
                    StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// Dismisses only when attached and the dialog is showing; the dismissal goes through
        /// UiScheduler.
        /// </summary>
        public void CloseEmergencyPopupDialog()
        {
            if (IsAdded && !IsDetached && emergencyDialog != null && emergencyDialog.Dialog != null)
            {
                if (emergencyDialog.Dialog.IsShowing)
                {
                    RunOnUiThread(() =>
                    {
                        emergencyDialog.Dialog.Dismiss();
                    });
                }
            }
        }

        /// <summary>
        /// View model callback: the adapter refresh is posted to the UI thread and skipped when
        /// Activity is null, and app shortcuts are rebuilt on API level 25 and above on each data
        /// update.
        /// </summary>
        public void OnNewDataReady()
        {
            if (Shared.Utils.ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if (adapter != null)
            {
                base.Activity?.RunOnUiThread(adapter.NotifyDataSetChange);
                //create app shortcuts only if android SDK >= 25
                if ((int)Build.VERSION.SdkInt >= 25)
                {
                    AndroidAppShortcutsHelper.Instance.CreateAppShortcuts();
                }
            }
        }

        /// <summary>
        /// Any of the three shortcut extras first selects the messages tab. Actions run only when
        /// no email is under verification; otherwise the caller's flag decides whether to redirect
        /// to organization switching. Live alert refreshes alerts and finishes in
        /// OnRereshFinishedAppShortcut, emergency opens the countdown, and publish is deferred to
        /// OnResume.
        /// </summary>
        public async void HandleAppShortcut(Intent intent, bool shouldCheckIfEmailVerificationInProgress)
        {
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                await DiContainer.Default.Resolve<IJailbreakIntimationUi>().ShowSecurityDialogAsync();
                return;
            }

            if (!Settings.Instance.IsUserConnectedToOrgViaMappedDomain)
            {
                return;
            }

            if (intent.GetBooleanExtra("LiveAlert", false) || intent.GetBooleanExtra("SendEmergency", false) || intent.GetBooleanExtra("AlertPublish", false))
            {
                ResumeToMessageScreen();
            }

            if (String.IsNullOrEmpty(Settings.Instance.EmailUnderVerification))
            {
                if (intent.GetBooleanExtra("LiveAlert", false))
                {
                    Logger.Info("Clicked on LIVE ALERT shortcut");
                    liveAlertIntent = intent;
                    viewModel.RefreshAlertAsync(OnRereshFinishedAppShortcut);
                }
                else if (intent.GetBooleanExtra("SendEmergency", false))
                {
                    Logger.Info("Clicked on SEND EMERGENCY shortcut");
                    AndroidAppShortcutsHelper.Instance.OpenSendEmergencyCountdown(Activity, emergencyDialog);
                }
                else if (intent.GetBooleanExtra("AlertPublish", false))
                {
                    Logger.Info("Clicked on ALERT PUBLISH shortcut");
                    alertPublishAppshortcutActionPending=true;
                }
                else 
                {
                    // Reached for any intent without one of the three shortcut extras, including
                    // ordinary launches.
                    Logger.Error(global::Shared.Utils.ResourceManager.not_found_message);
                }
            }
            else if (shouldCheckIfEmailVerificationInProgress && Settings.Instance.EmailUnderVerification != null)
            {
                OpenSwitchOrganizationActivity();
            }
        }

        /// <summary>
        /// With no live alert the Inbox tab is selected; otherwise the alert id is stored in
        /// Settings as a string before the helper handles the saved shortcut intent.
        /// </summary>
        private void OnRereshFinishedAppShortcut()
        {
            var messageForLiveAlert = AppShortcutHelper.GetLatestLiveAlertForAppShortcut();
            if (messageForLiveAlert == null)
            {
                Logger.Info("No Live Alert found.");
                SelectInboxTab();
            }
            else
            {
                Logger.Info("Live Alert found.");
                Settings.Instance.MessageIdForAppShortcut = messageForLiveAlert.Id.ToString();
                AndroidAppShortcutsHelper.Instance.HandleLiveAlertShortCut(Activity, liveAlertIntent);
            }
        }

        /// <summary>
        /// Selects the alerts tab by invoking the bottom bar's click handler with empty args.
        /// </summary>
        private void ResumeToMessageScreen()
        {
            bottombar.AlertsClicked(this, EventArgs.Empty);
        }
    }
}
