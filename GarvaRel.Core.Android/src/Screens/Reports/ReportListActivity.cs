/*
 * Shows the report categories with a hand-built pull-to-refresh, and opens the report composer for
 * a tapped category. DispatchTouchEvent follows a vertical drag and moves the list and the
 * pull-down header by changing their margins. On release it either starts a refresh through
 * ReportSelectionViewModel or springs the header back. A tap first checks the location permission
 * and two Settings flags, which decide whether a device location dialog, a one-time custom dialog,
 * or neither comes before ComposeReportActivity starts. An Ok result from the composer is handed
 * back to this activity's caller, and the list closes.
 */
using AndroidX.AppCompat.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using System;
using System.Threading.Tasks;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens.ComposeReport;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Utils;
using MarshmallowPermission;
using Plugin.CurrentActivity;
using GarvaRel.Shared;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;


namespace GarvaRel.Core.Android.Source.Screens.Reports
{

    [Activity(Label = "ReportListActivity")]
    public class ReportListActivity : BaseActivity
    {
        private Toolbar toolbar;

        public const int TIME_TO_PETCH_DATA = 5;
        /// <summary>
        /// Request code that OnActivityResult matches to recognise the composer's result.
        /// </summary>
        public const int RequestReport = 109;


        private ListView CategoriesListView;
        private ReportAdapter adapter;
        private ReportSelectionViewModel viewModel;
        private ImageView PullArrowImage;
        private ProgressBar PullProgress;
        private LinearLayout PullDownView;
        /// <summary>
        /// Largest top margin, in pixels, that a pull can reach.
        /// </summary>
        private int PullDownHeight;
        /// <summary>
        /// Margin at or past which releasing starts a refresh and the arrow flips.
        /// </summary>
        private int PullRefreshingHeight;
        /// <summary>
        /// Whether the arrow is currently turned to its release position. Rotate animations play
        /// only when this value changes.
        /// </summary>
        private bool ReleaseToRefresh;
        /// <summary>
        /// Current pull offset in pixels, kept between 0 and PullDownHeight.
        /// </summary>
        private int CurrentMargin;
        private int InitTouchY;
        /// <summary>
        /// The list's top margin when the finger went down. Drag distances are measured from it.
        /// </summary>
        private int InitTopMargin;
        private View CategoriesContainer;
        /// <summary>
        /// A single dialog instance, created with the activity and shared by every showing of the
        /// custom permission dialog.
        /// </summary>
        private GarvaRel.Core.Android.Source.Views.AHInfoDialogFragment TwoButtonDialog = GarvaRel.Core.Android.Source.Views.AHInfoDialogFragment.newInstance(true);
        AHTextView networkWarning;
        private PermissionStatus statusLocation;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_report_list);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetUpActionBar(toolbar, Res.strings.reports, true, false);

            // Both thresholds come from dimension resources in pixels, so they scale with screen
            // density.
            PullDownHeight = Resources.GetDimensionPixelSize(Resource.Dimension.total_pull_down_height);
            PullRefreshingHeight = Resources.GetDimensionPixelSize(Resource.Dimension.pull_refreshing_height);

