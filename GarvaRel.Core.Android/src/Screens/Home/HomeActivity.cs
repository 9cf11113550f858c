/*
 * Runs the home screen. It builds a toolbar with tracking, check-in and publishing buttons, and a
 * navigation drawer whose header shows the primary organization. It also hosts a HomeFragment that
 * it finds again by the tag "home". An ActionBarViewModel is created early in ManageOnCreate, and
 * its three callbacks (UpdateButtons, UpdateTrackingIcon, UpdateCheckInButton) push state back
 * into the toolbar, so every visibility rule below reads that view model's flags. Drawer picks,
 * toolbar clicks and activity results start other activities or are forwarded to the fragment.
 * Lifecycle overrides pass appear and disappear to the view model and refresh the features on
 * resume. A theme change dismisses the popups, closes the drawer and recreates the activity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Views.CollaborationViews;
using Google.Android.Material.Navigation;
using Shared.Utils;
using static Android.Views.MotionEvent;
using static GarvaRel.Core.Android.Source.Utils.ActivityUtils;
using static GarvaRel.Shared.Utils.Settings;
using Application = AndroidX.AppCompat.App.AppCompatActivity;
using ApplicationSupportActionBar = AndroidX.AppCompat.App.AppCompatActivity;
using ApplicationCompat = AndroidX.Core.App.ActivityCompat;
using PackageInfoFlags = Android.Content.PM.PackageInfoFlags;
using Context = Android.Content.Context;
using Result = Android.App.Result;
using GarvaRel.Core.Android.Source.Screens.SelfService;
using Android.Content;
using GarvaRel.Core.Android.Source.Screens.PublishAlert;
using GarvaRel.Core.Android.Source.Screens.PairedDevices;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Utils;
using Plugin.CurrentActivity;
using GarvaRel.Shared.FileManager;
using GarvaRel.Source.Utils;
using Plugin.Connectivity;
using GarvaRel.Shared.Db;
using GarvaRel.Core.Android.Source.Screens.FAQs;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using System.Linq;
using MarshmallowPermission;
using Xamarin.Auth.Presenters.XamarinAndroid;
using AndroidX.LocalBroadcastManager.Content;

namespace GarvaRel.Core.Android.Source.Screens.Home
{    
    /// <summary>
    /// Listing orientation, UI mode, keyboard and screen size in ConfigurationChanges stops Android
    /// from restarting the activity on those changes. A night-mode switch therefore does not
    /// rebuild the screen on its own, and ManageThemeChange calls Recreate itself. The activity is
    /// its own click listener for the three custom toolbar buttons.
    /// </summary>
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.UiMode | global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class HomeActivity : BaseActivity, global::Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// View references are looked up once in ManageOnCreate and SetUpActionBar. Several later
        /// methods null-check the toolbar buttons because SetUpActionBar assigns them only when the
        /// custom view exists.
        /// </summary>
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private DrawerLayout drawer;
        private NavigationView navigationView;        
        private View navHeader;
        private ActionBarDrawerToggle actionBarDrawerToggle;       
        /// <summary>
        /// Warning label handed to the base connectivity handler, so it can be shown or hidden when
        /// the network state changes.
        /// </summary>
        private AHTextView networkWarning;        
        
        private ViewGroup organizationContainer;
        private AHTextView myOrgLabel;        
        /// <summary>
        /// Header views are public, so code outside this class can reach the organization name,
        /// feature summary and icon.
        /// </summary>
        public AHTextView titleTv;
        public AHTextView orgSupportsTv;
        public ImageView orgImage;
        private AHButton manageOrgButton;

        /// <summary>
        /// The hosted fragment. It is set by OpenHomeFragment, or looked up again by tag "home"
        /// when the fragment manager already holds one, and it can still be null before the posted
        /// fragment transaction runs.
        /// </summary>
        HomeFragment fragment;

        /// <summary>
        /// Buttons from the custom action bar view; they stay null if SupportActionBar has no
        /// custom view.
        /// </summary>
        ImageButton trackingButton, checkinButton, publishingButton;
        private View separator;

        /// <summary>
        /// Source of every feature flag (track me, check-in, publishing, my profile, personal
        /// alert, logout) and of the check-in and tracking state that drives the toolbar.
        /// </summary>
        ActionBarViewModel actionBarViewModel;

        /// <summary>
        /// Bound to the main looper in ManageOnCreate and used to post the first fragment
        /// transaction to run after the current message finishes.
        /// </summary>
        Handler Handler = null;

        /// <summary>
        /// Set to true only in ManageThemeChange; while it is true, OnResume skips OnAppear and
        /// RefreshFeatures.
        /// </summary>
        bool activityAlreadyResumed = false;
        FrameLayout toolbarContainerLayout;

        /// <summary>
        /// Last location permission result from checkLocationPermissions; it is overwritten on
        /// every toolbar tap that checks location.
        /// </summary>
        PermissionStatus statusLocation;

        /// <summary>
        /// Order matters here. The view model must exist before SetUpActionBar and
        /// LoadNavigationMenu read its flags, and the header views must be found before
        /// LoadNavigationHeader fills them. After setup, at most one screen is opened on top: the
        /// org confirmation for the mapped-domain workflow, or a My Profile page.
        /// </summary>
        protected override void ManageOnCreate(Bundle bundle)
        {
            ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);

            // Initialised with the saved bundle before SetContentView, ahead of any view or view
            // model setup.
            AuthenticationConfiguration.Init(this, bundle);
            SetContentView(Resource.Layout.activity_home);

            Handler = new Handler(Looper.MainLooper);

            // The three method groups passed here are how the view model reports state changes
            // back to this activity's toolbar.
            actionBarViewModel = new ActionBarViewModel(OrganizationConnection.Instance, UpdateButtons, UpdateTrackingIcon, UpdateCheckInButton);
            ViewExtensions.Register(this, actionBarViewModel);

            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbarContainerLayout = FindViewById<FrameLayout>(Resource.Id.toolbarContainer);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            navigationView.SetItemTextAppearance(Resource.Style.AHNavDrawerMenuTextStyle);

            navHeader = navigationView.GetHeaderView(0);
            organizationContainer = navHeader.FindViewById<ViewGroup>(Resource.Id.organizationImageContainer);
            myOrgLabel = navHeader.FindViewById<AHTextView>(Resource.Id.myOrganizationLabel);
            titleTv = navHeader.FindViewById<AHTextView>(Resource.Id.orgNameText);
            orgSupportsTv = navHeader.FindViewById<AHTextView>(Resource.Id.orgSupportsText);
            orgImage = navHeader.FindViewById<ImageView>(Resource.Id.organizationImage);
            manageOrgButton = navHeader.FindViewById<AHButton>(Resource.Id.manageOrganization);

            SetUpActionBar(toolbar);
            LoadNavigationHeader();
            LoadNavigationMenu();
            SetUpNavigationView();

            LoadHomeFragment();

            toolbar.NavigationClick += OnToolbarNavigationClick;

            // The three branches are exclusive. The mapped-domain workflow wins, then the "coming
            // from registration" intent extra, and only otherwise the general My Profile check.
            if (Settings.Instance.IsMappedDomainWorkflow)
            {
                OpenOrgConfirmation();
            }
            else if (Intent.GetBooleanExtra("com.garvarel.panic.IS_COMING_FROM_REGISTRATION", false))
            {
                // Open Registered Org
                var orgId = Settings.Instance.RecentConnectedOrganizationId;
                // orgId > 0 guards the lookup; a recent organization id of 0 or below never opens
                // a profile here.
                if (orgId > 0 && OrganizationConnection.Configurations.TryGetValue(orgId, out var org))
                {
                    // A profile opens only when all three hold: not yet visited since
                    // registration, My Profile supported, and its page enabled.
                    if (!org.ProfileVisitedAfterRegistration && org.IsMyProfileSupported && org.IsMyProfilePageEnabled)
                    {
                        OpenMyProfile(orgId);
                    }
                }
            }
            else
            {
                // The primary organization is checked first. Only if it does not qualify are the
                // other configurations scanned, and the first one that meets the same three
                // conditions is opened.
                if (PlatformFeaturesExtensions.IsMyProfileEnabled())
                {
                    var organization = OrganizationConnection.Instance.PrimaryOrganization;
                    if (!organization.ProfileVisitedAfterRegistration && organization.IsMyProfileSupported && organization.IsMyProfilePageEnabled)
                    {
                        OpenMyProfile(organization.Id);
                    }
                    else
                    {
                        // -1 stands for "no organization found", so OpenMyProfile is called at
                        // most once.
                        int orgId = -1;
                        foreach (var org in OrganizationConnection.Configurations.Values)
                        {
                            if (org.ProfileVisitedAfterRegistration == false && org.IsMyProfileSupported && org.IsMyProfilePageEnabled)
                            {
                                orgId = org.Id;
                                break;
                            }
                        }

                        if (orgId != -1)
                        {
                            OpenMyProfile(orgId);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Handles intents delivered to the running instance. It acts only when the "home" fragment
        /// already exists and refreshes the field from the fragment manager. In both the push and
        /// shortcut cases, a user not connected through a mapped domain is sent to the org
        /// confirmation screen instead.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Any open drawer is closed first, so the pushed content or shortcut target is
            // visible.
            drawer?.CloseDrawers();

            if (SupportFragmentManager.FindFragmentByTag("home") != null)
            {
                fragment = SupportFragmentManager.FindFragmentByTag("home") as HomeFragment;

                if (intent.GetBooleanExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", false))
                {
                    if (!Settings.Instance.IsUserConnectedToOrgViaMappedDomain)
                    {
                        OpenOrgConfirmation();
                    }
                    else
                    {
                        // For a push the fragment handles the intent and then scrolls to the top,
                        // so the new item is in view.
                        fragment.OnPush(intent);
                        fragment.ScrollToTop();
                    }
                }
                else
                {
                    if (!Settings.Instance.IsUserConnectedToOrgViaMappedDomain)
                    {
                        OpenOrgConfirmation();
                    }
                    else
                    {
                        // Intents without the push extra are treated as app shortcuts.
                        fragment.HandleAppShortcut(intent, true);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the title text, uses the logo drawable as the home-as-up indicator and inflates
        /// the custom view that holds the three feature buttons. Their first visibility comes from
        /// the view model's current flags.
        /// </summary>
        private void SetUpActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            // set support for action bar
            SetSupportActionBar(toolbar);
            // SupportActionBar is only available after SetSupportActionBar has attached the
            // toolbar.
            var actionbar = SupportActionBar;

            // we don't want the label to show           
            actionbar.SetDisplayShowTitleEnabled(false);
            actionbar.SetHomeAsUpIndicator(Resource.Drawable.ic_titlebar_logo);
            actionbar.SetDisplayHomeAsUpEnabled(true);
            actionbar.SetDisplayShowHomeEnabled(true);
            actionbar.SetCustomView(Resource.Layout.view_action_bar_menu);
            actionbar.SetDisplayShowCustomEnabled(true);

            var view = actionbar.CustomView;

            if (view != null)
            {
                trackingButton = view.FindViewById<ImageButton>(Resource.Id.trackingButton);
                checkinButton = view.FindViewById<ImageButton>(Resource.Id.checkinButton);
                publishingButton = view.FindViewById<ImageButton>(Resource.Id.publishingButton);
                separator = view.FindViewById<View>(Resource.Id.separator);

                // Refresh buttons enabled / disabled state
                trackingButton.Visibility = actionBarViewModel.IsTrackMeEnabled ? ViewStates.Visible : ViewStates.Gone;
                checkinButton.Visibility = actionBarViewModel.IsCheckInEnabled ? ViewStates.Visible : ViewStates.Gone;
                publishingButton.Visibility = actionBarViewModel.IsPublishingEnabled ? ViewStates.Visible : ViewStates.Gone;
                // The separator shows only when publishing is enabled and at least one of track me
                // or check-in is enabled. For example, publishing on, track me off and check-in on
                // gives Visible; publishing off gives Gone whatever the others are. The same rule
                // is repeated in each place the toolbar is refreshed.
                separator.Visibility = actionBarViewModel.IsPublishingEnabled && (actionBarViewModel.IsTrackMeEnabled || actionBarViewModel.IsCheckInEnabled) ? ViewStates.Visible : ViewStates.Gone;

                // All three buttons route to OnClick, which tells them apart by view Id.
                trackingButton.SetOnClickListener(this);
                checkinButton.SetOnClickListener(this);
                publishingButton.SetOnClickListener(this);
            }
        }

        /// <summary>
        /// Fills the drawer header from the primary organization: icon, name and a comma-separated
        /// feature summary. Tapping the header container opens the organization details, and the
        /// manage button opens the organization switcher.
        /// </summary>
        private void LoadNavigationHeader()
        {
            myOrgLabel.Text = Res.strings.my_organization;

            // With no icon, the null-conditional passes null as the file name to LoadImageFromUrl.
            LoadImageFromUrl(orgImage, OrganizationConnection.Instance.PrimaryOrganization.Icon?.FullFileName);
            titleTv.Text = OrganizationConnection.Instance.PrimaryOrganization.Name;
            orgSupportsTv.Text = SupportedFeatures();

            manageOrgButton.Text = Res.strings.manage_organization;

            organizationContainer.Click += onOrgClick;
            manageOrgButton.Click += onManageOrgClick;
        }

        void onOrgClick(object sender, EventArgs e)
        {
            OpenOrganizationDetails();
        }

        void onManageOrgClick(object sender, EventArgs e)
        {
            OpenSwitchOrganization();
        }

        /// <summary>
        /// Sets the drawer item titles from the shared localized strings instead of the menu
        /// resource. Self service is always hidden. Alert publishing follows the view model flag,
        /// and the personal alert, My Profile, subscription and logout items are set by their own
        /// Update methods.
        /// </summary>
        private void LoadNavigationMenu()
        {
            IMenu menu = navigationView.Menu;

            // Alert publishing          
            IMenuItem alertPublishingMenuItem = menu.FindItem(Resource.Id.action_alert_publishing);
            // Personal Alert
            UpdatePersonalAlertFeature();
            // My Profile
            UpdateMyProfileFeature();
            // Subscription
            UpdateSubscriptionMenu();
            // Self service
            IMenuItem selfServiceMenuItem = menu.FindItem(Resource.Id.action_self_service);
            selfServiceMenuItem.SetVisible(false);
            // FAQ
            IMenuItem faqMenuItem = menu.FindItem(Resource.Id.action_faq);
            // Send Feedback
            IMenuItem sendFeedbackMenuItem = menu.FindItem(Resource.Id.action_feedback);
            // Send Admin Log
            IMenuItem sendAdminLogFileMenuItem = menu.FindItem(Resource.Id.action_admin_log);
            // About us
            IMenuItem aboutUsMenuItem = menu.FindItem(Resource.Id.action_about_us);
            // Terms of use
            IMenuItem TermsOfUseMenuItem = menu.FindItem(Resource.Id.action_terms_of_ues);


            if (actionBarViewModel.IsPublishingEnabled)
            {
                alertPublishingMenuItem.SetTitle(Res.strings.alert_publishing);
                alertPublishingMenuItem.SetVisible(true);
            }
            else
            {
                alertPublishingMenuItem.SetVisible(false);
            }

            selfServiceMenuItem.SetTitle(Res.strings.self_service);
            faqMenuItem.SetTitle(Res.strings.faqs);
            sendFeedbackMenuItem.SetTitle(Res.strings.send_feedback);
            sendAdminLogFileMenuItem.SetTitle(Res.strings.send_admin_log);
            aboutUsMenuItem.SetTitle(Res.strings.about_us);
            TermsOfUseMenuItem.SetTitle(Res.strings.terms_of_use);

            UpdateUserLogoutMenu();
        }

        /// <summary>
        /// Wires drawer item selection and creates the toggle that syncs the hamburger icon with
        /// the drawer. RefreshFeatures, HideFeatures and SetAlphaForFeatures are handed to the
        /// toggle, which decides when each one runs.
        /// </summary>
        private void SetUpNavigationView()
        {
            navigationView.NavigationItemSelected += OnNavigationItemSelected;

            actionBarDrawerToggle =
                new AHActionBarDrawerToggle(this, drawer, toolbar, Resource.String.openDrawer, Resource.String.closeDrawer, RefreshFeatures, HideFeatures, SetAlphaForFeatures);
            drawer.AddDrawerListener(actionBarDrawerToggle);
            // SyncState makes the toggle indicator match the drawer's current open or closed
            // state.
            actionBarDrawerToggle.SyncState();
        }

        /// <summary>
        /// Always checks the first menu item. If the fragment manager already holds a "home"
        /// fragment, for example after the activity is restored, the existing instance is reused.
        /// Otherwise a new one is created on a later main-looper turn.
        /// </summary>
        private void LoadHomeFragment()
        {
            // show the default check item in the menu list
            var checkedItem = navigationView.Menu.GetItem(0);
            checkedItem.SetChecked(true);

            if (SupportFragmentManager.FindFragmentByTag("home") != null)
            {
                // if the fragment has been created, make sure it's the instance we have
                if (fragment == null)
                {
                    fragment = SupportFragmentManager.FindFragmentByTag("home") as HomeFragment;
                }

                // if the drawer is showing, then hide it
                drawer.CloseDrawers();
            }
            else
            {
                // Avoid ANR issues
                Java.Lang.IRunnable mPendingRunnable = new Java.Lang.Runnable(OpenHomeFragment);

                if (mPendingRunnable != null)
                {
                    Handler.Post(mPendingRunnable);
                }

                // if the drawer is showing, then hide it
                drawer.CloseDrawers();

                // redraw the action menu
                InvalidateOptionsMenu();
            }

        }

        /// <summary>
        /// Replaces whatever is in the frame container with a new HomeFragment tagged "home", the
        /// tag every other lookup in this class uses. CommitAllowingStateLoss lets the commit go
        /// through even if the activity state has already been saved.
        /// </summary>
        void OpenHomeFragment()
        {
            fragment = HomeFragment.newInstance();
            AndroidX.Fragment.App.FragmentTransaction fragmentTx = SupportFragmentManager.BeginTransaction();
            fragmentTx.SetCustomAnimations(global::Android.Resource.Animation.FadeIn, global::Android.Resource.Animation.FadeOut);

            fragmentTx.Replace(Resource.Id.frame, fragment, "home");

            fragmentTx.CommitAllowingStateLoss();
        }

        /// <summary>
        /// The alerts string always comes first, and each enabled feature appends ", " plus its
        /// label in a fixed order. For example, emergencies and check-in enabled with the rest off
        /// yields alerts, then ", " + emergencies, then ", " + check in.
        /// </summary>
        private String SupportedFeatures()
        {
            var b = new Java.Lang.StringBuilder(Res.strings.alerts);
            b.Append(OrganizationConnection.Instance.PrimaryOrganization.IsEmergencyEnabled ? ", " + Res.strings.emergencies : "");
            b.Append(OrganizationConnection.Instance.PrimaryOrganization.IsReportsEnabled ? ", " + Res.strings.reports : "");
            b.Append(OrganizationConnection.Instance.PrimaryOrganization.IsCheckInEnabled ? ", " + Res.strings.check_in : "");
            b.Append(OrganizationConnection.Instance.PrimaryOrganization.IsTrackMeEnabled ? ", " + Res.strings.track_me : "");
            b.Append(OrganizationConnection.Instance.PrimaryOrganization.IsPublishingEnabled ? ", " + Res.strings.alert_publishing : "");
            return b.ToString();
        }

        /// <summary>
        /// The navigation icon toggles the drawer at the start edge: it opens when closed and
        /// otherwise closes all drawers.
        /// </summary>
        private void OnToolbarNavigationClick(object sender, AndroidX.AppCompat.Widget.Toolbar.NavigationClickEventArgs e)
        {
            if (!drawer.IsDrawerOpen((int)GravityFlags.Start))
                drawer.OpenDrawer((int)GravityFlags.Start);
            else
                drawer.CloseDrawers();
        }

        /// <summary>
        /// Public switch for code outside this class. Hiding collapses the toolbar container and
        /// locks the drawer closed, so it cannot be swiped open. Showing restores both.
        /// </summary>
        public void ToggleToolbarSlider(bool show)
        {
            if (show)
            {
                drawer.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);
                toolbarContainerLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                drawer.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
                toolbarContainerLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Each menu id is tested in its own if, and ids are distinct, so one action runs per
        /// selection. The method is async void so logout can be awaited inside the event handler.
        /// </summary>
        private async void OnNavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            if (e.MenuItem.ItemId == Resource.Id.action_alert_publishing)
            {
                OpenPublishAlert(OrganizationConnection.Instance.PrimaryOrganization.Code);
            }

            if (e.MenuItem.ItemId == Resource.Id.action_self_service)
            {
                OpenSelfService();
            }

            if (e.MenuItem.ItemId == Resource.Id.action_faq)
            {
                OpenFaq();
            }

            if (e.MenuItem.ItemId == Resource.Id.action_feedback)
            {
                // Feedback goes to the primary organization's debug email address with the
                // localized subject and an empty body.
                SendFeedback(OrganizationConnection.Instance.PrimaryOrganization.DebugEmailAddress, Res.strings.send_feedback_subject);
            }

            if (e.MenuItem.ItemId == Resource.Id.action_admin_log)
            {
                SendAdminLogFile();
            }

            if (e.MenuItem.ItemId == Resource.Id.action_about_us)
            {
                OpenAboutUs();
            }
            if (e.MenuItem.ItemId == Resource.Id.action_terms_of_ues)
            {
                OpenTermsOfUse("http://legal.vendor.example/solution-license-agreement.html");
            }
            if (e.MenuItem.ItemId == Resource.Id.action_configure_ble_button)
            {
                OpenConfigureBLEButton();
            }
            if (e.MenuItem.ItemId == Resource.Id.action_user_logout)
            {
                await PerformLogOutAsync();
            }

            // With exactly one configuration, the primary organization's profile opens directly.
            // Otherwise only organizations with the profile page enabled are counted: more than
            // one opens the selection screen, and otherwise the first listed id is opened.
            if (e.MenuItem.ItemId == Resource.Id.action_my_profile)
            {
                if (OrganizationConnection.Configurations.Count == 1)
                {
                    OpenMyProfile(Settings.Instance.PrimaryOrganizationId);
                }
                else
                {
                    var organizationIdList = new List<int>();
                    foreach (var org in OrganizationConnection.Configurations.Values)
                    {
                        if (org.IsMyProfilePageEnabled)
                        {
                            organizationIdList.Add(org.Id);
                        }
                    }

                    if (organizationIdList.Count > 1)
                    {
                        OpenSelectProfile();
                    }
                    else
                    {
                        OpenMyProfile(organizationIdList[0]);
                    }
                }

            }

            if (e.MenuItem.ItemId == Resource.Id.action_subscription)
            {
                OpenSubscription();
            }

            if (e.MenuItem.IsChecked)
            {
                e.MenuItem.SetChecked(false);
            }
            else
            {
                e.MenuItem.SetChecked(true);
            }
            e.MenuItem.SetChecked(true);
        }

        /// <summary>
        /// Logout is awaited on the view model first, and the drawer is closed only after it
        /// completes.
        /// </summary>
        private async Task PerformLogOutAsync()
        {
            await actionBarViewModel.PerformLogOutAsync();
            if (drawer.IsDrawerOpen((int)GravityFlags.Start))
            {
                drawer.CloseDrawer((int)GravityFlags.Start);
            }
        }

        /// <summary>
        /// The base implementation receives the new and old network states plus the warning label,
        /// and the fragment is then told if it exists.
        /// </summary>
        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
            fragment?.OnConnectivityChanged();
        }

        /// <summary>
        /// If a security dialog is showing, the method returns right after base.OnResume, so the
        /// view model's OnAppear and the feature refresh are skipped for that resume.
        /// </summary>
        protected override void OnResume()
        {
            ToggleObfuscation();
            base.OnResume();
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            // After ManageThemeChange has set the flag, later resumes of this instance skip the
            // appear and refresh calls.
            if (!activityAlreadyResumed)
            {
                actionBarViewModel.OnAppear();
                RefreshFeatures();
            }

        }

        /// <summary>
        /// Subset of LoadNavigationHeader that reloads only the icon and name; RefreshFeatures
        /// calls it so header changes to the primary organization show up.
        /// </summary>
        private void RefreshOrgNameAndImage()
        {
            LoadImageFromUrl(orgImage, OrganizationConnection.Instance.PrimaryOrganization.Icon?.FullFileName);
            titleTv.Text = OrganizationConnection.Instance.PrimaryOrganization.Name;
        }

        private void ToggleObfuscation()
        {
            ToggleDataObfuscation();
        }

        /// <summary>
        /// OnDissapear runs on every pause, even when OnResume skipped OnAppear.
        /// </summary>
        protected override void OnPause()
        {
            actionBarViewModel.OnDissapear();
            base.OnPause();
        }

        /// <summary>
        /// Applies one alpha value to the three toolbar buttons and the separator together.
        /// </summary>
        public void SetAlphaForFeatures(float alpha)
        {
            trackingButton.Alpha = alpha;
            checkinButton.Alpha = alpha;
            publishingButton.Alpha = alpha;
            separator.Alpha = alpha;
        }


        /// <summary>
        /// async void because the override cannot return a Task. Each time the window regains
        /// focus, for example after returning from a settings screen, the fragment rechecks the
        /// location service.
        /// </summary>
        public async override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            if (hasFocus && fragment != null)
            {
                await fragment.CheckLocationService();
            }
        }

        /// <summary>
        /// The fragment's own teardown runs first. Then the admin log file at the configured path
        /// is deleted if present, and any exception from that step only writes a console message.
        /// </summary>
        protected override void ManageOnDestroy()
        {
            if (fragment != null)
            {
                fragment.ManageOnDestroy();
            }

            try
            {
                var logFile = new Java.IO.File(Settings.Instance.AdminLogPath);
                if (logFile.Exists())
                {
                    logFile.Delete();
                }
            }
            catch
            {
                System.Console.Write("No log file!");
            }
        }

        /// <summary>
        /// Back closes an open drawer first. Otherwise a visible tracking dialog (tag
        /// "fragment_tracking", as created in checkLocationPermissions) is dismissed and the
        /// tracking icon refreshed. Only when neither applies does the default back handling run.
        /// </summary>
        public override void OnBackPressed()
        {
            if (drawer.IsDrawerOpen((int)GravityFlags.Start))
            {
                drawer.CloseDrawers();
            }
            else
            {
                var trackingFragmentDialog = (AHTrackingDialogFragment)SupportFragmentManager.FindFragmentByTag("fragment_tracking");

                if (trackingFragmentDialog != null && trackingFragmentDialog.IsAdded && trackingFragmentDialog.IsVisible)
                {
                    RunOnUiThread(() => { trackingFragmentDialog.Dismiss(); UpdateTrackingIcon(); });
                }
                else
                {
                    base.OnBackPressed();
                }
            }
        }

        /// <summary>
        /// Every touch is shown to the fragment along with whether the drawer is open, then handled
        /// normally. The return value is always the base result, so the fragment cannot consume the
        /// event.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (fragment != null)
            {
                fragment.DispatchTouchEvent(e, drawer.IsDrawerOpen((int)GravityFlags.Start));
            }
            return base.DispatchTouchEvent(e);
        }

        /// <summary>
        /// Routes results by request code. The file-chooser result goes to the fragment, the
        /// mail-sent result is ignored, and any other OK result that carries data opens
        /// EventDetailsActivity.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, global::Android.Content.Intent data)
        {
            // Called by barcode generator
            if (requestCode == CollaborationView.CHOOSE_FILE_REQUESTCODE)
            {
                fragment.OnActivityResult(requestCode, resultCode, data);
            }
            else if (requestCode == ExternalAppServicesUtils.MailSentRequestCode)
            {
                // Do nothing.
            }
            else if (resultCode == Result.Ok)
            {
                if (data != null)
                {
                    var detailsActivityIntent = new global::Android.Content.Intent(this, typeof(EventDetailsActivity));
                    // Missing event id or type extras are forwarded as -1.
                    detailsActivityIntent.PutExtra("com.garvarel.panic.EXTRA_EVENT_ID", data.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1));
                    detailsActivityIntent.PutExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", data.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_TYPE", -1));
                    this.StartActivity(detailsActivityIntent);
                }
            }
        }

        /// <summary>
        /// View model callback. RunOnUiThread moves the refresh onto the UI thread, and the
        /// tracking button's selected state mirrors whether tracking is active.
        /// </summary>
        private void UpdateButtons()
        {
            RunOnUiThread(() =>
            {
                RefreshFeatures();

                // setting up buttons state
                if (trackingButton != null)
                {
                    trackingButton.Selected = actionBarViewModel.IsCurrentlyTracking;
                }
            });
        }

        /// <summary>
        /// View model callback for check-in changes. It re-enables the button that
        /// checkLocationPermissions disabled while the check-in request was running, and swaps the
        /// icon to match.
        /// </summary>
        private void UpdateCheckInButton()
        {
            if (checkinButton != null)
            {
                RunOnUiThread(() =>
                {
                    // Sometimes, when activity is not on Top, it is possible, outside user check-out threshold, the call can come
                    // in that case the checkin button will be invisible unintentionally
                    if (!drawer.IsDrawerOpen((int)GravityFlags.Start))
                    {
                        checkinButton.Visibility = actionBarViewModel.IsCheckInEnabled ? ViewStates.Visible : ViewStates.Gone;
                        separator.Visibility = actionBarViewModel.IsPublishingEnabled && (actionBarViewModel.IsTrackMeEnabled || actionBarViewModel.IsCheckInEnabled) ? ViewStates.Visible : ViewStates.Gone;
                    }

                    // setting up buttons state
                    checkinButton.Enabled = true;
                    ToggleCheckinButtonIcon();
                });
            }
        }

        /// <summary>
        /// The icon shows the next action: check-in while checked out, check-out otherwise.
        /// </summary>
        private void ToggleCheckinButtonIcon()
        {
            checkinButton.SetImageResource(actionBarViewModel.IsCheckedOut ? Resource.Drawable.titlebar_icon_check_in : Resource.Drawable.titlebar_icon_check_out);
        }

        /// <summary>
        /// Public so the tracking dialog can call it back (it is passed to
        /// AHTrackingDialogFragment.newInstance). Invalidate forces a redraw after the selected
        /// state changes.
        /// </summary>
        public void UpdateTrackingIcon()
        {
            if (trackingButton != null)
            {
                RunOnUiThread(() =>
                {
                    // Sometimes, when activity is not on Top, it is possible, outside user expiration time, the call can come
                    // in that case the tracking button will be invisible unintentionally
                    if (!drawer.IsDrawerOpen((int)GravityFlags.Start))
                    {
                        trackingButton.Visibility = actionBarViewModel.IsTrackMeEnabled ? ViewStates.Visible : ViewStates.Gone;
                        separator.Visibility = actionBarViewModel.IsPublishingEnabled && (actionBarViewModel.IsTrackMeEnabled || actionBarViewModel.IsCheckInEnabled) ? ViewStates.Visible : ViewStates.Gone;
                        trackingButton.Selected = actionBarViewModel.IsCurrentlyTracking;
                        trackingButton.Invalidate();
                    }
                });
            }
        }

        /// <summary>
        /// Hides all toolbar feature views at once, with no flag checks; RefreshFeatures restores
        /// them from the view model.
        /// </summary>
        public void HideFeatures()
        {
            trackingButton.Visibility = ViewStates.Gone;
            checkinButton.Visibility = ViewStates.Gone;
            publishingButton.Visibility = ViewStates.Gone;
            separator.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Toolbar buttons and the publishing drawer item are updated only while the drawer is
        /// closed. The other drawer items, the check-in icon and the header name and icon are
        /// refreshed in every case.
        /// </summary>
        public void RefreshFeatures()
        {
            if (!drawer.IsDrawerOpen((int)GravityFlags.Start))
            {
                if (trackingButton != null)
                {
                    trackingButton.Visibility = actionBarViewModel.IsTrackMeEnabled ? ViewStates.Visible : ViewStates.Gone;
                }
                if (checkinButton != null)
                {
                    checkinButton.Visibility = actionBarViewModel.IsCheckInEnabled ? ViewStates.Visible : ViewStates.Gone;
                }
                if (publishingButton != null)
                {
                    publishingButton.Visibility = actionBarViewModel.IsPublishingEnabled ? ViewStates.Visible : ViewStates.Gone;
                }
                if (separator != null)
                {
                    separator.Visibility = actionBarViewModel.IsPublishingEnabled && (actionBarViewModel.IsTrackMeEnabled || actionBarViewModel.IsCheckInEnabled) ? ViewStates.Visible : ViewStates.Gone;
                }

                // Drawer features
                if (navigationView != null)
                {
                    IMenuItem alertPublishingMenuItem = navigationView.Menu.FindItem(Resource.Id.action_alert_publishing);
                    if (actionBarViewModel.IsPublishingEnabled)
                    {
                        alertPublishingMenuItem.SetTitle(Res.strings.alert_publishing);
                        alertPublishingMenuItem.SetVisible(true);
                    }
                    else
                    {
                        alertPublishingMenuItem.SetVisible(false);
                    }
                }
            }

            UpdatePersonalAlertFeature();
            UpdateMyProfileFeature();
            UpdateSubscriptionMenu();
            UpdateUserLogoutMenu();
            ToggleCheckinButtonIcon();
            RefreshOrgNameAndImage();
        }

        private void UpdateMyProfileFeature()
        {
            if (navigationView != null)
            {
                IMenuItem profileMenu = navigationView.Menu.FindItem(Resource.Id.action_my_profile);
                if (actionBarViewModel.IsMyProfileEnabled)
                {
                    profileMenu.SetTitle(Res.strings.my_profile);
                    profileMenu.SetVisible(true);
                }
                else
                {
                    profileMenu.SetVisible(false);
                }
            }
        }
        /// <summary>
        /// Subscription visibility is driven by the view model's My Profile flag, not a separate
        /// subscription flag.
        /// </summary>
        private void UpdateSubscriptionMenu()
        {
            if (navigationView != null)
            {
                IMenuItem subscriptionMenu = navigationView.Menu.FindItem(Resource.Id.action_subscription);
                if (actionBarViewModel.IsMyProfileEnabled)
                {
                    subscriptionMenu.SetTitle(Res.strings.subscriptions);
                    subscriptionMenu.SetVisible(true);
                }
                else
                {
                    subscriptionMenu.SetVisible(false);
                }
            }
        }


        /// <summary>
        /// The configure BLE button menu item is shown with the paired device title only when the
        /// personal alert button feature is enabled.
        /// </summary>
        private void UpdatePersonalAlertFeature()
        {
            if (navigationView != null)
            {
                IMenuItem personalAlertMenu = navigationView.Menu.FindItem(Resource.Id.action_configure_ble_button);
                if (actionBarViewModel.IsPersonalAlertButtonEnabled)
                {
                    personalAlertMenu.SetTitle(Res.strings.paired_device);
                    personalAlertMenu.SetVisible(true);
                }
                else
                {
                    personalAlertMenu.SetVisible(false);
                }
            }
        }

        private void UpdateUserLogoutMenu()
        {
            if (navigationView != null)
            {
                IMenuItem userLogOutMenu = navigationView.Menu.FindItem(Resource.Id.action_user_logout);
                if (actionBarViewModel.IsLogOutMenuEnabled)
                {
                    userLogOutMenu.SetTitle(Res.strings.menu_user_logout);
                    userLogOutMenu.SetVisible(true);
                }
                else
                {
                    userLogOutMenu.SetVisible(false);
                }
            }
        }

        /// <summary>
        /// Tracking and check-in both go through the location permission flow first; publishing
        /// goes straight to OpenPublishAlert for the primary organization.
        /// </summary>
        public void OnClick(View v)
        {
            if (v.Id == Resource.Id.trackingButton)
            {
                checkLocationPermissions(MarshmallowPermission.BBCustomActionType.TrackMe);
            }
            else if (v.Id == Resource.Id.checkinButton)
            {
                checkLocationPermissions(MarshmallowPermission.BBCustomActionType.CheckIn);
            }
            else if (v.Id == Resource.Id.publishingButton)
            {
                OpenPublishAlert(OrganizationConnection.Instance.PrimaryOrganization.Code);
            }
        }

        /// <summary>
        /// Three outcomes. With permission granted, device location must also be on before check-in
        /// or tracking starts. With a rationale to show, a dialog leads to the app settings.
        /// Otherwise, on API level 30 and above, check-in reports the denial and tracking shows the
        /// settings dialog; on lower levels nothing further happens.
        /// </summary>
        async void checkLocationPermissions(BBCustomActionType typeAction)
        {
            statusLocation = await GetLocationPermissionAsync(BBCustomActionType.Location, Permission.Location);

            if (statusLocation.Equals(PermissionStatus.Granted))
            {
                Logger.Verbose("Check Device Location Settings Status");
                GeolocatorWrapper plugin = new GeolocatorWrapper();

                if (!plugin.IsGeolocationEnabled)
                {
                    if (typeAction.Equals(BBCustomActionType.CheckIn))
                        actionBarViewModel.CheckinCheckoutFailed(Error.LocationServicesDisabled); // to reset check-in in login status to checkedOut

                    CustomDeviceLocationDialog();
                }
                else
                {
                    if (typeAction.Equals(BBCustomActionType.CheckIn))
                    {
                        Logger.Info("Device Location Enabled User Checked in");
                        
                        // Disabling the button blocks repeat taps while the check-in request is in
                        // flight; UpdateCheckInButton re-enables it.
                        checkinButton.Enabled = false;
                        fragment?.OnCheckInButtonClicked();
                        await actionBarViewModel.CheckinButtonClick();
                    }
                    else if (typeAction.Equals(BBCustomActionType.TrackMe))
                    {
                        Logger.Info("Device Location Enabled User Started Tracking");
                        var ft = SupportFragmentManager.BeginTransaction();
                        // The "fragment_tracking" tag is the one OnBackPressed and
                        // DismissHomeScreenPopup look up.
                        AHTrackingDialogFragment.newInstance(this, trackingButton, UpdateTrackingIcon).Show(ft, "fragment_tracking");
                    }

                    
                }
            }
            else if (ShouldShowCustomDialog(Permission.Location))
            {
                if (typeAction.Equals(BBCustomActionType.CheckIn))
                    actionBarViewModel.CheckinCheckoutFailed(Error.LocationPermissionDenied); // to reset check-in in login status to checkedOut

                CustomPermissionDialog(Res.errors.location_services_disabled_title, () => GoToAppDetailsSettings(), global::Shared.Utils.ResourceManager.enable_app_location_permission, Res.strings.cancel, null);
            }
            else
            {
                if ((int)Build.VERSION.SdkInt > 29)
                {
                    if (typeAction.Equals(BBCustomActionType.CheckIn))
                        actionBarViewModel.CheckinCheckoutFailed(Error.LocationPermissionDenied); // to reset check-in in login status to checkedOut
                    else if (typeAction.Equals(BBCustomActionType.TrackMe))
                        CustomPermissionDialog(Res.errors.location_services_disabled_title, () => GoToAppDetailsSettings(), global::Shared.Utils.ResourceManager.enable_app_location_permission, Res.strings.cancel, null);
                }
            }
        }

        /// <summary>
        /// The log is written to a file first, and its path is attached to the email. The subject
        /// is built as admin-log subject, a space, the version label, ": " and the
        /// version-and-build value.
        /// </summary>
        private async void SendAdminLogFile()
        {
            string path = await FileLogger.SaveLogInPath();
            SendAdminLogFile(OrganizationConnection.Instance.PrimaryOrganization.DebugEmailAddress, Res.strings.admin_log_email_subject + " " + Res.strings.version + ": " + Settings.Instance.VersionAndBuild, Res.strings.admin_log_email_message, path);
        }

        private void OpenSwitchOrganization()
        {
            var switchOrganizationIntent = new global::Android.Content.Intent(this, typeof(SwitchOrganizationActivity));
            this.StartActivity(switchOrganizationIntent);
        }

        /// <summary>
        /// Offline, only the CannotConnect error is reported. Online, if the product API is
        /// reachable, the view model fetches scenarios and calls OpenScenariosList or OnError.
        /// Otherwise the locally stored publish service decides between the operator login screen
        /// and the scenarios list.
        /// </summary>
        public async void OpenPublishAlert(string orgCode)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                if (await actionBarViewModel.CheckProductAPIAvailable())
                {
                    // On success, Call GetScenarios
                    actionBarViewModel.PublishingButtonClick(orgCode, OpenScenariosList, OnError);
                }
                else
                {
                    var publishService = await OrganizationConnection.Instance.GetPublishService();
                    if (publishService == null)
                    {
                        // If publish service is not available in DB, need to reconfigure org
                        var operatorLoginIntent = new global::Android.Content.Intent(this, typeof(OperatorLoginActivity));
                        StartActivity(operatorLoginIntent);
                    }
                    else
                    {
                        OpenScenariosList();
                    }
                }
            }
            else
            {
                actionBarViewModel.ErrorHandler.Handle(Error.CannotConnect);
            }
        }


        /// <summary>
        /// An empty scenario list and an invalid access token are ignored silently. Authorization errors show the
        /// biometric-failed dialog for the primary org, and every other error goes to the shared
        /// error handler.
        /// </summary>
        private async void OnError(Error error)
        {
            switch (error)
            {
                case Error.PublishingGenericScenarioListFetch:
                    // Do not show error
                    break;

                case Error.PublishingInvalidPermission:
                case Error.IWSAPIInvalidPersonalDevice:
                case Error.IWSAPIErrorUnauthorized:
                    await actionBarViewModel.DisplayBiometricFailedDialog(OrganizationConnection.Instance.PrimaryOrganization.Id);
                    break;

                case Error.IWSAPIInvalidAccessToken:
                    break;

                default:
                    await actionBarViewModel.ErrorHandler.HandleAsync(error);
                    break;
            }
        }

        /// <summary>
        /// Target of the publishing success callback and of the stored publish service path.
        /// </summary>
        void OpenScenariosList()
        {
            var scenariosListIntent = new global::Android.Content.Intent(this, typeof(ScenariosListActivity));
            this.StartActivity(scenariosListIntent);
        }

        /// <summary>
        /// Passes the primary organization id as the extra that OrganizationDetailsActivity reads.
        /// </summary>
        private void OpenOrganizationDetails()
        {
            var orgSubTitleActivity = new global::Android.Content.Intent(this, typeof(OrganizationDetailsActivity));
            orgSubTitleActivity.PutExtra(OrganizationDetailsActivity.ExtraOrgId, Settings.Instance.PrimaryOrganizationId);
            this.StartActivity(orgSubTitleActivity);
        }

        private void OpenFaq()
        {
            var faqIntent = new global::Android.Content.Intent(this, typeof(FaqActivity));
            this.StartActivity(faqIntent);
        }

        private void OpenTermsOfUse(string url)
        {
            // Opening the link is handed to the external app services resolved from the DI
            // container.
            DiContainer.Default.Resolve<GarvaRel.Shared.Interface.IExternalAppServices>().OpenUrl(this, url);
        }

        private void OpenAboutUs()
        {
            var aboutUsIntent = new global::Android.Content.Intent(this, typeof(AboutUsActivity));
            this.StartActivity(aboutUsIntent);
        }

        private void OpenSelectProfile()
        {
            var selectProfileIntent = new global::Android.Content.Intent(this, typeof(Screens.SelfService.SelectProfileActivity));
            this.StartActivity(selectProfileIntent);
        }
      
        /// <summary>
        /// Shared by ManageOnCreate and OnNewIntent for users who must confirm their organization.
        /// </summary>
        private void OpenOrgConfirmation()
        {
            var orgConfirmIntent = new global::Android.Content.Intent(this, typeof(OrgConfirmationActivity));
            this.StartActivity(orgConfirmIntent);
        }

        private void OpenSubscription()
        {
            var subscriptionIntent = new global::Android.Content.Intent(this, typeof(Screens.SelfService.SubscriptionsActivity));
            StartActivity(subscriptionIntent);
        }

        /// <summary>
        /// async void, so a failure in SendEmailAsync is not observed by the caller. No body and no
        /// attachment are sent.
        /// </summary>
        private async void SendFeedback(string recipient, string title)
        {
            await DiContainer.Default.Resolve<GarvaRel.Shared.Interface.IExternalAppServices>().SendEmailAsync(this, recipient, title, "", null);
        }

        private async void SendAdminLogFile(string recipient, string title, string messageBody, string path = null)
        {
            await DiContainer.Default.Resolve<GarvaRel.Shared.Interface.IExternalAppServices>().SendEmailAsync(this, recipient, title, messageBody, path);
        }

        /// <summary>
        /// Stops if Bluetooth permission is refused. Otherwise the shared PairedDeviceViewModel is
        /// registered with this activity and its event handlers are attached before BLE support is
        /// checked. The paired device screen opens only if BLE is supported.
        /// </summary>
        private async void OpenConfigureBLEButton()
        {
            var isblePermissionGranted = await CheckAndRequestBluetoothPermission();
            if (!isblePermissionGranted)
            {
                Logger.Error("Bluetooth permission is not granted.");
                return;
            }

            var pairedDeviceViewModel = PairedDeviceViewModel.Instance;
            ViewExtensions.Register(this, pairedDeviceViewModel);
            pairedDeviceViewModel.RegisterEventHandlers();

            if (pairedDeviceViewModel.DeviceSupportsBLE())
            {
                var configureBLEButtonIntent = new global::Android.Content.Intent(this, typeof(PairedDeviceActivity));
                this.StartActivity(configureBLEButtonIntent);
            }
            else
            {
                Logger.Error("BLE Not Supported");
            }
        }

        /// <summary>
        /// Runtime Bluetooth permission is only checked on API level 31 and above. There the status
        /// is checked first and a request is made only when it is not already granted. Lower levels
        /// return true.
        /// </summary>
        private async Task<bool> CheckAndRequestBluetoothPermission()
        {
            if ((int)Build.VERSION.SdkInt >= 31)
            {
                PermissionStatus status = await CheckPermissionStatus(Permission.Bluetooth);
                if (status != PermissionStatus.Granted)
                {
                    status = await GetAppPermissionAsync(Permission.Bluetooth, BBCustomActionType.BLE);
                }

                return status.Equals(PermissionStatus.Granted) ? true : false;
            }

            return true; // Bluetooth permissions not applicable
        }


        private void OpenSelfService()
        {
        }

        /// <summary>
        /// Looks up the tracking dialog, the emergency popup and the info dialog by their tags and
        /// hands each to DismissPopup, so none of them is left over when the activity is recreated.
        /// </summary>
        private void DismissHomeScreenPopup()
        {
            Logger.Verbose("### DismissHomeScreenPopup ");

            DismissPopup((AHTrackingDialogFragment)FindFragmentByTagName("fragment_tracking"));
            DismissPopup((PopupEmergencyView)FindFragmentByTagName("BlackBerryCustomScreen"));
            DismissPopup((AHInfoDialogFragment)FindFragmentByTagName(AHInfoDialogFragment.TAG_NAME));

        }

        /// <summary>
        /// Does nothing while a security dialog is showing. Otherwise it marks this instance as
        /// resumed, clears popups, closes the drawer and calls Recreate, which builds the screen
        /// again with the new theme.
        /// </summary>
        protected override void ManageThemeChange()
        {
            Logger.Verbose("### ManageThemeChange ");
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            activityAlreadyResumed = true;



            DismissHomeScreenPopup();
            // If the drawer is open close it
            if (drawer.IsDrawerOpen((int)GravityFlags.Start))
            {
                drawer.CloseDrawer((int)GravityFlags.Start);
            }
            Recreate();
        }
    }
}
