/*
 * Targeting row that shows, after the base label, a targeted icon with its count and a blocked
 * icon with its count, all built in code inside the base row's left container. ApprovedText and
 * BlockedText write straight to those two count views, which exist once the base constructor has
 * run BuildLayout.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;
using AndroidX.Core.Content;

namespace GarvaRel.Core.Android.Source.Views
{
    public class DetailedTargetingRowView : BaseTargetingRowView
    {
        protected AHTextView targetApprovedText;
        protected AHTextView targetDisapprovedText;
        protected ImageView targetApprovedImage;
        protected ImageView targetDisapprovedImage;

        public string ApprovedText
        {
            get { return targetApprovedText.Text; }
            set
            {
                targetApprovedText.Text = value;
            }
        }
        public string BlockedText
        {
            get { return targetDisapprovedText.Text; }
            set
            {
                targetDisapprovedText.Text = value;
            }
        }

        public DetailedTargetingRowView(Context context) : base(context)
        {
        }
        public DetailedTargetingRowView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        public DetailedTargetingRowView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Creates a wrap-content text view with zero weight, in the primary text colour and
        /// centred. The given left and right padding values are converted from dp to pixels before
        /// use, and the view is appended to parent. The resource id becomes the view's Id.
        /// </summary>
        AHTextView AddTextView(ViewGroup parent, float leftPaddingPx, float rightPaddingPx, int resourceId)
        {
            var textView = new AHTextView(Context);
            textView.Id = resourceId;
            textView.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.textColorPrimary)));
            textView.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 0f);
            textView.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPaddingPx), 0, (int)UtilsHelper.ConvertDpToPixel(Context, rightPaddingPx), 0);
            textView.Gravity = GravityFlags.Center;
            parent.AddView(textView);
            return textView;
        }

        /// <summary>
        /// Appends an image view showing the given drawable. The view's Id is set to that
        /// drawable's resource id, and the paddings are converted from dp in the same way as in
        /// AddTextView.
        /// </summary>
        ImageView AddImageView(ViewGroup parent, int resourceId, float leftPaddingPx = 0, float rightPaddingPx = 0)
        {
            var imageView = new ImageView(Context);
            imageView.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 0f);
            imageView.SetPadding((int)UtilsHelper.ConvertDpToPixel(Context, leftPaddingPx), 0, (int)UtilsHelper.ConvertDpToPixel(Context, rightPaddingPx), 0);
            imageView.Background = null;
            imageView.SetImageResource(resourceId);
            imageView.Id = resourceId;
            parent.AddView(imageView);
            return imageView;
        }

        /// <summary>
        /// Builds a 1 dp wide light-gray view of wrap-content height to act as a vertical
        /// separator, with the given left and right margins in dp, and appends it to parent.
        /// </summary>
        AHTextView AddDivider(ViewGroup parent, float leftPaddingPx, float rightPaddingPx)
        {
            var view = new AHTextView(Context);
            var lp = new LayoutParams((int)UtilsHelper.ConvertDpToPixel(Context, 1), ViewGroup.LayoutParams.WrapContent);
            lp.SetMargins((int)UtilsHelper.ConvertDpToPixel(Context, leftPaddingPx), 0, (int)UtilsHelper.ConvertDpToPixel(Context, rightPaddingPx), 0);
            view.LayoutParameters = lp;
            view.SetBackgroundColor(Color.LightGray);
            parent.AddView(view);
            return view;
        }

        /// <summary>
        /// The order of the append calls sets the on-screen order: targeted icon, targeted count
        /// with 2 dp right padding, blocked icon after a 10 dp left gap, then blocked count with 20
        /// dp right padding.
        /// </summary>
        protected override void BuildLayout()
        {
            base.BuildLayout();
            targetApprovedImage = AddImageView(leftLayout, Resource.Drawable.targeted, 0);
            targetApprovedText = AddTextView(leftLayout, 0, 2, Resource.Id.targetedCount);

            targetDisapprovedImage = AddImageView(leftLayout, Resource.Drawable.blocked, 10, 0);
            targetDisapprovedText = AddTextView(leftLayout, 0, 20, Resource.Id.blockedCount);
        }
    }
}
