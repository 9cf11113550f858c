/*
 * Targeting row that adds a single right-aligned summary text after the base label. It also gives
 * the row a minimum height taken from the min_target_row_height dimension.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    public class SpecifiedTargetingRowView : BaseTargetingRowView
    {
        protected AHTextView specifiedText;

        public string SpecifiedText
        {
            get { return specifiedText.Text; }
            set
            {
                specifiedText.Text = value;
            }
        }

        public SpecifiedTargetingRowView(Context context) : base(context)
        {
            Initialize();
        }

        public SpecifiedTargetingRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SpecifiedTargetingRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Runs from the base constructor. The base call must come first so that leftLayout exists
        /// before specifiedText is appended to it.
        /// </summary>
        protected override void BuildLayout()
        {
            base.BuildLayout();
            SetMinimumHeight(Resources.GetDimensionPixelSize(Resource.Dimension.min_target_row_height));
            specifiedText = AddTextView(leftLayout);
        }

        /// <summary>
        /// The text view has zero weight and matches the parent's height. Its centre-vertical,
        /// right gravity therefore places the text at the right end, halfway down the row.
        /// </summary>
        AHTextView AddTextView(ViewGroup parent)
        {
            var textView = new AHTextView(Context);
            textView.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 0);
            textView.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
            parent.AddView(textView);
            return textView;
        }
    }
}
