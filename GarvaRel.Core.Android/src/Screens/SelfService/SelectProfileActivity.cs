/*
 * Lists the organizations the user is connected to so that one can be chosen to open a profile.
 * ManageOnCreate inflates the layout and creates and registers a SelectProfileViewModel. It takes
 * the title and header message from the view model, then binds SelectProfileAdapter to the view
 * model's ConnectedOrganizations with OpenMyProfile as the tap handler. The adapter shows each
 * organization's name and logo, falling back to a default icon. It picks a single, top, center or
 * bottom background by row position. Each ViewHolder remembers the organization Id bound to it and
 * sends that Id to the handler when tapped.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Plugin.Fingerprint.Abstractions;
using Plugin.Permissions;
using Shared.ViewModel.SelfService;
using Plugin.CurrentActivity;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using GarvaRel.Core.Android.Source.Views;

namespace GarvaRel.Core.Android.Source.Screens.SelfService
{
    /// <summary>
    /// The activity handles size, orientation and keyboard changes itself instead of being
    /// recreated, so its view model and adapter persist through rotation.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
    public class SelectProfileActivity : BaseActivity
    {
        Toolbar toolbar;

        AHTextView networkWarning;
        AHTextView headerView;
        RecyclerView listView;
        SelectProfileViewModel viewModel;
        SelectProfileAdapter adapter;

        LinearLayoutManager layoutManager;

        protected override void ManageOnCreate(Bundle bundle)
        {
            // The layout must be set before the FindViewById calls below, which would otherwise
            // return null.
            SetContentView(Resource.Layout.activity_select_profile);

            networkWarning = FindViewById<AHTextView>(Resource.Id.warning);
            headerView = FindViewById<AHTextView>(Resource.Id.headerView);
            listView = FindViewById<RecyclerView>(Resource.Id.listView);
            toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);

            // Created before the action bar and header text are read from it.
            viewModel = new SelectProfileViewModel();
            this.Register(viewModel);

            SetUpActionBar(toolbar, viewModel.ActionBarTitle);

            headerView.Text = viewModel.SelectProfileMessage;

            SetProfileListAdapter();
        }

        void SetProfileListAdapter()
        {
            layoutManager = new LinearLayoutManager(this);
            listView.SetLayoutManager(layoutManager);
            // The adapter keeps the list reference it is given and reads it at bind time.
            adapter = new SelectProfileAdapter(this, viewModel.ConnectedOrganizations, OpenMyProfile);
            listView.SetAdapter(adapter);
        }

        protected override void connectivityChanged(NetworkState isConnected, NetworkState isConenctedOldStatus)
        {
            // Passes the warning view so the shared implementation can show or hide it as
            // connectivity changes.
            connectivityChangedImp(isConnected, isConenctedOldStatus, networkWarning);
        }

        public override bool OnSupportNavigateUp()
        {
            // Navigates back first, then returns the base result.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        protected override void ManageThemeChange()
        {
           
        }
    }

    public class SelectProfileAdapter : RecyclerView.Adapter
    {
        private global::Android.Content.Context context;

        private List<Organization> connectedOrgsList;
        Action<int> OpenMyProfile;

        public SelectProfileAdapter(global::Android.Content.Context context, List<Organization> connectedOrganizations, Action<int> openMyProfile)
        {
            this.context = context;
            connectedOrgsList = connectedOrganizations;
            OpenMyProfile = openMyProfile;
        }

        /// <summary>
        /// A null list counts as empty.
        /// </summary>
        public override int ItemCount =>  connectedOrgsList == null ? 0 : connectedOrgsList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            // The Id is written on every bind, so a recycled holder reports the organization it
            // currently shows.
            vh.OrganizationId = connectedOrgsList[position].Id;
            vh.OrganizationName.Text = connectedOrgsList[position].Name;
            if (connectedOrgsList[position].Icon != null)
            {
                // The bitmap is loaded through the resolved file-system helper on every bind; a
                // null result falls back to the default icon.
                var bm = DiContainer.Default.Resolve<GarvaRel.Core.Android.Source.Interface.IFileSystemAndroidHelper>().GetBitmap(connectedOrgsList[position].Icon.FullFileName);
                if (bm != null)
                {
                    vh.OrganizationLogo.SetImageBitmap(bm);
                }
                else
                {
                    vh.OrganizationLogo.SetImageResource(Resource.Drawable.ic_default_org);
                }
            }
            else
            {
                vh.OrganizationLogo.SetImageResource(Resource.Drawable.ic_default_org);
            }
            // Background and divider depend on both the position and ItemCount.
            SetBackground(vh.view, vh.Divider, position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From((parent.Context)).Inflate(Resource.Layout.listcell_organization, parent, false);
            var orgName = view.FindViewById<AHTextView>(Resource.Id.orgNameText);
            var orgSupports = view.FindViewById<AHTextView>(Resource.Id.orgSupportsText);
            var primary = view.FindViewById<AHTextView>(Resource.Id.primaryText);
            var logo = view.FindViewById<ImageView>(Resource.Id.organizationImage);
            var infoButton = view.FindViewById<ImageView>(Resource.Id.infoButton);
            var divider = view.FindViewById(Resource.Id.divider);
            // Names may wrap, and the supports text, info button and primary label in the shared
            // cell layout are hidden here.
            orgName.SetSingleLine(false);
            orgSupports.Visibility = ViewStates.Gone;
            infoButton.Visibility = ViewStates.Gone;
            primary.Visibility = ViewStates.Gone;         
            return new ViewHolder(context, view, OpenMyProfile) { OrganizationName = orgName, OrganizationLogo = logo, Divider = divider };
        }

        /// <summary>
        /// With ItemCount 3, position 0 gets the top background with the divider hidden, 1 gets
        /// center, and 2 gets bottom, both with the divider shown. With ItemCount 1, position 0
        /// gets the single background.
        /// </summary>
        protected void SetBackground(View view, View divider, int position)
        {
            if (position == 0 && ItemCount == 1)
            {
                divider.Visibility = ViewStates.Gone;
                view.SetBackgroundResource(Resource.Drawable.listcell_user_single);
            }
            else if (position == 0)
            {
                divider.Visibility = ViewStates.Gone;
                view.SetBackgroundResource(Resource.Drawable.listcell_user_top);
            }
            else if (position < ItemCount - 1)
            {
                divider.Visibility = ViewStates.Visible;
                view.SetBackgroundResource(Resource.Drawable.listcell_user_center);
            }
            else
            {
                divider.Visibility = ViewStates.Visible;
                view.SetBackgroundResource(Resource.Drawable.listcell_user_bottom);
            }
        }
    }

    /// <summary>
    /// Holds one organization row. Its click handler reads OrganizationId at tap time, so the value
    /// comes from the latest bind, not from construction.
    /// </summary>
    class ViewHolder : RecyclerView.ViewHolder
    {
        Context context;
        public View view;
        public int OrganizationId;
        
        public ViewHolder(Context context, View view, Action<int> openMyProfile) : base(view)
        {
            this.context = context;
            this.view = view;
            view.Click += (s, e) =>
            {
                openMyProfile(OrganizationId);
            };
        }

        public AHTextView OrganizationName { get; set; }
        public ImageView OrganizationLogo { get; set; }
        public View Divider { get; set; }
    }
}
