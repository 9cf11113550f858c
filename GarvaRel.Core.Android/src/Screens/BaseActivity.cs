/*
 * Shared base for the app's Android screens: it runs start-up wiring, lifecycle bookkeeping,
 * connectivity reporting, runtime-permission flows and common toolbar and dialog helpers, so
 * subclasses only fill in the abstract and virtual hooks. OnCreate either sends the user back to
 * the launcher when the app is not initialized, or hands off to ManageOnCreate. OnResume and
 * OnPause are paired: resume registers the network watcher, Bluetooth callbacks and the floating
 * diagnostics overlay and marks the app as foreground, and pause undoes or hides them and marks it
 * as background. Configuration changes are compared with a snapshot taken on resume to pick the
 * locale or theme hook. Permission helpers branch on the API level between the in-house permission
 * utility and the Essentials permission calls.
 */
using Android.OS;
using Android.App;
using Android.Widget;
using System;
using Android.Graphics;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using System.Threading.Tasks;
using Android.Content;
using Plugin.Connectivity;
using GarvaRel.Core.Android.Source.Screens.Home;
using Android.Content.Res;
using Android.Content.PM;
using GarvaRel.Shared.Utils;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Screens.PairedDevices;
using GarvaRel.Core.Android.Source.Screens.Diagnostics;
using Shared.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Controllers;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using Android.Runtime;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using FloatingActionButton = Google.Android.Material.FloatingActionButton.FloatingActionButton;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Fragment = AndroidX.Fragment.App.Fragment;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;

namespace GarvaRel.Core.Android.Source.Screens
{
    /// <summary>
    /// Subclasses must implement ManageOnCreate and ManageThemeChange. The activity also serves as
    /// the IView used by shared view models, and it receives permission results that it passes on
    /// to several permission libraries.
    /// </summary>
    public abstract class BaseActivity : AndroidX.AppCompat.App.AppCompatActivity, IView, AndroidX.Core.App.ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// When true, OnCreate checks LauncherViewModel.IsInitialized and, if the app is not
        /// initialized, restarts from the launcher instead of calling ManageOnCreate. When false,
        /// ManageOnCreate always runs.
        /// </summary>
        private readonly bool manageInit;

        public BaseActivity(bool manageInit)
        {
            this.manageInit = manageInit;
        }

        /// <summary>
        /// The default constructor turns the initialization check on, so subclasses that pass
        /// nothing get the launcher redirect.
        /// </summary>
        public BaseActivity()
            : this(manageInit: true)
        {
            
        }

        private TextView titleTv;

        private TextView subTitleTv;
        public const int REQUEST_LOGIN_SUCCESS = 1001;
        /// <summary>
        /// Baseline for Configuration.Diff in OnConfigurationChanged. It is copied with new
        /// Configuration on every resume and after each change, so later edits to the live
        /// Resources.Configuration do not change it.
        /// </summary>
        private Configuration previousConfig;
        /// <summary>
        /// Container that holds the floating diagnostics button in the window overlay. It stays
        /// null until StartPowerOverlay reaches its assignment, and the remove and show paths check
        /// it for null first.
        /// </summary>
        CoordinatorLayout coordinatorLayout;
        public bool isShown;
        /// <summary>
        /// Receives the system airplane-mode broadcast and forwards its boolean "state" extra to
        /// the callback. A missing extra is read as false (off), and nothing happens if no callback
        /// was given.
        /// </summary>
        protected class AirPLaneModeBroadCastReceiver : BroadcastReceiver
        {
              Action<bool> AirplaneModeNotifier;
            public AirPLaneModeBroadCastReceiver(Action<bool> airplaneModeNotifier)
            {
                AirplaneModeNotifier = airplaneModeNotifier;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                bool isAirPlaneEnbled = intent.GetBooleanExtra("state", false);
                if (AirplaneModeNotifier != null)
                    AirplaneModeNotifier(isAirPlaneEnbled);
            }
        }
        /// <summary>
        /// Gives callers that only know IView a platform context, which is this activity itself.
        /// </summary>
        public object ContextObject
        {
            get
            {
                return this;
            }
        }

        public static bool ConfigChangedFromAppBackground
        {
            get;private set;
        }
        #region Override Methods

