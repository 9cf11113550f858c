using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.Widget;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Screens.OrganizationsDetails
{
    [Activity( ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.KeyboardHidden, WindowSoftInputMode =global::Android.Views.SoftInput.StateAlwaysHidden)]
    public class OrganizationsInfoActivity : BaseActivity
    {
        private Toolbar toolbar;

        public static string ExtraOrgId = "extra_organization_id";
        private OrganizationDetailsView detailsView;
        AHTextView networkWarning;
        private OrganizationInfoViewModel viewModel;
        private string ScreenName = "infoActivityScreen";

        private int initPos;

        protected override void ManageOnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_organization_detail);
            //resume
            if (bundle != null)
            {
                initPos = bundle.GetInt("OrgId");
            }
            else
            { //on create
                // If the extra is missing, 0 is used.
                initPos = Intent.GetIntExtra(ExtraOrgId, 0);
            }

            viewModel = new OrganizationInfoViewModel(initPos, RefreshAllViews);
            this.Register(viewModel);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            detailsView = FindViewById<OrganizationDetailsView>(Resource.Id.detailsView);
            // Stays hidden until RefreshAllViews first fills it.
            detailsView.Visibility = global::Android.Views.ViewStates.Invisible;
            detailsView.Refresh += (s, e) =>
            {
                detailsView.StartRefresh(viewModel.Organization, OnRefreshFinished);
            };

            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBar(toolbar, "", true, false);

        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt("OrgId", viewModel.position);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        private void RefreshAllViews()
        {
            Logger.Verbose($"@@@ InfoActivityScreen : RefreshAllViews@@@");
            // Moves the view updates onto the UI thread, because Android views may only be changed
            // there.
            RunOnUiThread(() =>
            {
                // Makes OnPrepareOptionsMenu run again, so the up/down buttons follow the view
                // model's current state.
                this.InvalidateOptionsMenu();
                detailsView.RefreshView(viewModel.Organization, ScreenName);
                detailsView.NavigateToNextActivity = OpenManageOrganization;
                detailsView.Visibility = global::Android.Views.ViewStates.Visible;
                detailsView.SetColorSchemeResources(Resource.Color.textColorPrimary);
            });
        }

        private void OpenManageOrganization()
        {
            var intent = new Intent(this, typeof(SwitchOrganizationActivity));
            // Opens the organization switcher as a new task that clears the activities above it.
            // This screen is finished unless it is already finishing.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            this.StartActivity(intent);
            if (!IsFinishing)
            {
                Finish();
            }
        }

        private void OnRefreshFinished()
        {
            // UpdateViews runs only while a refresh is still marked pending. Browsing up or down
            // clears Refreshing, so a late finish for the previous organization is ignored.
            if (detailsView.Refreshing)
            {
                detailsView.Refreshing = false;
                detailsView.UpdateViews();
            }
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        public override bool OnCreateOptionsMenu(global::Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_up_down, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(global::Android.Views.IMenu menu)
        {
            var actionUp = menu.FindItem(Resource.Id.action_up);
            var actionDown = menu.FindItem(Resource.Id.action_down);
            actionUp.SetTitle(Res.strings.up);
            actionDown.SetTitle(Res.strings.down);
            actionUp.SetVisible(viewModel != null ? viewModel.ActionBarButtonUpEnabled : false);
            actionDown.SetVisible(viewModel != null ? viewModel.ActionBarButtonDownEnabled : false);
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override bool OnOptionsItemSelected(global::Android.Views.IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_up)
            {
                // Stops the refresh indicator before moving to another organization. This also
                // makes OnRefreshFinished skip its stale update.
                if (detailsView.Refreshing)
                {
                    detailsView.Refreshing = false;
                }
                viewModel.UpArrowButtonClicked();
            }
            else if (item.ItemId == Resource.Id.action_down)
            {
                if (detailsView.Refreshing)
                {
                    detailsView.Refreshing = false;
                }
                viewModel.DownArrowButtonClicked();
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void ManageThemeChange()
        {
        }
    }
}
