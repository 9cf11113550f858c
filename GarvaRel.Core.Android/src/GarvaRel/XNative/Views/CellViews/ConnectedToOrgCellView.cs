/*
 * Fills a home-list row announcing a connection to an organization, showing the organization's
 * icon and name. Populate builds a fresh ConnectedToOrgCellViewModel on every call, so no
 * view-model state carries over between events shown in this cell.
 */
using Android.Content;
using Android.Runtime;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ViewModel.CellsViewModel;
using GarvaRel.Shared.Utils;
using static Android.Graphics.Bitmap;

namespace GarvaRel.XNative.Views.CellViews
{
    public class ConnectedToOrgCellView : UserGeneratedCellView
    {    

        private ConnectedToOrgCellViewModel viewModel;

        public ConnectedToOrgCellView(Context context) : base(context)
        {
        }

        public override void Populate(IEvent ev, int position, int listCount)
        {
            ToggleViews();
            this.viewModel = new ConnectedToOrgCellViewModel(ev as ConnectedToOrganizationEvent);

            var Icon = this.viewModel.OrgIcon;

            // The default organization drawable is used when there is no icon, or when the helper
            // resolved from DiContainer returns no bitmap for Icon.FullFileName.
            if (Icon == null)
            {
                this.organizationImage.SetImageResource(Resource.Drawable.ic_default_org);
            }
            else
            {
                var bitmap = DiContainer.Default.Resolve<IFileSystemAndroidHelper>().GetBitmap(Icon.FullFileName);
                if (bitmap != null)
                    this.organizationImage.SetImageBitmap(bitmap);
                else
                    this.organizationImage.SetImageResource(Resource.Drawable.ic_default_org);
            }

            this.organizationImage.Visibility = Android.Views.ViewStates.Visible;
            this.userImage.Visibility = Android.Views.ViewStates.Invisible;
            this.systemNameText.Visibility = Android.Views.ViewStates.Visible;
            this.titleText.Text = this.viewModel.OrganizationName;
            base.Populate(ev, position, listCount);
        }

        /// <summary>
        /// Calls the base first, so hiding the map and camera views here is applied after whatever
        /// the base sets.
        /// </summary>
        protected override void ToggleViews()
        {
            base.ToggleViews();  

            this.mapImage.Visibility = Android.Views.ViewStates.Gone;
            this.cameraView.Visibility = Android.Views.ViewStates.Gone;
        }
    }
}