        /// <summary>
        /// Set only when OnCreate redirects to the launcher. ManageOnCreate never ran in that case,
        /// so OnDestroy skips ManageOnDestroy.
        /// </summary>
        private bool appReInitialized = false;
        /// <summary>
        /// Orientation and application-level activity setup run before base.OnCreate, and the
        /// current-activity plugin and Essentials are initialized with this activity before any
        /// subclass code runs in ManageOnCreate.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            ActivityUtils.UpdateActivitySupportedOrientationAccordingToDeviceType(this);
            DiContainer.Default.Resolve<IApplicationInit>().ActivityInit(this);
            base.OnCreate(bundle);
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, bundle);
            Xamarin.Essentials.Platform.Init(this, bundle);
            ToggleDataObfuscation();
            if (manageInit && !LauncherViewModel.IsInitialized)
            {
                // The application is not initialized, so it is restarted from the launcher activity.
                appReInitialized = true;
                // The launcher type is resolved from the DI container. SingleTop reuses the
                // launcher if it is already on top of the task, and Finish removes this activity
                // so Back does not return to an uninitialized screen.
                Intent intent = new Intent(this, DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity);
                intent.SetFlags(ActivityFlags.SingleTop);
                StartActivity(intent);
                Finish();
            }
            else
            {
                ManageOnCreate(bundle);
            }
            // Runs on both branches, including after Finish in the redirect branch.
            AddDiagnosticsButton(true);
        }

        /// <summary>
        /// When the activity is being destroyed, the overlay view is taken off the window entirely.
        /// On pause it is only set to Gone, so AddDiagnosticsButton(false) can show it again
        /// without adding it a second time. coordinatorLayout is assigned after windowManager in
        /// StartPowerOverlay, so windowManager is set whenever RemoveView is reached. Any exception
        /// is written to the console and not rethrown.
        /// </summary>
        private void RemoveDiagnosticsButton(bool isDestroying)
        {
            if (coordinatorLayout != null)
            {
                try
                {
                    if (isDestroying)
                    {
                        windowManager.RemoveView(coordinatorLayout);
                    }
                    else
                    {
                        coordinatorLayout.Visibility = global::Android.Views.ViewStates.Gone;
                    }
                }
                catch (Exception E)
                {
                    Console.WriteLine(E);
                }
            }
        }
        /// <summary>
        /// The overlay is only shown when Settings.ApplicationCode equals "DAN", ignoring case, and
        /// never while the reported current activity is one of the two diagnostics screens. From
        /// OnCreate (isCreated true) it creates the overlay. From OnResume (false) it only makes an
        /// existing container visible again.
        /// </summary>
        private void AddDiagnosticsButton(bool isCreated)
        {
            if (!Settings.Instance.ApplicationCode.Equals("DAN", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            Activity currentActivity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            if(currentActivity != null)
            {
                if((currentActivity is DiagnosticsListActivity) || (currentActivity is DiagnosticsDetailsActivity))
                {
                    return;
                }
            }
            if (isCreated)
            {
                // On API 23 and up, drawing over other windows needs the user's grant. Without it,
                // a toast is shown and the system overlay-permission page for this package is
                // opened, and this call returns without an overlay. The button appears only on a
                // later OnCreate, after the grant.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    if (!global::Android.Provider.Settings.CanDrawOverlays(this))
                    {
                        String message = "Please grant the access to the application.";
                        Toast.MakeText(this, message, ToastLength.Short).Show();
                        StartActivity(new Intent(global::Android.Provider.Settings.ActionManageOverlayPermission, global::Android.Net.Uri.FromParts("package", PackageName, null)));
                        return;
                    }
                }
                StartPowerOverlay();
            }
            else
            {
                if (coordinatorLayout != null)
                    coordinatorLayout.Visibility = global::Android.Views.ViewStates.Visible;
            }
        }
        /// <summary>
        /// Builds a floating action button inside a CoordinatorLayout and adds it straight to the
        /// WindowManager. Clicking it opens DiagnosticsListActivity. Any failure is printed and not
        /// rethrown, so the screen works without the button.
        /// </summary>
        private void StartPowerOverlay()
        {
            try
            {
                windowManager = GetSystemService("window").JavaCast<IWindowManager>();
                WindowManagerTypes overlayType;
                // Android 8.0 (API 26) and later require the ApplicationOverlay window type for
                // app overlays. Older versions use the Phone type.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    overlayType = global::Android.Views.WindowManagerTypes.ApplicationOverlay;
                else
                    overlayType = global::Android.Views.WindowManagerTypes.Phone;
                // The fixed 200×200 px size overrides the WrapContent arguments. With End|Bottom
                // gravity, X=0 and Y=200 put the button against the end edge and 200 px above the
                // bottom. NotFocusable keeps key input with the activity underneath.
                var overlayLayout = new WindowManagerLayoutParams(global::Android.Views.ViewGroup.LayoutParams.WrapContent, global::Android.Views.ViewGroup.LayoutParams.WrapContent, overlayType, global::Android.Views.WindowManagerFlags.NotFocusable, Format.Translucent)
                {
                    X = 0,
                    Y = 200,
                    Width = 200,
                    Height = 200,
                    Gravity = global::Android.Views.GravityFlags.End | global::Android.Views.GravityFlags.Bottom
                };
                FloatingActionButton floatFaceView = new FloatingActionButton(this);
                floatFaceView.SetImageResource(Resource.Drawable.diagnostics);
                floatFaceView.SetScaleType(ImageView.ScaleType.Center);
                floatFaceView.Elevation = 0;
                coordinatorLayout = new CoordinatorLayout(this);
                coordinatorLayout.LayoutParameters = overlayLayout;
                // The 20 px end padding keeps the button off the screen edge inside the 200 px
                // box.
                coordinatorLayout.SetPadding(0,0,20,0);
                coordinatorLayout.AddView(floatFaceView);

                windowManager.AddView(coordinatorLayout, overlayLayout);
                floatFaceView.Click += (sender, e) =>
                {
                    StartActivity(new Intent(this, typeof(DiagnosticsListActivity)));
                };
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Called from OnCreate only when no launcher redirect happened, after base.OnCreate and
        /// platform init, so this is where subclasses set their content and start their screen
        /// logic.
        /// </summary>
        protected abstract void ManageOnCreate(Bundle bundle);

        /// <summary>
        /// Called from OnDestroy before base.OnDestroy, and skipped when OnCreate redirected to the
        /// launcher.
        /// </summary>
        protected virtual void ManageOnDestroy()
        {

        }

        /// <summary>
        /// Called only when a configuration change consists of the UI mode alone and the night bits
        /// read as explicitly yes or no.
        /// </summary>
        protected abstract void ManageThemeChange();

        /// <summary>
        /// Called only when the configuration diff is exactly Layout plus Locale.
        /// </summary>
        protected virtual void ManageLocaleChange()
        {

        }

        /// <summary>
        /// Static, so it is shared by every BaseActivity: OnStart sets it true and OnPause sets it
        /// false. For example, Start then Resume runs the queued operation in OnResume, while Pause
        /// then Resume without a new Start (the activity only partly covered) leaves it false and
        /// skips the queue.
        /// </summary>
        public static bool executeQueueOperation;
        protected override void OnStart()
        {
            base.OnStart();
            executeQueueOperation = true;
        }
        /// <summary>
        /// Undoes what OnResume set up before base.OnPause. The overlay is hidden, any spinner is
        /// closed, the airplane receiver and connectivity handler are removed so registrations do
        /// not pile up across resumes, and the app state is marked Background.
        /// </summary>
        protected override void OnPause()
        {
            RemoveDiagnosticsButton(false);
            executeQueueOperation = false;
            ChangeConfigurationManager.Instance.currentAppState = AppState.Background;
            StopLoadingSpinner();
            UnRegisterNetorkStateWatcher();
            base.OnPause();
        }

        /// <summary>
        /// Wraps the state in an AppStateEvent and posts it on the default DSoft message bus. A
        /// failure while posting is logged with the state name and not rethrown.
        /// </summary>
        private void OnAppStateChange(AppState appState)
        {
            try
            {
                AppStateEvent appStateEvent = new AppStateEvent(appState);
                DSoft.Messaging.MessageBus.Default.Post(appStateEvent);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception in posting app state : " + appState.ToString() + " : " + ex.Message);
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Snapshot used as the Diff baseline in OnConfigurationChanged.
            previousConfig = new Configuration(Resources.Configuration);
            // Permission requests made through AndroidPermissionUtil use the activity that is in
            // the foreground now.
            AndroidPermissionUtil.Instance.contextActivity = this;
            // Registering also reports the current airplane/connectivity state right away through
            // connectivityChanged.
            RegisterNetorkStateWatcher();
            PairedDeviceViewModel.Instance.SetOrgConfigChangeAction(OnOrgConfigChangeForBLE);
            // Unset before set, so only the resumed activity's handler gets Bluetooth state
            // changes.
            PairedDeviceViewModel.Instance.UnsetBluetoothStateChange();
            PairedDeviceViewModel.Instance.SetBluetoothStateChange(DeviceBluetoothStateChange);
            ChangeConfigurationManager.Instance.currentAppState = AppState.Foreground;
            // The type is compared exactly, so only the launcher activity itself is excluded. The
            // in-progress flag is cleared before ExecuteNextOperation so the manager will start
            // the next queued operation.
            if (!GetType().Equals(DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().LauncherActivity) && executeQueueOperation)
            {
                ChangeConfigurationManager.Instance.executionProcessInprogress = false;
                ChangeConfigurationManager.Instance.ExecuteNextOperation();
            }
            // Fingerprint prompts use the resumed activity.
            Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => { return this; });
            Xamarin.Essentials.Platform.OnResume(null);
            AddDiagnosticsButton(false);
        }

        public virtual void OrgConfigChangeForLocationTracking(bool state)
        {
        }

        /// <summary>
        /// Registered in OnResume as the Bluetooth state callback. It passes the state string to
        /// the overridable hook.
        /// </summary>
        public void DeviceBluetoothStateChange(string state)
        {
            OnDeviceBluetoothUpdateState(state);
        }

        public virtual void OnDeviceBluetoothUpdateState(string state)
        {
        }

        /// <summary>
        /// When the app reports no current activity, an optional system notification is shown and
        /// only the Bluetooth screens close themselves. In the foreground, an unpaired button gets
        /// a one-button dialog whose OK and dismiss both run OnOkButtonPressed. Otherwise
        /// OnOkButtonPressed runs at once.
        /// </summary>
        private void OnOrgConfigChangeForBLE(bool buttonUnpaired)
        {
            if (DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity == null)
            {
                if (buttonUnpaired)
                {
                    PairedDeviceViewModel.Instance.ShowButtonStateNotification(Res.strings.ble_button_unpaired_title, Res.strings.ble_button_unpaired_message);
                }
                BackgroundBackToHome();
                return;
            }
            AHInfoDialogFragment dialogFragment = AHInfoDialogFragment.newInstance(false);
            if (buttonUnpaired)
            {
                dialogFragment.ShowOneButtonDialog(this,
                        Res.strings.ble_button_unpaired_title,
                        Res.strings.ble_button_unpaired_message,
                        Res.strings.OK,
                        OnOkButtonPressed, OnOkButtonPressed);
            }
            else
            {
                OnOkButtonPressed();
            }
        }

        /// <summary>
        /// Only the four Bluetooth screens react. FinishAffinity closes this activity and the
        /// activities below it in the task that share its affinity. Other screens are left open.
        /// </summary>
        private void BackgroundBackToHome()
        {
            var fragmentType = GetType();
            if (fragmentType.Equals(typeof(PairedDeviceActivity)) ||
                        fragmentType.Equals(typeof(BLEConnectDeviceActivity)) ||
                        fragmentType.Equals(typeof(BLEScanDeviceActivity)) ||
                        fragmentType.Equals(typeof(TestBLEDeviceActivity)))
            {
                this.FinishAffinity();
            }
        }

        /// <summary>
        /// Only the same four Bluetooth screen types move to Home. Every other screen stays where
        /// it is.
        /// </summary>
        void OnOkButtonPressed()
        {
            Type activityType = GetType();
            if (activityType.Equals(typeof(PairedDeviceActivity)) ||
                    activityType.Equals(typeof(BLEConnectDeviceActivity)) ||
                    activityType.Equals(typeof(BLEScanDeviceActivity)) ||
                    activityType.Equals(typeof(TestBLEDeviceActivity)))
            {
                OpenHomeScreen(false);
            }
        }

        /// <summary>
        /// ClearTop removes the activities above an existing HomeActivity in the task, the flag
        /// travels as a boolean extra, and this activity is finished.
        /// </summary>
        protected void OpenHomeScreen(bool isComingFromRegistration = false)
        {
            Intent intent = new Intent(this, typeof(HomeActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("com.garvarel.panic.IS_COMING_FROM_REGISTRATION", isComingFromRegistration);
            StartActivity(intent);
            this.Finish();
        }

        /// <summary>
        /// Same navigation pattern as OpenHomeScreen, to public registration and with no extra.
        /// </summary>
        protected void OpenPublicRegistration()
        {
            Intent intent = new Intent(this, typeof(PublicRegistrationActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
            this.Finish();
        }

        /// <summary>
        /// This activity is not finished, so Back returns here. The organization id is passed as
        /// "extra_org_id".
        /// </summary>
        public void OpenMyProfile(int orgId)
        {
            Intent intent = new Intent(this, typeof(MyProfileActivity));
            intent.PutExtra("extra_org_id", orgId);
            StartActivity(intent);
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Diff returns a bit mask of the fields that differ. Both checks below use exact
            // equality, so an event that also changes something else, such as orientation together
            // with locale, calls neither hook.
            ConfigChanges configChange = newConfig.Diff(previousConfig);
            if (configChange == (ConfigChanges.Layout | ConfigChanges.Locale))
            {
                ManageLocaleChange();
            }
                      
            if (configChange == ConfigChanges.UiMode)
            {
                // NightMask isolates the night bits. NightUndefined does not trigger a theme
                // change.
                UiMode modeType = newConfig.UiMode & UiMode.NightMask;
                if (modeType == UiMode.NightNo || modeType == UiMode.NightYes)
                {
                    ManageThemeChange();
                }
            }
            previousConfig = new Configuration(newConfig);
        }
        /// <summary>
        /// The overlay is removed from the window here, not just hidden. The subclass cleanup is
        /// skipped after a launcher redirect.
        /// </summary>
        protected override void OnDestroy()
        {
            RemoveDiagnosticsButton(true); 
            if (!appReInitialized)
            {
                ManageOnDestroy();
            } 
            base.OnDestroy();   
        }

        /// <summary>
        /// Assigned in StartPowerOverlay and used again to remove the overlay on destroy.
        /// </summary>
        IWindowManager windowManager;

        /// <summary>
        /// Callable from any thread, because the work is posted to the UI thread. It uses the
        /// shared progress-bar instance bound to this activity, and onCancel is passed through to
        /// it.
        /// </summary>
        public void StartLoadingSpinner(string msg, Action onCancel = null)
        {
            RunOnUiThread(() =>
            {
                AHDroidProgressBar.Instance.Show(this, msg, onCancel);
            });
        }

        /// <summary>
        /// Also marshalled to the UI thread. OnPause calls it so a spinner does not stay up after
        /// the screen leaves the foreground.
        /// </summary>
        public void StopLoadingSpinner()
        {
            RunOnUiThread(() =>
            {
                AHDroidProgressBar.Instance.Dismiss();
            });
        }

        /// <summary>
        /// Lets shared code post work to the UI thread through IView alone, using the activity's
        /// own RunOnUiThread.
        /// </summary>
        void IView.RunOnUiThread(Action action)
        {
            base.RunOnUiThread(action);
        }

        /// <summary>
        /// Makes the toolbar the support action bar, hides the built-in title and writes the text
        /// into the toolbar's titleText view. The up indicator is a back arrow, or a cancel icon
        /// when showCancelIcon is true. A null or empty title leaves titleTv as it was. The toolbar
        /// layout must contain titleText whenever a title is given.
        /// </summary>
        public void SetUpActionBar(Toolbar toolbar, string title, bool showNavigationIcon = true, bool showCancelIcon = false)
        {
            SetSupportActionBar(toolbar);
            AndroidX.AppCompat.App.ActionBar actionBar = SupportActionBar;
            if (showNavigationIcon)
            {
                if (!showCancelIcon)
                {
                    actionBar.SetHomeAsUpIndicator(Resource.Drawable.abc_ic_ab_back_material);
                }
                else
                {
                    actionBar.SetHomeAsUpIndicator(Resource.Drawable.titlebar_icon_cancel);
                }
                actionBar.SetDisplayHomeAsUpEnabled(true);
            }
            else
            {
                actionBar.SetDisplayHomeAsUpEnabled(false);
            }
           
            actionBar.SetDisplayShowTitleEnabled(false);
            if (!string.IsNullOrEmpty(title))
            {
                titleTv = toolbar.FindViewById(Resource.Id.titleText) as TextView;
                titleTv.Text = title;
            }
        }

        /// <summary>
        /// Always shows the back arrow. Middle ellipsizing keeps both the start and the end of a
        /// long title visible.
        /// </summary>
        public void SetUpActionBarForAlertSummaryUserList(Toolbar toolbar, string title)
        {
            SetSupportActionBar(toolbar);
            AndroidX.AppCompat.App.ActionBar actionBar = SupportActionBar;
            actionBar.SetHomeAsUpIndicator(Resource.Drawable.abc_ic_ab_back_material);
            actionBar.SetDisplayHomeAsUpEnabled(true);

            actionBar.SetDisplayShowTitleEnabled(false);
            if (!string.IsNullOrEmpty(title))
            {
                titleTv = toolbar.FindViewById(Resource.Id.titleText) as TextView;
                titleTv.Ellipsize = global::Android.Text.TextUtils.TruncateAt.Middle; 
                titleTv.Text = title;
            }
        }

        /// <summary>
        /// Like SetUpActionBar, plus a subtitle. The subtitle view is always looked up, so the
        /// toolbar must contain subTitleText even when subTitle is empty, in which case the view is
        /// set to Gone.
        /// </summary>
        public void SetUpActionBarRobo(Toolbar toolbar, string title, string subTitle, bool showNavigationIcon = true, bool showCancelIcon = false)
        {
            SetSupportActionBar(toolbar);
            AndroidX.AppCompat.App.ActionBar actionBar = SupportActionBar;
            if (showNavigationIcon)
            {
                if (!showCancelIcon)
                {
                    actionBar.SetHomeAsUpIndicator(Resource.Drawable.abc_ic_ab_back_material);
                }
                else
                {
                    actionBar.SetHomeAsUpIndicator(Resource.Drawable.titlebar_icon_cancel);
                }
                actionBar.SetDisplayHomeAsUpEnabled(true);
            }
            else
            {
                actionBar.SetDisplayHomeAsUpEnabled(false);
            }
           
            actionBar.SetDisplayShowTitleEnabled(false);
            if (!string.IsNullOrEmpty(title))
            {
                titleTv = toolbar.FindViewById(Resource.Id.titleText) as TextView;
                titleTv.Text = title;
            }
            subTitleTv = toolbar.FindViewById(Resource.Id.subTitleText) as TextView;
            subTitleTv.Visibility = !string.IsNullOrEmpty(subTitle) ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
            subTitleTv.Text = subTitle;
        }
        
        /// <summary>
        /// Returns the title view captured by the setup methods, which is null until one of them
        /// has been given a title. The setter lets a subclass supply its own view.
        /// </summary>
        public TextView ToolBarTitleView
        {
            get
            {
                return titleTv;
            }
            set
            {
                titleTv = value;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Reported to connectivityChanged as a new state together with the previously reported
        /// one.
        /// </summary>
        protected enum NetworkState
        {
            NetworkOK = 0,
            NetworkError = 1,
            AirplaneModeOn = 2
        }

        /// <summary>
        /// Created when null and set back to null when unregistered, so each resume registers a new
        /// receiver.
        /// </summary>
        protected AirPLaneModeBroadCastReceiver APReciever;
        /// <summary>
        /// Last connectivity value seen. When airplane mode turns off, it decides whether to report
        /// NetworkOK or NetworkError.
        /// </summary>
        protected bool IsConenctedOldStatus;
        /// <summary>
        /// Last state reported to connectivityChanged. It starts at NetworkOK (0) and keeps its
        /// value across pause and resume.
        /// </summary>
        protected NetworkState OldNetworkStatus;

        /// <summary>
        /// Every call adds one connectivity handler. UnRegisterNetorkStateWatcher in OnPause
        /// removes one, which keeps the two in step as long as resume and pause alternate.
        /// </summary>
        protected void RegisterNetorkStateWatcher()
        {
            if (APReciever == null)
            {
                APReciever = new AirPLaneModeBroadCastReceiver(AirPlaneModeHanler);
            }
            IntentFilter intentFilter = new IntentFilter(Intent.ActionAirplaneModeChanged);
            RegisterReceiver(APReciever, intentFilter);
            IsConenctedOldStatus = CrossConnectivity.Current.IsConnected;
            CrossConnectivity.Current.ConnectivityChanged += ConnectivityChangedEventHandler;
            // Reads the system airplane-mode setting, where 1 means on, and reports it at once so
            // subclasses get a state on every resume without waiting for a broadcast.
            var AirPlaneModeOn = global::Android.Provider.Settings.System.GetInt(ContentResolver, global::Android.Provider.Settings.System.AirplaneModeOn, 0) == 1;
            AirPlaneModeHanler(AirPlaneModeOn);
        }

        /// <summary>
        /// The receiver is unregistered only if it was registered. Removing an event handler that
        /// is not subscribed has no effect in C#.
        /// </summary>
        protected void UnRegisterNetorkStateWatcher()
        {
            if (APReciever != null)
            {
                UnregisterReceiver(APReciever);
                APReciever = null;
            }
            CrossConnectivity.Current.ConnectivityChanged -= ConnectivityChangedEventHandler;
        }

        /// <summary>
        /// While airplane mode is the last reported state, connectivity events only update
        /// IsConenctedOldStatus. For example: airplane on, then Wi-Fi drops, and nothing is
        /// reported. When airplane mode turns off, AirPlaneModeHanler reads false and reports
        /// NetworkError.
        /// </summary>
        protected void ConnectivityChangedEventHandler(object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs e)
        {
            if (OldNetworkStatus != NetworkState.AirplaneModeOn)
            {
                if (e.IsConnected)
                {
                    connectivityChanged(NetworkState.NetworkOK, OldNetworkStatus);
                    OldNetworkStatus = NetworkState.NetworkOK;
                }
                else
                {
                    connectivityChanged(NetworkState.NetworkError, OldNetworkStatus);
                    OldNetworkStatus = NetworkState.NetworkError;
                }
            }
            IsConenctedOldStatus = e.IsConnected;
        }

        /// <summary>
        /// Reports AirplaneModeOn when it turns on. When it turns off, it uses the last
        /// connectivity value. For example, if the device was connected before airplane mode,
        /// turning it off reports (NetworkOK, AirplaneModeOn).
        /// </summary>
        protected void AirPlaneModeHanler(bool mode)
        {
            if (mode)
            {
                connectivityChanged(NetworkState.AirplaneModeOn, OldNetworkStatus);
                OldNetworkStatus = NetworkState.AirplaneModeOn;
            }
            else
            {
                if (IsConenctedOldStatus)
                {
                    connectivityChanged(NetworkState.NetworkOK, OldNetworkStatus);
                    OldNetworkStatus = NetworkState.NetworkOK;
                }
                else
                {
                    connectivityChanged(NetworkState.NetworkError, OldNetworkStatus);
                    OldNetworkStatus = NetworkState.NetworkError;
                }
            }
        }

        /// <summary>
        /// No-op by default. Subclasses override it to react, and can pass the values to
        /// connectivityChangedImp together with their warning view.
        /// </summary>
        protected   virtual void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {

        }

        /// <summary>
        /// Does nothing when no warning view is given. On a real change the view's visibility is
        /// set and its alpha animates over 400 ms to 0 for OK or 1 otherwise. For example, going
        /// from NetworkOK to AirplaneModeOn makes the view visible, fades it in and sets the
        /// no-network text.
        /// </summary>
        protected void connectivityChangedImp(NetworkState isConnected, NetworkState isConenctedOldStatus, AHTextView networkWarning)
        {
            if (networkWarning != null)
            {

                if (isConnected != isConenctedOldStatus)
                {
                    networkWarning.Visibility = isConnected == NetworkState.NetworkOK ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;

                    networkWarning.Animate().Alpha(isConnected == NetworkState.NetworkOK ? 0 : 1).SetDuration(400).Start();
                    if (isConnected == NetworkState.NetworkError)
                    {
                        Logger.Info("Connectivity status has been change to 'Not Connected'");
                        networkWarning.Text = Res.strings.no_network_connectivity;
                    }
                    else if (isConnected == NetworkState.AirplaneModeOn)
                    {
                        Logger.Info("Connectivity status has been change to 'Airplane Mode'");
                        networkWarning.Text = Res.strings.no_network_connectivity;
                    }
                }
                else
                {
                    // Same state reported again, for example the immediate report on resume: the
                    // state is logged and visibility is set again, and the text and alpha are left
                    // as they are.
                    if (isConnected == NetworkState.NetworkError)
                    {
                        Logger.Info("Connectivity status is 'Not Connected'");
                    }
                    else if (isConnected == NetworkState.AirplaneModeOn)
                    {
                        Logger.Info("Connectivity status is 'Airplane Mode'");
                    }
                    else
                    {
                        Logger.Info("Connectivity status is 'Connected'");
                    }
                    networkWarning.Visibility = isConnected == NetworkState.NetworkOK ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;
                }
            }
        }

        #endregion

        #region Location Permissions

        /// <summary>
        /// Set by each CustomPermissionDialog call, so it holds the callback of the most recently
        /// shown dialog. OnCancel calls it with false.
        /// </summary>
        Action<bool> LeftAction;
        
        /// <summary>
        /// Returns true when the location access is granted. Below API 23 it always returns true,
        /// with no check. API 23 to 28 check foreground location only, and API 29 the requested kind.
        /// Above API 29 the Essentials checks are used.
        /// </summary>
        public async Task<bool> CheckLocationPermissionAsync(MarshmallowPermission.Permission permission = MarshmallowPermission.Permission.Location)
        {
            MarshmallowPermission.PermissionStatus locationPermission = MarshmallowPermission.PermissionStatus.Denied;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M && Build.VERSION.SdkInt <= BuildVersionCodes.P)
            {
                locationPermission = await CheckLocationPermissionAPI28();
            }
            else if (Build.VERSION.SdkInt == BuildVersionCodes.Q)
            {
               locationPermission = await CheckLocationPermissionAPI29(permission);
            }
            else if (Build.VERSION.SdkInt > BuildVersionCodes.Q)
            {
                locationPermission = await CheckLocationPermissionAPI30(permission);
            }
            else
            {
                locationPermission = MarshmallowPermission.PermissionStatus.Granted;
            }
            return locationPermission == MarshmallowPermission.PermissionStatus.Granted;
        }

        /// <summary>
        /// The requested permission kind is not used here. Plain Location is always checked.
        /// </summary>
        private async Task<MarshmallowPermission.PermissionStatus> CheckLocationPermissionAPI28()
        {
            return await CheckPermissionStatus(MarshmallowPermission.Permission.Location);
        }

        private async Task<MarshmallowPermission.PermissionStatus> CheckLocationPermissionAPI29(MarshmallowPermission.Permission permission)
        {
            return await CheckPermissionStatus(permission);
        }

        /// <summary>
        /// LocationBackground maps to the Essentials LocationAlways check, and every other value
        /// maps to LocationWhenInUse.
        /// </summary>
        private async Task<MarshmallowPermission.PermissionStatus> CheckLocationPermissionAPI30(MarshmallowPermission.Permission permission)
        {
            if (permission == MarshmallowPermission.Permission.LocationBackground)
            {
                return await CheckBackgroundLocationPermission();
            }
            else
            {
                return await CheckForegroundLocationPermission();
            }
        }

        /// <summary>
        /// Granted and Restricted both count as granted. Every other Essentials status becomes
        /// Denied.
        /// </summary>
        private async Task<MarshmallowPermission.PermissionStatus> CheckBackgroundLocationPermission()
        {
            var locationStatus = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationAlways>();
            if (locationStatus == Xamarin.Essentials.PermissionStatus.Granted || locationStatus == Xamarin.Essentials.PermissionStatus.Restricted)
            {
                return MarshmallowPermission.PermissionStatus.Granted;
            }
            else
            {
                return MarshmallowPermission.PermissionStatus.Denied;
            }
        }

        private async Task<MarshmallowPermission.PermissionStatus> CheckForegroundLocationPermission()
        {
            var locationStatus = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
            if (locationStatus == Xamarin.Essentials.PermissionStatus.Granted || locationStatus == Xamarin.Essentials.PermissionStatus.Restricted)
            {
                return MarshmallowPermission.PermissionStatus.Granted;
            }
            else
            {
                return MarshmallowPermission.PermissionStatus.Denied;
            }
        }

        /// <summary>
        /// Above API 29 the Essentials check-then-request flow is used and screenType is ignored.
        /// On API 29 the requested kind goes through GetAppPermissionAsync. Below that, plain
        /// Location is always requested, and below API 23 that path returns Granted.
        /// </summary>
        public async Task<MarshmallowPermission.PermissionStatus> GetLocationPermissionAsync(MarshmallowPermission.BBCustomActionType screenType, MarshmallowPermission.Permission permission = MarshmallowPermission.Permission.Location)
        {
            MarshmallowPermission.PermissionStatus locationPermission = MarshmallowPermission.PermissionStatus.Denied;
            if (Build.VERSION.SdkInt > BuildVersionCodes.Q)
            {
                locationPermission = await GetBackgroundLocationPermissionAPI30(permission);
            }
            else if (Build.VERSION.SdkInt == BuildVersionCodes.Q)
            {
                locationPermission = await GetLocationPermissionAPI29(screenType, permission);
            }
            else
            {
                locationPermission = await GetLocationPermissionAPI28(screenType);
            }
            return locationPermission;
        }

        private async Task<MarshmallowPermission.PermissionStatus> GetLocationPermissionAPI28(MarshmallowPermission.BBCustomActionType screenType)
        {
            return await GetAppPermissionAsync(MarshmallowPermission.Permission.Location, screenType);
        }

        private async Task<MarshmallowPermission.PermissionStatus> GetLocationPermissionAPI29(MarshmallowPermission.BBCustomActionType screenType, MarshmallowPermission.Permission permission)
        {
            return await GetAppPermissionAsync(permission, screenType);
        }

        /// <summary>
        /// The user is prompted only when the check does not already return Granted or Restricted.
        /// The request result is then mapped the same way.
        /// </summary>
        private async Task<MarshmallowPermission.PermissionStatus> GetBackgroundLocationPermissionAPI30(MarshmallowPermission.Permission permission)
        {
            Xamarin.Essentials.PermissionStatus locationStatus = Xamarin.Essentials.PermissionStatus.Denied;
            if (permission == MarshmallowPermission.Permission.LocationBackground)
            {
                locationStatus = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationAlways>();
                if (locationStatus == Xamarin.Essentials.PermissionStatus.Granted || locationStatus == Xamarin.Essentials.PermissionStatus.Restricted)
                {
                    return MarshmallowPermission.PermissionStatus.Granted;
                }

                locationStatus = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.LocationAlways>();
            }
            else
            {
                locationStatus = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
                if (locationStatus == Xamarin.Essentials.PermissionStatus.Granted || locationStatus == Xamarin.Essentials.PermissionStatus.Restricted)
                {
                    return MarshmallowPermission.PermissionStatus.Granted;
                }

                locationStatus = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
            }
            
            if (locationStatus == Xamarin.Essentials.PermissionStatus.Granted || locationStatus == Xamarin.Essentials.PermissionStatus.Restricted)
            {
                return MarshmallowPermission.PermissionStatus.Granted;
            }
            else
            {
                return MarshmallowPermission.PermissionStatus.Denied;
            }
        }

        /// <summary>
        /// Above API 29 this is the Essentials rationale answer for the matching location kind.
        /// Otherwise the decision is left to AndroidPermissionUtil.
        /// </summary>
        public bool ShouldShowCustomDialog(MarshmallowPermission.Permission requestedPermission)
        {
            if(Build.VERSION.SdkInt > BuildVersionCodes.Q)
            {
                if(requestedPermission == MarshmallowPermission.Permission.LocationBackground)
                {
                    return Xamarin.Essentials.Permissions.ShouldShowRationale<Xamarin.Essentials.Permissions.LocationAlways>();
                }
                else
                {
                    return Xamarin.Essentials.Permissions.ShouldShowRationale<Xamarin.Essentials.Permissions.LocationWhenInUse>();
                }
            }
            return AndroidPermissionUtil.Instance.ShouldShowCustomDialog(requestedPermission);
        }

        #endregion

        #region Permissions Methods
        /// <summary>
        /// Scratch values filled by the switch in HandleAppPermission and passed to the settings
        /// dialog.
        /// </summary>
        private string title;
        private string msg;
        private string btnType;

        /// <summary>
        /// Runtime permissions start at API 23, so below that everything is reported as Granted
        /// without any prompt.
        /// </summary>
        public async Task<MarshmallowPermission.PermissionStatus> GetAppPermissionAsync(MarshmallowPermission.Permission type, MarshmallowPermission.BBCustomActionType screenType)
        {
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                return await HandleAppPermission(type, screenType);
            }
            else
            {
                return MarshmallowPermission.PermissionStatus.Granted;
            }
        }

        /// <summary>
        /// Only checks the status and never prompts. Below API 23 it returns Granted.
        /// </summary>
        public async Task<MarshmallowPermission.PermissionStatus> CheckPermissionStatus(MarshmallowPermission.Permission requestedPermission)
        {
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                return await AndroidPermissionUtil.Instance.CheckPermissionStatusAsync(this, requestedPermission);
            }
            else
            {
                return MarshmallowPermission.PermissionStatus.Granted;
            }
        }
        
        /// <summary>
        /// Checks first and prompts only when not granted. After the prompt, if
        /// AndroidPermissionUtil allows the custom dialog and the screen type is not one of the
        /// four excluded types, a dialog whose right button opens app settings is shown. The
        /// returned status is the prompt's result and is not changed by the dialog.
        /// </summary>
        public async Task<MarshmallowPermission.PermissionStatus> HandleAppPermission(MarshmallowPermission.Permission requestedPermission,  MarshmallowPermission.BBCustomActionType screenType)
        {
            MarshmallowPermission.PermissionStatus permissionStatus = await AndroidPermissionUtil.Instance.CheckPermissionStatusAsync(this, requestedPermission);
            if (permissionStatus != MarshmallowPermission.PermissionStatus.Granted)
            {
                permissionStatus = await AndroidPermissionUtil.Instance.RequestNativeOsPermissionsAsync(this, requestedPermission);
                if (AndroidPermissionUtil.Instance.canShowCustomDialog 
                    && screenType != MarshmallowPermission.BBCustomActionType.NoAction 
                    && screenType != MarshmallowPermission.BBCustomActionType.Location 
                    && screenType != MarshmallowPermission.BBCustomActionType.Collaboration && screenType != MarshmallowPermission.BBCustomActionType.Notification)
                {
                    switch (requestedPermission)
                    {
                        case MarshmallowPermission.Permission.Phone:
                            title = ResourceManager.permission_required_header_phone;
                            msg = Res.strings.enable_permission_content_phone;
                            // An emergency phone call gets a Cancel button, and every other phone
                            // use gets Dismiss.
                            if (screenType == MarshmallowPermission.BBCustomActionType.PhoneCallEmergeny)
                            {
                                btnType = Res.strings.cancel;
                            }
                            else
                            {
                                btnType = Res.strings.dismiss;
                            }
                            break;
                        case MarshmallowPermission.Permission.Camera:
                            title = ResourceManager.permission_required_header_photo;
                            msg = Res.strings.enable_permission_content_photo;
                            btnType = Res.strings.cancel;
                            break;
                        case MarshmallowPermission.Permission.Storage:
                            title = ResourceManager.permission_required_header_storage;
                            msg = Res.strings.enable_permission_content_storage;
                            btnType = Res.strings.cancel;
                            break;
                        case MarshmallowPermission.Permission.ReadVideo:
                        case MarshmallowPermission.Permission.ReadImages:
                            title = Res.strings.permission_required_header_photo_video;
                            msg = Res.strings.enable_permission_content_read_images_video;
                            btnType = Res.strings.cancel;
                            break;
                        case MarshmallowPermission.Permission.Microphone:
                            title = ResourceManager.permission_required_header_microphone;
                            msg = Res.strings.enable_permission_content_microphone;
                            btnType = Res.strings.cancel;
                            break;
                        case MarshmallowPermission.Permission.Bluetooth:
                            title = ResourceManager.title_permission_required_for_bluetooth;
                            msg = Res.strings.enable_permission_bluetooth;
                            btnType = Res.strings.cancel;
                            break;
                        // Permissions not listed here get an empty title and message with a
                        // Dismiss button.
                        default:
                            title = "";
                            msg = "";
                            btnType = Res.strings.dismiss;
                            break;
                    }

                    CustomPermissionDialog(title, GoToAppDetailsSettings, msg, btnType);
                    Logger.Info(requestedPermission.ToString() + " Permission Status: Never Ask Again");
                }
            }
            Logger.Info(requestedPermission.ToString() + " Permission Status: " + permissionStatus.ToString());
            return permissionStatus;
        }

        /// <summary>
        /// The right button runs rightAction. Without leftAction, the left button only dismisses
        /// the dialog. With leftAction, it calls OnCancel, which invokes leftAction with false.
        /// </summary>
        public void CustomPermissionDialog(string title, Action rightAction, string msg, string btnType, Action<bool> leftAction = null)
        {
            LeftAction = leftAction;
            AHInfoDialogFragment dialogFragment = AHInfoDialogFragment.newInstance(true);
            TwoButtonDialogViewModel viewModel = new PermissionCustomDialogViewModel(title, msg, btnType);
            viewModel.RightButtonAction = rightAction;
            if (leftAction == null)
                viewModel.LeftButtonAction = dialogFragment.Dismiss;
            else
                viewModel.LeftButtonAction = OnCancel;

            dialogFragment.ShowTwoButtonDialog(this, viewModel);
        }

        private void OnCancel()
        {
            LeftAction?.Invoke(false);
        }

        public void CustomDeviceLocationDialog(Action<bool> onCancel = null)
        {
            // The message ends with the location-services error code in brackets, taken from the
            // shared error table, for example "message [code]". The right button opens the device
            // location settings.
            string content = string.Format("{0} [{1}]", ResourceManager.location_services_disabled_message, Errors.ByStatusCode(Error.LocationServicesDisabled).ErrorCode);
            CustomPermissionDialog(Res.errors.location_services_disabled_title, GoToDeviceLocationSettings, content, Res.strings.cancel, onCancel);
        }

        /// <summary>
        /// Same dialog pattern as the other helpers, with the storage header and the collaboration
        /// message, and a right button that opens app settings.
        /// </summary>
        public void CustomCollaborationStoragePermissionDialog()
        {
            CustomPermissionDialog(ResourceManager.permission_required_header_storage, GoToAppDetailsSettings, Res.strings.permission_required_collab_storage_message, Res.strings.cancel);
        }

        public void GoToAppDetailsSettings()
        {
            DeviceUtils.OpenAppDetailsSettings(this);
        }

        public void GoToDeviceLocationSettings()
        {
            DeviceUtils.OpenGpsSettings(this);
        }

        /// <summary>
        /// The notification permission is only requested at runtime from API 33, so older versions
        /// return true. The Notification screen type is one of the types HandleAppPermission
        /// excludes from its custom dialog.
        /// </summary>
        public async Task<bool> CheckAndRequestNotificationPermission()
        {
            if ((int)Build.VERSION.SdkInt >= 33)
            {
                var status = await CheckPermissionStatus(MarshmallowPermission.Permission.Notification);
                if (status != MarshmallowPermission.PermissionStatus.Granted)
                {
                    status = await GetAppPermissionAsync(MarshmallowPermission.Permission.Notification, MarshmallowPermission.BBCustomActionType.Notification);
                }
                return status.Equals(MarshmallowPermission.PermissionStatus.Granted) ? true : false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Results with no location permission go only to AndroidPermissionUtil. If any entry is a
        /// coarse, fine or background location permission, the same result also goes to
        /// Plugin.Permissions, Essentials and the base class. For example, [Camera] reaches the
        /// utility only, while [FineLocation, Camera] reaches all four.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            bool isLocationPermission = false;
            foreach(string permission in permissions)
            {
                if(permission.Equals(global::Android.Manifest.Permission.AccessCoarseLocation) ||
                    permission.Equals(global::Android.Manifest.Permission.AccessFineLocation) ||
                    permission.Equals(global::Android.Manifest.Permission.AccessBackgroundLocation))
                {
                    isLocationPermission = true;
                    break;
                }
            }
            if(!isLocationPermission)
            {
                AndroidPermissionUtil.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                return;
            }

            AndroidPermissionUtil.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        #endregion

        #region Manage Popup
        /// <summary>
        /// Searches the support fragment manager and returns null when no fragment has the tag.
        /// </summary>
        public Fragment FindFragmentByTagName(string tagName)
        {
            return this.SupportFragmentManager.FindFragmentByTag(tagName);
        }

        /// <summary>
        /// Closes the fragment's underlying Dialog, and only when the fragment is added and not
        /// detached. Null or detached fragments are ignored.
        /// </summary>
        public void DismissPopup(DialogFragment dialogFragment)
        {
            Logger.Verbose("### DismissPopup "); 
            if (dialogFragment != null && dialogFragment.IsAdded && !dialogFragment.IsDetached)
                dialogFragment.Dialog.Dismiss();
        }
        #endregion

        /// <summary>
        /// Picks between the two IApplicationInit calls for this activity, based on the settings
        /// flag. OnCreate runs it once platform init is done.
        /// </summary>
        internal void ToggleDataObfuscation()
        {
            if (Settings.Instance.IsDataObfuscationEnabled)
                DiContainer.Default.Resolve<IApplicationInit>().EnableObfuscation(this);
            else
                DiContainer.Default.Resolve<IApplicationInit>().DisableObfuscation(this);
        }
        #region Jailbreak/root Detection
        /// <summary>
        /// A true cached flag in Settings returns at once without calling the detector. Otherwise
        /// the DI-resolved detector decides. The detector's result is not written back to Settings
        /// here.
        /// </summary>
        public async Task<bool> CheckDeviceSecurityAsync()
        {
            if (Settings.Instance.IsDeviceJailbroken)
            {
                Logger.Info("Device is rooted");
                return true;
            }
            if (await DiContainer.Default.Resolve<Shared.JailbreakDetection.IJailbreakIntimationUi>().IsDeviceJailbroken())
            {
                Logger.Info("Device is rooted");
                return true;
            }
            return false;
        }
        #endregion


    }
}
