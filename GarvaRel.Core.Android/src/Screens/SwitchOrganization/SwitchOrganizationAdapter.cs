/*
 * BaseAdapter for the organisation list, backed by OrganizationListViewModel and also implementing
 * IView so the view model can call back into it. The constructor is private; CreateAsync builds
 * the adapter and awaits PopulateOrgList before returning it, so the first Count already reflects
 * loaded data. Row and info-button taps pass the holder's current position to the view model. The
 * view model was given OpenOrgDetails, OpenOrgInfo and OnConnectionFinished as callbacks for
 * navigation. NotifyDataSetChanged reloads the list before asking the base class to rebind.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens.OrganizationsDetails;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.FileManager;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Java.Lang;
using static GarvaRel.Shared.ViewModel.OrganizationListViewModel;
using String = System.String;

namespace GarvaRel.Core.Android.Source.Screens.SwitchOrganization
{
    public class SwitchOrganizationAdapter : BaseAdapter, IView
    {

        private OrganizationListViewModel viewModel;
        private readonly BaseActivity activity;

        /// <summary>
        /// activity is null when the context is not a BaseActivity, and GetView and navigation
        /// depend on it. The fourth view model callback is left empty.
        /// </summary>
        private SwitchOrganizationAdapter(Context context)
        {

            activity = context as BaseActivity;
            viewModel = new OrganizationListViewModel(context, OpenOrgDetails, OpenOrgInfo, OnConnectionFinished, () =>
            {
            });
            this.Register(viewModel);
        }

        private async Task<SwitchOrganizationAdapter> InitAsync()
        {
            await viewModel.PopulateOrgList();
            return this;
        }

        /// <summary>
        /// The only way to obtain an instance, so a caller cannot receive an adapter before its
        /// list has been populated.
        /// </summary>
        public static async Task<SwitchOrganizationAdapter> CreateAsync(Context context)
        {
            SwitchOrganizationAdapter self = new SwitchOrganizationAdapter(context);

            return await self.InitAsync();
        }

        internal async Task DisconnectBTEDeviceAsync()
        {
            await viewModel.DisconnectBTEDeviceAsync();
        }

        /// <summary>
        /// The position itself serves as the id, so ids are not stable across reloads that reorder
        /// entries.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            // Click handlers are attached only when a row is first created. They read
            // holder.Position, which every bind updates, so a recycled row reports its current
            // position rather than the one it was created for.
            if (row == null)
            {
                var holder = new ViewHolder();
                // Inflated with a null parent, so layout params from the cell's root are not
                // applied here.
                row = LayoutInflater.From(activity).Inflate(Resource.Layout.listcell_organization, null);
                holder.Title = (AHTextView)row.FindViewById(Resource.Id.orgNameText);
                holder.PrimaryText = (AHTextView)row.FindViewById(Resource.Id.primaryText);
                holder.Features = (AHTextView)row.FindViewById(Resource.Id.orgSupportsText);
                holder.OrganizationLogo = (ImageView)row.FindViewById(Resource.Id.organizationImage);
                holder.InfoImage = (ImageView)row.FindViewById(Resource.Id.infoButton);
                holder.Divider = row.FindViewById(Resource.Id.divider);
                holder.SetAccessibility();
                row.Tag = holder;

                row.Click += (sender, e) =>
                {
                    viewModel.CellClicked(holder.Position);
                };

                holder.InfoImage.Click += (sender, e) =>
                {
                    viewModel.InfoClicked(holder.Position);
                };
            }

            OrganizationEntry menu = viewModel.GetMenuByPosition(position);
            Color colorAccent = new Color(ContextCompat.GetColor(activity, Resource.Color.colorAccent));
            Color textColor = new Color(ContextCompat.GetColor(activity, Resource.Color.textHeadingColor));


            ViewHolder vh = (ViewHolder)row.Tag;
            vh.Position = position;
            vh.Features.Text = menu.Features;

            // Positions listed as connected get the accent colour for both the features and title
            // text; all others use the heading colour.
            vh.Features.SetTextColor(viewModel.ConnectedOrgPositionsList.Contains(position) ? colorAccent : textColor);
            // The default logo is used when the entry has no logo file or when the bitmap cannot
            // be loaded.
            if (menu.OrganizationLogo != null)
            {
                Bitmap bitmap = DiContainer.Default.Resolve<IFileSystemAndroidHelper>().GetBitmap(menu.OrganizationLogo.FullFileName);
                if (bitmap != null)
                {
                    vh.OrganizationLogo.SetImageBitmap(bitmap);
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
            vh.Title.Text = menu.Title;
            vh.Title.SetTextColor(viewModel.ConnectedOrgPositionsList.Contains(position) ? colorAccent : textColor);

            // A row is marked primary only when the connection instance exists, its configurations
            // contain this organisation's id, and that id equals the stored primary id.
            bool isPrimaryOrg = OrganizationConnection.Instance != null && OrganizationConnection.Configurations.ContainsKey(menu.Organization.Id) &&
                                 Settings.Instance.PrimaryOrganizationId == menu.Organization.Id;
            vh.PrimaryText.Text = Res.strings.primary;
            vh.PrimaryText.Visibility = isPrimaryOrg ? ViewStates.Visible : ViewStates.Gone;

            // The background and divider follow the row's place in the group, with a highlighted
            // variant for the primary organisation. With Count 3, row 0 gets top with no divider,
            // row 1 center with a divider, and row 2 bottom with a divider.
            if (Count == 1)
            {
                vh.Divider.Visibility = ViewStates.Gone;
                row.SetBackgroundResource(isPrimaryOrg ? Resource.Drawable.listcell_primary_single_highlighted : Resource.Drawable.listcell_user_single);
            }
            else if (position == 0)
            {
                vh.Divider.Visibility = ViewStates.Gone;
                row.SetBackgroundResource(isPrimaryOrg ? Resource.Drawable.listcell_primary_top_highlighted : Resource.Drawable.listcell_user_top);
            }
            else if (position == Count - 1)
            {
                vh.Divider.Visibility = ViewStates.Visible;
                row.SetBackgroundResource(isPrimaryOrg ? Resource.Drawable.listcell_primary_bottom_highlighted : Resource.Drawable.listcell_user_bottom);
            }
            else
            {
                vh.Divider.Visibility = ViewStates.Visible;
                row.SetBackgroundResource(isPrimaryOrg ? Resource.Drawable.listcell_primary_center_highlighted : Resource.Drawable.listcell_user_center);
            }
            return row;
        }

        public override int Count
        {
            get { return viewModel.GetTotalNumberOfEntries(); }
        }

        /// <summary>
        /// This override is async void: callers return as soon as PopulateOrgList starts, and
        /// base.NotifyDataSetChanged runs only after the reload finishes.
        /// </summary>
        public async override void NotifyDataSetChanged()
        {
            await viewModel.PopulateOrgList();
            base.NotifyDataSetChanged();
        }


        private class ViewHolder : Java.Lang.Object
        {
            public AHTextView Title { get; set; }
            public AHTextView PrimaryText { get; set; }
            public ImageView OrganizationLogo { get; set; }
            public AHTextView Features { get; set; }
            public ImageView InfoImage { get; set; }
            public View Divider { get; set; }
            public int Position { get; set; }

            public void SetAccessibility()
            {
                OrganizationLogo.ContentDescription = Res.accessibility.general_organization_logo;
                InfoImage.ContentDescription = Res.accessibility.registration_switch_organization_cell_info_button;
            }
        }

        /// <summary>
        /// IView hook: work requested by the view model is handed to UiScheduler rather than run
        /// directly.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// Exposes the hosting activity to the view model through IView.
        /// </summary>
        public object ContextObject => activity;

        private void OpenOrgInfo(int orgId)
        {
            Logger.Verbose("@@@ Open Organization Info @@@" + orgId);
            var intent = new Intent(activity, typeof(OrganizationsInfoActivity));
            intent.PutExtra(OrganizationsInfoActivity.ExtraOrgId, orgId);

            activity.StartActivity(intent);
        }

        private void OpenOrgDetails(int orgId)
        {
            var intent = new Intent(activity, typeof(OrganizationDetailsActivity));
            intent.PutExtra(OrganizationDetailsActivity.ExtraOrgId, orgId);

            activity.StartActivity(intent);
        }

        private void OnConnectionFinished()
        {
            Intent intent = new Intent(activity, typeof(Home.HomeActivity));
            // ClearTop brings an existing HomeActivity forward and finishes the activities above
            // it instead of stacking another copy.
            intent.AddFlags(ActivityFlags.ClearTop);
            activity.StartActivity(intent);

        }
    }
}
