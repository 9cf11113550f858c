/*
 * Shows one line of subtitle text in an event detail row. Initialize inflates the layout and finds
 * the label once; UpdateView binds a SubTitleViewModel and copies its SubTitle into the label.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Core.Android.Source.Views.Rows
{
    public class SubTitleRowView : LinearLayout
    {
        private SubTitleViewModel viewModel;
        private AHTextView subTitleLabel = default;

        public SubTitleRowView(Context context) : base(context)
        {
            Initialize(context);
        }

        public SubTitleRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public SubTitleRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        void Initialize(Context context)
        {
            // The third argument attaches the inflated layout to this row, so the label is found
            // among its children.
            LayoutInflater.From(context).Inflate(Resource.Layout.view_sub_title_row, this, true);
            subTitleLabel = FindViewById<AHTextView>(Resource.Id.subTitleLabel);
        }

        public void UpdateView(DetailsRowDescriptor model)
        {
            // The cast throws InvalidCastException if the descriptor is not a SubTitleViewModel.
            viewModel = (SubTitleViewModel)model;
            subTitleLabel.Text = viewModel.SubTitle;
        }
    }
}
