/*
 * Screen that lists the details of one responded user from an alert summary. The user arrives as a
 * JSON string in the respondedUserDetails intent extra, which AlertSummaryUsersListAdapter writes.
 * The view model built from that string supplies the toolbar title and the rows that
 * AlertSummaryUserDetailsAdapter shows in a vertical RecyclerView. Network changes toggle the
 * warning label.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;

using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;

using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.ViewModel.Reporting;

namespace GarvaRel.Core.Android.Source.Screens.Reporting
{
    /// <summary>
    /// Because UiMode is listed in ConfigurationChanges, Android does not recreate this activity on
    /// a day/night switch by itself. ManageThemeChange recreates it explicitly.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.UiMode, WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize)]
    public class AlertSummaryUserDetailsActivity : BaseActivity
    {
        private Toolbar toolbar;
        AlertSummaryUserDetailsViewModel alertSummaryUserDetailsViewModel;
        AHTextView networkWarning;

        // methods
        #region Life Cycle Methods 
        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_alert_summary_user_details);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            string serializedUserDetails = Intent.GetStringExtra("respondedUserDetails");
            alertSummaryUserDetailsViewModel = new AlertSummaryUserDetailsViewModel(serializedUserDetails);
            this.Register(alertSummaryUserDetailsViewModel);            
            SetUpUserDetails();
        }

        private void SetUpUserDetails()
        {
            //Getting values
            SetUpActionBar(toolbar, alertSummaryUserDetailsViewModel.ActionBarTitle);
            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.listView);
            LinearLayoutManager layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            // The adapter receives the view model's responsedUserDetails collection as built in
            // ManageOnCreate, and nothing here rebinds it later.
            AlertSummaryUserDetailsAdapter mAdapter = new AlertSummaryUserDetailsAdapter(this, alertSummaryUserDetailsViewModel.responsedUserDetails);
            recyclerView.SetAdapter(mAdapter);
        }

        #endregion

        #region UI events
        public override bool OnSupportNavigateUp()
        {
            // Treats the toolbar up arrow as a back press.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        #endregion

        protected override void ManageThemeChange()
        {
            // Dismisses any info dialog found by its tag before Recreate, so the rebuilt activity
            // does not bring that dialog back.
            DismissPopup((AHInfoDialogFragment)FindFragmentByTagName(AHInfoDialogFragment.TAG_NAME));
            Recreate();
        }

        #region Connection Listener Override Methods

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }
        #endregion

    }
}
