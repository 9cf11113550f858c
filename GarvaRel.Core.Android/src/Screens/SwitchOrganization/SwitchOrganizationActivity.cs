/*
 * Activity listing the organisations the user can switch between, with a menu item for adding one.
 * ManageOnCreate sets the layout, builds and registers the view model, configures the toolbar,
 * adds a header when no organisation is connected, and then calls viewModel.OnCreate. Each
 * OnResume builds a fresh SwitchOrganizationAdapter asynchronously and, when Settings reports no
 * connected organisation, disconnects the BTE device through it. Back navigation is blocked with a
 * toast while the view model reports back as not enabled.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GarvaRel.Shared;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android.Source.Utils;
using Java.Util;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Views;
using static GarvaRel.Core.Android.Source.Screens.BaseActivity;
using GarvaRel.Core.Android.Source.Screens.OrganizationsDetails;
using GarvaRel.Core.Android.Source.Screens.Registration;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace GarvaRel.Core.Android.Source.Screens.SwitchOrganization
{
    /// <summary>
    /// The activity handles orientation, screen size and keyboard changes itself, so it is not
    /// recreated on rotation and ManageOnCreate does not run again then.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden)]
    public class SwitchOrganizationActivity : BaseActivity
    {
        private ListView listView;

        private AHTextView headerView;
        private SwitchOrganizationViewModel viewModel;
        private Toolbar toolbar;
        private SwitchOrganizationAdapter adapter;
        AHTextView networkWarning;
        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_switch_organization);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            listView = FindViewById<ListView>(Resource.Id.listView);
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);

            // OpenAddNewOrganization is handed to the view model as a callback for opening the
            // add-organisation screen.
            viewModel = new SwitchOrganizationViewModel(OpenAddNewOrganization, OrganizationConnection.Instance);

            this.Register(viewModel, null);

            SetUpActionBar(toolbar, viewModel.ActionBarTitle, viewModel.IsConnectedToOrg, false);
            // Runs once at creation, so the header reflects the connection state at that moment
            // and is not removed later.
            updateViewsData();
            viewModel.OnCreate();
        }

        /// <summary>
        /// This is async void, so the try/catch is the only place failures from adapter creation or
        /// the disconnect are handled; they are logged and the list keeps its previous adapter. A
        /// new adapter is built and populated on every resume before it is attached.
        /// </summary>
        protected override async void OnResume() {
            base.OnResume();
            try {
                adapter = await SwitchOrganizationAdapter.CreateAsync(this);
                listView.Adapter = adapter;
                if (!Settings.Instance.IsOrganizationConnected) {
                    await adapter.DisconnectBTEDeviceAsync();
                }
            } catch (Exception ex) {
                Logger.Error("Failed to resume activity" + ex);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        public override void OnBackPressed()
        {
            if (!viewModel.IsBackEnabled)
            {
                var toastString = viewModel.NotConnectedToastText;
                Toast.MakeText(this, toastString, ToastLength.Short).Show();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        private void updateViewsData()
        {
            if (!viewModel.IsConnectedToOrg)
            {
                // The header is added as non-selectable (null data, false), so taps on it are not
                // treated as list item clicks.
                headerView = (AHTextView)LayoutInflater.From(this).Inflate(Resource.Layout.listcell_header, listView, false);
                if (headerView != null)
                {
                    headerView.Text = viewModel.SelectOrganizationMessage;
                    listView.AddHeaderView(headerView, null, false);
                }
            }
        }

        private void OpenAddNewOrganization()
        {
            Intent intent = new Intent(this, typeof(RegisterAdditionalActivity));
            StartActivity(intent);
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }
        /// <summary>
        /// OnBackPressed may show the toast instead of leaving, but the base result is still
        /// returned either way.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_add_organization, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // This needs the inflated menu to have at least one item; the first item's title is
            // reset on every prepare.
            menu.GetItem(0).SetTitle(Res.strings.add_organization);
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            if (id == Resource.Id.action_add_organization)
            {
                // Passes the view model's own collab-initialisation flag back into it with the add
                // request.
                viewModel.AddOrganizationPressed(viewModel.IsCollabInitCompleted);
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void ManageThemeChange()
        {

        }
    }
}
