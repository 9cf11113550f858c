/*
 * Shows report event categories in a ListView as single-line cells with grouped rounded
 * backgrounds. Setting DataSource replaces the list and triggers a rebind, and until then Count is
 * 0. GetView reuses convertView when the list offers one and chooses the background from the
 * cell's position in the group.
 */
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Model;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace GarvaRel.Core.Android.Source.Screens.Reports
{
    /// <summary>
    /// Adapter for reports categories list
    /// </summary>
    public class ReportAdapter : BaseAdapter
    {
        /// <summary>
        /// List of event category that supports reports
        /// </summary>
        IReadOnlyList<EventCategory> categoriesList;
        /// <summary>
        /// Setting this property stores the list by reference and immediately calls
        /// NotifyDataSetChanged so the ListView rebinds.
        /// </summary>
        public IReadOnlyList<EventCategory> DataSource
        {
            get
            {
                return categoriesList;
            }

            set
            {
                categoriesList = value;
                NotifyDataSetChanged();
            }
        }

        Context context;
        public ReportAdapter(Context context)
        {
            this.context = context;
        }
        /// <summary>
        /// Every item reports id 0 and GetItem returns null, so item lookups have to go through
        /// DataSource by position.
        /// </summary>
        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.list_cell_simple, parent, false);
            }

            AHTextView nameText = convertView.FindViewById<AHTextView>(Resource.Id.nameText);
            View divider = convertView.FindViewById<View>(Resource.Id.divider);

            nameText.Text = categoriesList[position].Title;
            // Only the last cell hides its divider, using Invisible so it keeps its space; with
            // Count 3, positions 0 and 1 show it and position 2 does not.
            divider.Visibility = (position < Count - 1) ? ViewStates.Visible : ViewStates.Invisible;

            // Count == 1 is tested first, so a lone item gets the single background rather than
            // the top one.
            if (Count == 1)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_single);
            }
            else if (position == 0)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_top);
            }
            else if (position == Count - 1)
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_bottom);
            }
            else
            {
                convertView.SetBackgroundResource(Resource.Drawable.listcell_user_center);
            }

            return convertView;
        }

        public override int Count
        {
            get
            {
                if (categoriesList != null)
                {
                    return categoriesList.Count;
                }
                return 0;
            }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }
    }
}
