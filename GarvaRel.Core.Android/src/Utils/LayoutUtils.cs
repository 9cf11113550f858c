/*
 * Extension helpers that change view sizes at runtime. On tablets they fix a layout's width at 400
 * dp and pad a scroll view's content with a grey spacer. On any device they set a GridView tall
 * enough to show every item without scrolling. Tablet detection and dp/px conversion come from
 * ActivityUtils.
 */
using Android.Widget;
using Android.Views;
using Android.App;

namespace GarvaRel.Core.Android.Source.Utils
{
    public static class LayoutUtils
    {
        /// <summary>
        /// Tag used to find a spacer added by an earlier call, so repeated calls resize one spacer
        /// instead of stacking new ones.
        /// </summary>
        private static int SpacerViewTag = 8000;

        public static void UpdateTabletParamsIfNeeded(this LinearLayout layout, Activity activity)
        {
            if (ActivityUtils.IsTabletDevice(activity))
            {
                ViewGroup.LayoutParams layoutParams = layout.LayoutParameters;
                // 400 dp converted to pixels for this screen; phones keep the width from their
                // layout files.
                layoutParams.Width = ActivityUtils.dpToPx(activity, 400);
                layout.LayoutParameters = layoutParams;
            }
        }

        public static void UpdateTabletParamsIfNeeded(this ScrollView layout, Activity activity)
        {
            if (ActivityUtils.IsTabletDevice(activity))
            {
                ViewGroup.LayoutParams layoutParams = layout.LayoutParameters;
                layoutParams.Width = ActivityUtils.dpToPx(activity, 400);
                layout.LayoutParameters = layoutParams;
            }
        }

        public static void AddSpacerToBottomOfScrollViewIfNeeded(this ScrollView scrollView, LinearLayout linearLayout, Activity activity)
        {
            if (ActivityUtils.IsTabletDevice(activity))
            {
                var displayHeight = activity.Resources.DisplayMetrics.HeightPixels;
                // Gap between the display height and the scroll view's current height. Before
                // layout Height is 0, so the gap equals the full display height; nothing is added
                // when the view already fills the display.
                var spacerRequiredPx = displayHeight - scrollView.Height;
                if (spacerRequiredPx > 0)
                {
                    View spacerView = scrollView.FindViewWithTag(SpacerViewTag);
                    if (spacerView == null)
                    {
                        spacerView = new View(activity);
                        spacerView.Tag = SpacerViewTag;
                        spacerView.SetBackgroundResource(Resource.Color.grey);
                        // AddView gives the new view default layout parameters, which the lines
                        // below adjust.
                        linearLayout.AddView(spacerView);
                    }
                    ViewGroup.LayoutParams spacerLayoutParams = spacerView.LayoutParameters;
                    spacerLayoutParams.Height = ActivityUtils.pxToDp(activity, spacerRequiredPx);
                    spacerLayoutParams.Width = linearLayout.Width;
                    spacerView.LayoutParameters = spacerLayoutParams;
                }
            }
        }

        public static void SetGridViewHeightBasedOnChildren(global::Android.Widget.GridView gridView)
        {
            var listAdapter = gridView.Adapter;
            if (listAdapter == null)
            {
                return;
            }

            int totalHeight = gridView.PaddingTop + gridView.PaddingBottom;
            int columns = System.Math.Max(1, gridView.NumColumns);
            // Ceiling division: 5 items in 2 columns give (5 + 1) / 2 = 3 rows.
            int rows = (listAdapter.Count + columns - 1) / columns;
            int rowHeight = 0;

            for (int i = 0; i < listAdapter.Count; i++)
            {
                View listItem = listAdapter.GetView(i, null, gridView);
                if (listItem is ViewGroup)
                {
                    listItem.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                // Passing 0 for both specs means unspecified, so each item reports its natural
                // height.
                listItem.Measure(0, 0);
                rowHeight = System.Math.Max(rowHeight, listItem.MeasuredHeight);
                // Each row adds its tallest item. The last row is closed even when partly filled;
                // for example, item five of two columns closes the third row.
                if ((i + 1) % columns == 0 || i == listAdapter.Count - 1)
                {
                    totalHeight += rowHeight;
                    rowHeight = 0;
                }
            }

            ViewGroup.LayoutParams layoutParams = gridView.LayoutParameters;
            // Spacing falls only between rows, so 3 rows add two VerticalSpacing gaps.
            layoutParams.Height = totalHeight + (gridView.VerticalSpacing * (rows - 1));

            gridView.LayoutParameters = layoutParams;
        }
    }
}
