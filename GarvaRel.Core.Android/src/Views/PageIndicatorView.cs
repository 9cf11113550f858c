/*
 * Draws a row of page dots, one ImageView per page, and highlights the selected one by swapping
 * between two drawables loaded once at construction. Setting Count builds the dots and selects the
 * first. Setting SelectedIndex gives the previously selected dot its normal drawable again before
 * highlighting the new one.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarvaRel.Core.Android.Source.Screens.Media;
using Java.Lang;
using AndroidX.Core.Content;
using Object = Java.Lang.Object;

namespace GarvaRel.Core.Android.Source.Views
{
    public class PageIndicatorView : LinearLayout
    {
        private List<ImageView> indicatorViews;
        private Drawable indicatorNormalDrawable;
        private Drawable indicatorSelectedDrawable;
        /// <summary>
        /// The value -1 means nothing is selected yet, so the first assignment to SelectedIndex has
        /// no previous dot to reset.
        /// </summary>
        private int selectedIndex = -1;
        private int spacing;

        public PageIndicatorView(Context context) : base(context)
        {
            init();
        }

        public PageIndicatorView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        void init()
        {
            indicatorNormalDrawable = ContextCompat.GetDrawable(Context, Resource.Drawable.page_indicator);
            indicatorSelectedDrawable = ContextCompat.GetDrawable(Context, Resource.Drawable.page_indicator_selected);

            // The spacing is applied as both left and right padding, so neighbouring dots sit
            // twice this far apart. Example: 4 px of spacing gives an 8 px gap.
            spacing = Resources.GetDimensionPixelSize(Resource.Dimension.page_indicator_spacing);
        }

        /// <summary>
        /// This property is write-only. A value of 0 creates no dots, and the SelectedIndex = 0
        /// that follows then indexes an empty list and throws ArgumentOutOfRangeException.
        /// </summary>
        public int Count
        {
            set
            {
                indicatorViews = new List<ImageView>(value);
                for (var i = 0; i < value; i++)
                {
                    var indicatorView = new ImageView(Context);
                    indicatorView.SetImageDrawable(indicatorNormalDrawable);
                    indicatorView.SetPadding(spacing, 0, spacing, 0);
                    indicatorViews.Add(indicatorView);

                    AddView(indicatorView);
                }

                SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The value must lie between 0 and Count - 1, because it indexes indicatorViews directly.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                if (selectedIndex != -1)
                    indicatorViews[selectedIndex].SetImageDrawable(indicatorNormalDrawable);

                indicatorViews[value].SetImageDrawable(indicatorSelectedDrawable);

                selectedIndex = value;
            }
        }

        /// <summary>
        /// Both shared drawables are disposed when the view leaves the window, and each dot is
        /// passed to Recycle, an extension method from the Media namespace.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            indicatorSelectedDrawable.Dispose();
            indicatorNormalDrawable.Dispose();

            indicatorViews?.ForEach(x => x.Recycle());
        }
    }
}
