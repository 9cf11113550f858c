/*
 * Screen that shows one organization's details and lets the user move on to switching
 * organizations. ManageOnCreate resolves the organization id, builds the view model and registers
 * it with this activity, then wires the pull-to-refresh view, the toolbar and the network warning
 * label. The details view is redrawn from the view model's Organization on create, on resume, when
 * window focus is regained and when the location-tracking config changes. The view's select
 * callback and the add-organization menu item both go through OnSeletClick, which opens
 * SwitchOrganizationActivity and closes this screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.OS;

using AndroidX.AppCompat.Widget;

using GarvaRel.Shared.ViewModel;
using GarvaRel.Core.Android.Source.Views;

using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Core.Android.Source.Screens
{
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class OrganizationDetailsActivity : BaseActivity
    {
        // variables
        // UI components
        Toolbar toolbar;
        AHTextView networkWarning;
        public static string ExtraOrgId = "extra_organization_id";
        private OrganizationDetailsViewModel viewModel;
        private OrganizationDetailsView detailsView;
        private int organizationId;
        string ScreenName = "DetailsActivity";

        // methods 
        #region Life Cycle Methods

        protected override void ManageOnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_organization_detail);
            // After a restore, the id comes from the state written by OnSaveInstanceState. On a
            // fresh start it comes from the ExtraOrgId intent extra, which defaults to 0 when the
            // extra is absent.
            if (savedInstanceState != null)
            {
                organizationId = savedInstanceState.GetInt("OrgId");
            }
            else
            {
                organizationId = Intent.GetIntExtra(ExtraOrgId, 0);
            }

            viewModel = new OrganizationDetailsViewModel(organizationId);
            // Gives the view model this activity's dialog, UI-thread, full-screen busy-indicator
            // and location-settings callbacks.
            this.Register(viewModel);

            detailsView = FindViewById<OrganizationDetailsView>(Resource.Id.detailsView);
            detailsView.SetColorSchemeResources(new int[] { Resource.Color.textColorPrimary });
            // A pull-to-refresh reloads from the current Organization and calls OnRefreshFinished
            // when it is done.
            detailsView.Refresh += (s, e) =>
            {
                detailsView.StartRefresh(viewModel.Organization, this.OnRefreshFinished);
            };
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);
            SetUpActionBarRobo(toolbar, viewModel.ActionBarTitle, viewModel.ActionBarSubTitle);
            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            
            this.detailsView.RefreshView(this.viewModel?.Organization, this.ScreenName);
            this.detailsView.NavigateToNextActivity = this.OnSeletClick;
        }

         protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Stores the id of the organization the view model holds, under the same key that
            // ManageOnCreate reads back.
            outState.PutInt("OrgId", this.viewModel.Organization.Id);
        }

        private void OnRefreshFinished()
        {
            // Only a refresh that is still in progress is ended and followed by a view update, so
            // a late or repeated callback does nothing.
            if (detailsView.Refreshing)
            {
                detailsView.Refreshing = false;
                detailsView.UpdateViews();              
            }
        }

        private void OnSeletClick()
        {
            var intent = new Intent(this,typeof(SwitchOrganizationActivity));
            // ClearTop with SingleTop reuses a SwitchOrganizationActivity already in the back
            // stack instead of stacking a new one. This screen then finishes, unless it is already
            // finishing.
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            StartActivity(intent);
            if(!IsFinishing)
            {
                Finish();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            detailsView.RefreshView(viewModel.Organization, ScreenName);
        }

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            // Refreshes only when focus is gained and an organization connection instance exists.
            if (hasFocus && OrganizationConnection.Instance != null)
            {
                detailsView.RefreshView(viewModel.Organization, ScreenName);
            }
        }

        #endregion

        #region Activity Override Methods

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == ExternalAppServicesUtils.MailSentRequestCode)
            {
                // When the mail app returns for the mail request code, reopens organization
                // selection and passes whether no organization is connected. Other request codes
                // are ignored.
                detailsView.OpenSelectOrganizationActivity(!Settings.Instance.IsOrganizationConnected);
            }
        }

        #endregion

        #region Connection Listener Override Methods

        protected override void connectivityChanged(BaseActivity.NetworkState isConnected, BaseActivity.NetworkState isConenctedOldStatus)
        {
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        #endregion

        #region UI Events 

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        #endregion        
        
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.MenuInflater.Inflate(Resource.Menu.menu_add_organization, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Retitles the first item of the inflated menu with the select text before each
            // display.
            menu.GetItem(0).SetTitle(strings.select_button_text);
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_add_organization)
            {
                OnSeletClick();
            }

            return base.OnOptionsItemSelected(item);

        }

        protected override void ManageThemeChange()
        {
        }

        public override void OrgConfigChangeForLocationTracking(bool state)
        {
            this.RunOnUiThread(() => { detailsView.RefreshView(viewModel.Organization, ScreenName); });
        }
    }
}
