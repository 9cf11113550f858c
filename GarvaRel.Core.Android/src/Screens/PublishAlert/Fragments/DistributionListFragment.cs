using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.ViewModel;
using Res;
using Newtonsoft.Json;
using Fragment = AndroidX.Fragment.App.Fragment;



namespace GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments
{
    /// <summary>
    /// Screen for choosing distribution groups from a searchable list with an alphabet side index;
    /// the pending choices live in the view model until Done commits them.
    /// </summary>
    public class DistributionListFragment : BaseFragment
    {
        private SearchView searchView;
        private AHTextView targetUserHint;
        private ListView listView;
        private SlideSelector sideSelector;
        DistributionListAdapter adapter;
        DistributionListViewModel viewModel;
        /// <summary>
        /// -1 means no row has been picked; it is also the default read back from a saved state.
        /// </summary>
        int SelectedIndex = -1;

        private const string DistributionDictionaryKey = "distribution_dic_key";
        private const string GroupSelectedIndexKey = "group_selected_index_key";

        public DistributionListFragment()
        {
            FragmentName = Class.Name;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.fragment_distribution_edit, container, false);

            //Create a new viewModel object. This wil load list of distribution list and Merge it with current selected objects.
            viewModel = new DistributionListViewModel(publishAlertFragmentContext.PublishAlertContext, ReloadData);

            //Because the viewModel object is initialized on fragment creation, we need to dissociate it as soon as the fragment is destroyed.
            //This operation is done through extension method.
            //Otherwise, the viewModel object will leak memory and the garbage collector will not able to release the memory allocated to the fragment.
            this.Register(viewModel);

            searchView = view.FindViewById<SearchView>(Resource.Id.searchView);
            ActivityUtils.InitSearchView(Activity, searchView, new Action<string>(OnSearch), strings.search);

            targetUserHint = view.FindViewById<AHTextView>(Resource.Id.targetUserHint);
            targetUserHint.Text = strings.target_users_screen_text;

            listView = view.FindViewById<ListView>(Resource.Id.distributionList);
            // The adapter must exist before viewModel.Init, since Init calls ReloadData which sets
            // the adapter data source.
            listView.Adapter = adapter = new DistributionListAdapter(Activity, 0, viewModel);
            listView.FastScrollEnabled = true;
            listView.ItemClick += (sender, e) =>
            {
                //Define which row has been selected.
                SelectedIndex = e.Position;

                //Remove selected state from other rows. 
                adapter.SetSelected(SelectedIndex);

                //Scroll the current selected row to the top.
                listView.SmoothScrollToPosition(SelectedIndex);

                //Hide the keyboard if not already hide.
                UtilsHelper.HideKeyboard(Activity, listView);
            };

            sideSelector = view.FindViewById<SlideSelector>(Resource.Id.side_selector);

            //We need to configure the viewModel object after the listView AdapterView is initialized
            //because of the RefreshData methods which need to get a non null viewModel object.
            //Load the list of distribution list from the main app database and mere it with copy of selected item store in the publishAlertTask obeject.
            viewModel.Init();

            //Create the alphabeth lettler which will be initialized on the SlideSelector control.
            adapter.BuildSectionIndexer();

            //Associate the listView object to the SlideSelector control which will load the visible letter.
            sideSelector.SetListView(listView);

            SetActionBar();

            return view;
        }
        private void OnSearch(string searchText)
        {
            // A new search changes the rows shown, so a row position picked before it no longer applies.
            SelectedIndex = -1;
            viewModel.SearchString = searchText;
        }

        public override void OnDestroy()
        {
            ActivityUtils.UnSubscribeFromSearchView(searchView);
            base.OnDestroy();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            if (outState != null && viewModel != null)
            {
                // Group objects cannot go into the bundle, so states are keyed by group Id and
                // serialized as JSON.
                Dictionary<string, TargetState> distributionDic = viewModel.TempDLStateDictionary.ToDictionary(p => p.Key.Id, p => p.Value);
                if (distributionDic != null)
                {
                    outState.PutString(DistributionDictionaryKey, JsonConvert.SerializeObject(distributionDic));
                }

                if ((adapter != null) && (SelectedIndex != -1))
                {
                    // SelectedIndex is a position in the list currently shown, so it is only
                    // meaningful while the data source is unchanged.
                    var selectedRow = adapter.DataSource[SelectedIndex];
                    //Only save the selected row in case the row is checked.
                    //This because the scroll position may be set for non visible row when the publish alert task is built from configuration.
                    if (viewModel.IsSelected(selectedRow))
                    {
                        // Without this key the restore path reads -1 and skips reselecting and
                        // scrolling.
                        outState.PutInt(GroupSelectedIndexKey, SelectedIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Restoration runs after OnCreateView, so the view model and adapter already hold freshly
        /// loaded data to apply the saved states onto.
        /// </summary>
        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            if (savedInstanceState != null)
            {
                var savedSerializedDic = savedInstanceState.GetString(DistributionDictionaryKey, null);
                if (savedSerializedDic != null)
                {
                    var deserialedDic = JsonConvert.DeserializeObject<Dictionary<string, TargetState>>(savedSerializedDic);
                    foreach (var kvp in deserialedDic)
                    {
                        // A saved Id with no matching group in the current list gives a null
                        // target, which is still passed to SetState.
                        var target = (from p in viewModel.TempDLStateDictionary where p.Key.Id == kvp.Key select p.Key).FirstOrDefault();
                        viewModel.SetState(target, kvp.Value);
                    }
                    // One reload after all states are applied, instead of one per group.
                    ReloadData();
                }
                SelectedIndex = savedInstanceState.GetInt(GroupSelectedIndexKey, -1);
                if (SelectedIndex != -1)
                {
                    adapter.SetSelected(SelectedIndex);
                    listView.SmoothScrollToPosition(SelectedIndex);
                    UtilsHelper.HideKeyboard(Activity, listView);
                }
            }
        }

        public override void RefreshFragment()
        {
            SetActionBar();
        }

        private void SetActionBar()
        {
            publishAlertFragmentContext.SetActionBar(strings.groups, "", true);
        }

        private void ReloadData()
        {

            //The multiple execution of this piece of code is due to the fact that it may be executed in background thread while we need to update 
            //UI component.
            if (viewModel != null)
            {
                // ReloadData may be called off the UI thread, so the adapter update is posted to
                // it.
                Activity.RunOnUiThread(() =>
                {
                    adapter.DataSource = viewModel.WorkingDistributionList;
                    // The side selector copies the sections, so it reads the rebuilt ones again.
                    if (adapter.Count > 0)
                    {
                        sideSelector.Invalidate();
                        sideSelector.SetListView(listView);
                    }
                });

            }

        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            menu.Clear();
            inflater.Inflate(Resource.Menu.menu_done, menu);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // Assumes the done menu inflated in OnCreateOptionsMenu is the first item.
            var menuItem = menu.GetItem(0);

            menuItem.SetTitle(Res.strings.done);          
            menuItem.Icon.Alpha = 255;
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_done_button)
            {
                // Selections are committed to the alert only here; leaving by Back keeps only the
                // working copy.
                viewModel.Update();
                Activity.OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