            CategoriesListView = FindViewById<ListView>(Resource.Id.reportsListView);
            CategoriesContainer = FindViewById(Resource.Id.categorysContaner);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);

            FindViewById<TextView>(Resource.Id.emptyView).Text = Res.strings.no_reports;

            PullDownView = FindViewById<LinearLayout>(Resource.Id.pullDownView);
            PullArrowImage = FindViewById<ImageView>(Resource.Id.pullArrowImage);
            PullProgress = FindViewById<ProgressBar>(Resource.Id.pullProgress);
            CategoriesListView.ItemClick += OnListItemClick;
            viewModel = new ReportSelectionViewModel();
            this.Register(viewModel);
            CategoriesListView.Adapter = adapter = new ReportAdapter(this);
            // Starts with the view model's current categories. OnFinishRefresh replaces them after
            // a refresh.
            adapter.DataSource = viewModel.EventCategories;
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// Runs for every touch before the child views see it. It always passes the event on to the
        /// base, so list scrolling and item clicks still work, and the margin handling is added
        /// alongside them.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    CurrentMargin = 0;
                    InitTouchY = (int)e.GetY();
                    InitTopMargin = ((RelativeLayout.LayoutParams)CategoriesListView.LayoutParameters).TopMargin;
                    break;
                case MotionEventActions.Move:
                    // Moves only when the list can be pulled, or when a pull is already under way
                    // (CurrentMargin not 0). This keeps the header following the finger back up
                    // even after CanPullDown turns false.
                    if (CanPullDown() || (CurrentMargin != 0))
                    {
                        // deltaY is negative when the finger moves down. For example, a touch at
                        // 400 dragged to 520 gives -120, and a downward drag also scrolls the list
                        // back to its first item.
                        var deltaY = InitTouchY - ((int)e.GetY());
                        if (deltaY < 0)
                        {
                            CategoriesListView.SmoothScrollToPosition(0);
                        }
                        displaceViews(deltaY);
                        UpdatePullToRefresh();
                    }
                    break;
                case MotionEventActions.Up:
                    // Releasing at or past the threshold starts a refresh. Below it,
                    // displaceViews(CurrentMargin) computes InitTopMargin minus CurrentMargin;
                    // with a start margin of 0 and a margin of 80 that gives -80, which clamps to
                    // 0 and closes the header.
                    if (CurrentMargin >= PullRefreshingHeight)
                    {
                        RefreshCategories();
                    }
                    else if (CurrentMargin > 0)
                    {
                        displaceViews(CurrentMargin);
                    }
                    break;
            }
            return base.DispatchTouchEvent(e);
        }

        private void displaceViews(int deltaY)
        {
            calculateCurrentMargin(deltaY);
            RedrawViews(CurrentMargin);
        }

        private void calculateCurrentMargin(int deltaY)
        {
            // Example: a start margin of 0 and deltaY of -120 give 120, which is then capped at
            // PullDownHeight. A negative result returns early at 0.
            CurrentMargin = InitTopMargin - deltaY;
            if (CurrentMargin < 0)
            {
                CurrentMargin = 0;
                return;
            }
            if (CurrentMargin > PullDownHeight)
            {
                CurrentMargin = PullDownHeight;
            }
        }

        /// <summary>
        /// The list gets a top margin of margin and a bottom margin of minus margin, so it shifts
        /// down without changing height. The header sits at margin minus PullDownHeight: fully
        /// above the list at 0, and with its top at 0 when fully pulled. RequestLayout on the
        /// container applies both changes.
        /// </summary>
        private void RedrawViews(int margin)
        {
            ((RelativeLayout.LayoutParams)CategoriesListView.LayoutParameters).SetMargins(0, margin, 0, -margin);
            ((RelativeLayout.LayoutParams)PullDownView.LayoutParameters).SetMargins(0, margin - PullDownHeight, 0, -(margin - PullDownHeight));
            CategoriesContainer.RequestLayout();
        }

        /// <summary>
        /// While refreshing, the spinner replaces the arrow. Otherwise the arrow rotates clockwise
        /// when the margin crosses the threshold going down and counter-clockwise when it crosses
        /// back. ReleaseToRefresh makes each rotation play once per crossing instead of on every
        /// move event.
        /// </summary>
        private void UpdatePullToRefresh()
        {
            if (viewModel.IsRefreshing)
            {
                PullArrowImage.ClearAnimation();
                PullArrowImage.Visibility = ViewStates.Invisible;
                PullProgress.Visibility = ViewStates.Visible;
            }
            else
            {
                PullArrowImage.Visibility = ViewStates.Visible;
                PullProgress.Visibility = ViewStates.Invisible;
                if (CurrentMargin >= PullRefreshingHeight)
                {
                    if (!ReleaseToRefresh)
                    {
                        PullArrowImage.ClearAnimation();
                        PullArrowImage.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.rotate_cw));
                    }

                    ReleaseToRefresh = true;
                }
                else
                {
                    if (ReleaseToRefresh)
                    {
                        PullArrowImage.ClearAnimation();
                        PullArrowImage.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.rotate_ccw));
                    }
                    ReleaseToRefresh = false;
                }

            }
        }

        private void RefreshCategories()
        {
            // The view model receives the start and finish callbacks that drive the header.
            viewModel.RefreshCategoriesEvents(OnStartRefresh, OnFinishRefresh);
        }

        private void OnStartRefresh()
        {
            // The header is held at the refreshing height while the data loads.
            // UpdatePullToRefresh then shows the spinner if the view model reports that it is
            // refreshing.
            RedrawViews(PullRefreshingHeight);
            UpdatePullToRefresh();
        }

        private void OnFinishRefresh()
        {
            // Takes the refreshed categories and closes the header. CurrentMargin is reset on the
            // next Down event.
            adapter.DataSource = viewModel.EventCategories;
            RedrawViews(0);
        }

        /// <summary>
        /// Returns false during a refresh, so a second pull cannot begin. An empty list is always
        /// pullable. Otherwise the child returned by GetChildAt(FirstVisiblePosition) must have its
        /// top at the screen_padding_small offset; a null child counts as not pullable.
        /// </summary>
        private bool CanPullDown()
        {
            if (viewModel.IsRefreshing)
            {
                return false;
            }

            if (CategoriesListView.Adapter.Count == 0)
            {
                return true;
            }

            var firstPosition = CategoriesListView.FirstVisiblePosition;
            var childView = CategoriesListView.GetChildAt(firstPosition);

            return childView != null && childView.Top == Resources.GetDimensionPixelSize(Resource.Dimension.screen_padding_small);
        }

        
        /// <summary>
        /// An async void event handler, so the permission flow runs without blocking the click
        /// dispatch.
        /// </summary>
        private async void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            await ShowLocationPermissions(e);
        }

        /*
        * Ask for runtime Location permissions
        * If permissions are granted then open compose report activity to show Device Level Location pop up
        * else
        *      check for shouldshowrequestpermissionationale(permission)
        *      if it is true show
        *          if custom screen is not shown earlier then show
        *              custom Dialog
        *          else
        *              open compose report activity with out Device level Pop up and set canShowPopup=false
        *              to show location message template
        *      else
        *          open compose report activity with out Device level Pop up and set canShowPopup=false
        *          to show location message template
       */
        private async Task ShowLocationPermissions(AdapterView.ItemClickEventArgs e)
        {
            // When permission is granted, canShowDevicePopUpReport is set to true, which lets
            // OpenComposeReportActivity offer the device location dialog.
            statusLocation = await GetLocationPermissionAsync(BBCustomActionType.Location, Permission.Location);
            if (statusLocation.Equals(PermissionStatus.Granted))
            {
                Logger.Verbose("SendReport : App permissions enabled : show Device Level Location pop up");
                Settings.Instance.canShowDevicePopUpReport = true;
                await OpenComposeReportActivity(e);
            }
            else if (ShouldShowCustomDialog(Permission.Location))
            {
                // The custom dialog is shown at most once. The flag is set as soon as the dialog
                // is shown, before the user answers, and later taps go straight to the composer
                // with the device pop-up disabled.
                if (!Settings.Instance.isShownOsNeverAskAgainPopUpReport)
                {
                    OpenBlackBerryCustomScreen(e);
                    Settings.Instance.isShownOsNeverAskAgainPopUpReport = true;
                    Logger.Verbose("SendReport : As User Selected NeverAskAain Show BBCustomScreen_NeverAskAgain once ");
                }
                else
                {
                    Settings.Instance.canShowDevicePopUpReport = false;
                    await OpenComposeReportActivity(e);
                }

            }
            else
            {
                Settings.Instance.canShowDevicePopUpReport = false;
                await OpenComposeReportActivity(e);
            }
        }

        public void OpenBlackBerryCustomScreen(AdapterView.ItemClickEventArgs e)
        {
            Logger.Verbose("SendReport : Open BlackBerryCustomScreen");
            // The click arguments are stored in e1 because the dialog's callback takes no
            // arguments, and DirectlyOpenDetailsScreen needs the tapped position later.
            e1 = e;
            // Of the two callbacks, the first opens this app's settings page and the second opens
            // the composer.
            TwoButtonDialog.ShowTwoButtonDialog(this, Res.errors.location_services_disabled_title, Res.strings.location_permission_report_template_app_level, Res.strings.dismiss, Res.strings.settings, () => GoToAppSettings(), () => DirectlyOpenDetailsScreen());
        }

        public void GoToAppSettings()
        {
            Logger.Verbose("SendReport : User selected dismiss in NeverAskAgain Pop Up Dialog: OpenDetailsScreen ");
            // On this path only the settings page opens; the composer is not started.
            GoToAppDetailsSettings();
        }

        public async void DirectlyOpenDetailsScreen()
        {
            Logger.Verbose("SendReport : User selected dismiss in NeverAskAgain Pop Up Dialog: OpenDetailsScreen ");
            // Turns off the device pop-up and marks the custom dialog as shown before opening the
            // composer for the stored click.
            Settings.Instance.canShowDevicePopUpReport = false;
            Settings.Instance.isShownOsNeverAskAgainPopUpReport = true;
            await OpenComposeReportActivity(e1);
        }


        private AdapterView.ItemClickEventArgs e1;
        bool isShow=false;
        public async Task OpenComposeReportActivity(AdapterView.ItemClickEventArgs e)
        {
            // The device location dialog is offered only when the flag is set and the view model
            // reports that no such dialog is already showing. The flag is cleared afterwards. If
            // the awaited result is false, the composer is not opened.
            if (Settings.Instance.canShowDevicePopUpReport && !viewModel.IsLocationSettingsDialogDisplayed)
            {
                isShow = await viewModel.LocationDisabledSettingsDialog();
                Settings.Instance.canShowDevicePopUpReport = false;
            }
            else
            {
                isShow = true;
            }
            if (!isShow)
            {
                return;
            }
            EventCategory item = adapter.DataSource[e.Position];
            Intent assignmentsIntent = new Intent(this, typeof(ComposeReportActivity));
            // Only the category's RemoteId is passed to the composer.
            assignmentsIntent.PutExtra(ComposeReportActivity.ExtraEventCategory, item.RemoteId);
            StartActivityForResult(assignmentsIntent, RequestReport);
            Logger.Verbose("SendReport : openComposeReportActivity ");
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only an Ok result for RequestReport is forwarded to this activity's caller, after
            // which the list closes. Any other result leaves the list open.
            if ((resultCode == Result.Ok) && (requestCode == RequestReport))
            {
                SetResult(resultCode, data);
                Finish();
            }
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        public override void OnBackPressed()
        {
            Finish();
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
