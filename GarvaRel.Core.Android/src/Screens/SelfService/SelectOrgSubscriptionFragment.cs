/*
 * Lets the user pick one organization subscription from a searchable list. NewInstance stores the
 * available subscriptions and a selection callback. OnCreateView builds and registers a
 * SelectOrgSubscriptionViewModel from them and wires the search box and the list adapter, and
 * OnViewCreated then asks the view model to fetch. Search text goes into the view model's
 * SearchString. Whenever the view model calls OnResultReady, the adapter's DataSource is replaced
 * with WorkingSubscriptionsList on the UI thread. Tapping a row maps the entry back to an
 * OrgSubscription, hands it to the callback and navigates back.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using AndroidX.AppCompat.App;
using GarvaRel.Core.Android.Source.Utils;
using Shared.Model.SelfService;
using Shared.ViewModel.SelfService;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Views;
using DividerItemDecoration = AndroidX.RecyclerView.Widget.DividerItemDecoration;
using GarvaRel.Core.Android.Source.Screens.SelfService;

namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    public class SelectOrgSubscriptionFragment : SubscriptionBaseFragment
    {
        #region Controls
        private View rootView;
        private SearchView searchView;
        
        private RecyclerView organizationsListView;
          private AndroidX.RecyclerView.Widget.LinearLayoutManager layoutManager;
        private DividerItemDecoration dividerItemDecoration;
        private SelectOrgSubscriptionAdapter selectOrgSubscriptionAdapter;

        #endregion

        #region Member variables
        SelectOrgSubscriptionViewModel viewModel;
        List<OrgSubscription> AvailableSubscriptions;
        Action<OrgSubscription> OnSelected;
        #endregion
        #region Activity Life Cycle Methods
        public override void OnCreate(Bundle savedInstanceState)
        {
            // Set so the framework calls OnCreateOptionsMenu for this fragment.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);
            // Retaining the instance keeps AvailableSubscriptions and OnSelected across
            // configuration changes, since NewInstance sets them as plain fields rather than saved
            // arguments.
            RetainInstance = true;        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.fragment_select_org_subscription, container, false);

            // A new view model is built each time the view is created, so AvailableSubscriptions
            // must already be set through NewInstance.
            viewModel = new SelectOrgSubscriptionViewModel(this.AvailableSubscriptions, OnResultReady);
            this.Register(viewModel);

            InitUserInterface();
            SetUpActionBar();            
            return rootView;
        }


        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Fetching only after InitUserInterface has run ensures the adapter exists when
            // OnResultReady assigns its DataSource.
            viewModel.FetchSubscriptions();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Empties the menu passed in, leaving only what the base implementation adds.
            menu.Clear();
            base.OnCreateOptionsMenu(menu, inflater);
        }

    

        public override void OnDestroyView()
        {
            // Reads Activity.CurrentFocus, so the keyboard is hidden before the view is torn down.
            HideKeyboard();
            // searchView is set only once InitUserInterface has run, so the unsubscribe is skipped
            // otherwise.
            if(searchView != null)
            ActivityUtils.UnSubscribeFromSearchView(searchView);
            base.OnDestroyView();
        }

        #endregion

            public override void RefreshFragment()
        {
            // Re-applies the action bar title and up button when the fragment is shown again.
            SetUpActionBar();
        }

        private void SetUpActionBar()
        {
            SubscriptionFragmentContext.SetUpActionBar(Res.strings.select_organization, true);
        }

     private void HideKeyboard()
    {
     var view = Activity.CurrentFocus;
     if (view != null)
        UtilsHelper.HideKeyboard(Activity, view);
    }
        #region User Defined Methods

        internal static SelectOrgSubscriptionFragment NewInstance(List<OrgSubscription> availableSubscriptions, Action<OrgSubscription> onSelected)
        {
            // Values are assigned as properties instead of being placed in a Bundle.
            var fragment = new SelectOrgSubscriptionFragment() { AvailableSubscriptions = availableSubscriptions, OnSelected = onSelected };
            return fragment;
        }

        public SelectOrgSubscriptionFragment() : base()
        {
            // FragmentName comes from the Java class name of this fragment.
            FragmentName = Class.Name;
        }

        void InitUserInterface()
        {

            searchView = rootView.FindViewById<SearchView>(Resource.Id.searchView);
            ActivityUtils.InitSearchView(Activity, searchView, OnSearch, Res.strings.search);
            // Adds a vertical divider between rows, drawn with a custom drawable.
            dividerItemDecoration = new DividerItemDecoration(Activity, LinearLayoutManager.Vertical);
            dividerItemDecoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_ao);
            organizationsListView = rootView.FindViewById<RecyclerView>(Resource.Id.listView);
            organizationsListView.AddItemDecoration(dividerItemDecoration);
            layoutManager = new LinearLayoutManager(Activity);
            organizationsListView.SetLayoutManager(layoutManager);
            selectOrgSubscriptionAdapter = new SelectOrgSubscriptionAdapter(OnItemClick);
            organizationsListView.SetAdapter(selectOrgSubscriptionAdapter);
        }

        void OnItemClick(global::Shared.ViewModel.SelfService.ListEntry data)
        {
            // The callback runs before the back press, so the caller receives the subscription
            // before this screen closes.
            var subscription = viewModel.GetSelectedSubscription(data);
            OnSelected?.Invoke(subscription);
            Activity.OnBackPressed();
        }

        void OnSearch(string searchText)
        {
            // Only the query is stored here; the list changes only when the view model calls
            // OnResultReady.
            viewModel.SearchString = searchText;
        }

        void OnResultReady()
        {
            // The adapter must be changed on the UI thread, and this callback may arrive from
            // another thread.
            Activity.RunOnUiThread(() =>
            {
                selectOrgSubscriptionAdapter.DataSource = viewModel.WorkingSubscriptionsList;
            });
        }
        #endregion
    }
}
