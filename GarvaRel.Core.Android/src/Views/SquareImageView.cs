/*
 * Image view that keeps the width it measures and forces its height to match, so it lays out as a
 * square sized by the width constraint.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    public class SquareImageView : ImageView
	{
		public SquareImageView(Context context) 
			: base(context)
		{
		}

		public SquareImageView(Context context, IAttributeSet attrs) 
			: base(context, attrs)
		{
		}

		public SquareImageView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

			var width = MeasuredWidth;

			// The height is replaced by the measured width, e.g. 240 × 180 becomes 240 × 240.
			SetMeasuredDimension(width, width);
		}
	}
}
