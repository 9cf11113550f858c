/*
 * Base row for targeting lists: it inflates a shared row layout holding a label, a left container
 * and a right arrow image, and routes taps on the arrow to two optional callbacks. Subclasses
 * extend BuildLayout to add their own views to the left container.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens.PublishAlert.Fragments;

namespace GarvaRel.Core.Android.Source.Views
{
    public class BaseTargetingRowView : LinearLayout
    {
        protected AHTextView leftText;
        protected ImageView rightButton;
        protected LinearLayout leftLayout;

        public string TargetText
        {
            get { return leftText.Text; }
            set
            {
                leftText.Text = value;
            }
        }

        /// <summary>
        /// Invoked with a fresh DistributionListFragment on each arrow tap, before OnEdit; either
        /// callback may be left null.
        /// </summary>
        public Action<BaseFragment> OnRowClick
        {
            get;
            set;
        }

        public Action OnEdit
        {
            get;
            set;
        }

        public BaseTargetingRowView(Context context) : base(context)
        {
            BuildLayout();
        }
        public BaseTargetingRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            BuildLayout();
        }
        public BaseTargetingRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            BuildLayout();
        }

        /// <summary>
        /// Runs from every constructor, before any subclass constructor body. Overrides must call
        /// this base first so that leftLayout and leftText are assigned before they add views.
        /// </summary>
        protected virtual void BuildLayout()
        {
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_target_base_row, this);

            leftLayout = FindViewById<LinearLayout>(Resource.Id.leftTargetLayout);
            leftText = FindViewById<AHTextView>(Resource.Id.target_label);
            rightButton = FindViewById<ImageView>(Resource.Id.right_arrow_image);

            rightButton.Click += (sender, e) =>
            {
                if (OnRowClick != null)
                {
                    OnRowClick(new DistributionListFragment());
                }
                if (OnEdit != null)
                {
                    OnEdit();
                }
            };
        }
    }
}
