/*
 * Screen that lists the users who responded to an alert, with search and an alphabetical side
 * index. ManageOnCreate reads the alert ids and the organization from the intent and creates the
 * view model with UpdateUserList and OnError as callbacks. It then builds the empty list and
 * awaits the view model's fetch. UpdateUserList pushes the view model's current user list into the
 * adapter and, when that list is not empty, rebuilds the side index. Search text goes straight
 * into the view model's SearchString, and ManageOnDestroy undoes the search view subscription.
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
using SearchView = Android.Widget.SearchView;

using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android.Source.Views;
using static Android.Views.View;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.ViewModel.Reporting;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Screens.Reporting
{
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize)]
    public class AlertSummaryUsersListActivity : BaseActivity
    {
        Toolbar toolbar;
        AHTextView networkWarning;
        AlertSummaryUsersListViewModel alertSummaryUsersListViewModel;
        RecylerViewSlideSelector slideSelector;
        LinearLayoutManager layoutManager;
        RecyclerView alertSummaryUsersListView;
        AlertSummaryUsersListAdapter alertSummaryUsersListAdapter;
        /// <summary>
        /// Set once the divider has been added, so later list updates do not add it again.
        /// </summary>
        bool addOnce = false;
        DividerItemDecoration sideDivider;
        SearchView searchView;
        int organizationId;
        // methods

        #region Life Cycle methods 
        protected async override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_alert_summary_user_list);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetUpActionBar(toolbar, "", true);
            // Searching text functionality
            searchView = FindViewById<SearchView>(Resource.Id.searchView);
            ActivityUtils.InitSearchView(this, searchView, OnSearch, Res.strings.search_users_hint_text);
            // Get Values
            string auId = Intent.GetStringExtra("auid");
            string responseId = Intent.GetStringExtra("responseId");
           // Defaults to 0 when the alertOrgId extra is missing.
           organizationId = Intent.GetIntExtra("alertOrgId",0);
            
            alertSummaryUsersListViewModel = new AlertSummaryUsersListViewModel(organizationId, UpdateUserList, OnError);

            // register to errors events
            this.Register(alertSummaryUsersListViewModel);

            // set up list
            SetUpUsersList();

            // The adapter is set up before this fetch because UpdateUserList uses it whenever the
            // view model reports new data.
            await alertSummaryUsersListViewModel.GetAlertSummaryUsersDetailsAsync(auId, responseId);
        }

        private void OnSearch(string searchText)
        {
           alertSummaryUsersListViewModel.SearchString = searchText;
        }

        protected override void ManageOnDestroy()
        {
            if (searchView != null)
            {
                // Undoes the subscription made by InitSearchView. This step is skipped when
                // creation never got as far as finding the search view.
                ActivityUtils.UnSubscribeFromSearchView(searchView);
            }
        }
        private void SetUpUsersList()
        {
            //Add divider
            sideDivider = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
            // Built once here and added to the list by SetSideIndexer on the first non-empty
            // update.
            sideDivider.Drawable = ContextCompat.GetDrawable(this, Resource.Drawable.divider_ao);

            //Set up list view
            alertSummaryUsersListView = FindViewById<RecyclerView>(Resource.Id.listView);

            layoutManager = new LinearLayoutManager(this);
            alertSummaryUsersListView.SetLayoutManager(layoutManager);

            alertSummaryUsersListAdapter = new AlertSummaryUsersListAdapter(this);

            alertSummaryUsersListView.SetAdapter(alertSummaryUsersListAdapter);
        }

        private void SetSideIndexer()
        {
            // Rebuilt on every update because the section starts depend on the current list. The
            // side selector is then redrawn and pointed at the list.
            this.alertSummaryUsersListAdapter.BuildSectionIndexer();
            slideSelector = FindViewById<RecylerViewSlideSelector>(Resource.Id.side_selector);
            slideSelector.Invalidate();
            slideSelector.SetListView(alertSummaryUsersListView);

            if (addOnce)
            {
                return;
            }

            if (!addOnce)
            {
                alertSummaryUsersListView.AddItemDecoration(sideDivider);

                addOnce = true;
            }
        }

        private void UpdateUserList()
        {
            //Set up Toolbar data
            SetUpActionBarForAlertSummaryUserList(toolbar, alertSummaryUsersListViewModel.ActionBarTitle);
            // Replaces the adapter's list with the view model's list and redraws all rows.
            alertSummaryUsersListAdapter.SetItemSource(alertSummaryUsersListViewModel.GetUserList());
            alertSummaryUsersListAdapter.NotifyDataSetChanged();
            alertSummaryUsersListView.Invalidate();
            // An empty list skips the side index, so the adapter's sections stay as last built, or
            // stay unset before the first non-empty update.
            if (alertSummaryUsersListViewModel.GetCount() > 0)
            {
                SetSideIndexer();
            }
        }

        #endregion

        // events
        #region UI Events 

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            // The keyboard is hidden after back is handled, using whichever view still holds
            // focus.
            HideKeyboard();
            return base.OnSupportNavigateUp();
        }

        private void HideKeyboard()
        {
            View view = CurrentFocus;
            if (view != null)
            {
                Utils.UtilsHelper.HideKeyboard(this, view);
            }
        }

        private async void OnError(Error error)
        {
            // Expired publishing sessions are not passed on. Every other error goes to the view
            // model's error handler.
            if(error != Error.PublishingAPISessionExpired)
            {
                await alertSummaryUsersListViewModel.ErrorHandler.HandleAsync(error);
            }
        }

        #endregion

        #region Connection Listener Override Methods

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }
       
        #endregion

        protected override void ManageThemeChange()
        {
        }
    }
}
