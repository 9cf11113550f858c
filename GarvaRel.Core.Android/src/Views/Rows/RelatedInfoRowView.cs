/*
 * Shows the Text of a RelatedInfoCellViewModel in a single label inflated from
 * view_related_info_row; UpdateView replaces the label's text on each call, so a reused row shows
 * only the last model passed in.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using GarvaRel.Shared;
using GarvaRel.Shared.ViewModel;
using CellsViewModel = GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class RelatedInfoRowView : LinearLayout
    {
        TextView textView;

        public RelatedInfoRowView(Context context) : base(context)
        {
            Initialize();
        }

        public RelatedInfoRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public RelatedInfoRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_related_info_row, this, true);
            textView = FindViewById<TextView>(Resource.Id.relatedInfoLabelText);

            // Subscribing to Click installs a click listener, which makes the row clickable
            // although the handler does nothing.
            Click += (r, e) => { };
        }

        /// <summary>
        /// Update view based on model.
        /// Model is a RelatedInfoCellViewModel
        /// </summary>
        /// <param name="model"></param>
        public void UpdateView(DetailsRowDescriptor model)
        {
            // The generic descriptor is read as the related-info view model.
            var vm = model as CellsViewModel.RelatedInfoCellViewModel;

            textView.Text = vm.Text;
        }
    }
}
