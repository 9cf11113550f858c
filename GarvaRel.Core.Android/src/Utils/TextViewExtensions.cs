/*
 * Text helpers. Typefaces loaded from assets are cached in static fields shared by every caller,
 * and a bisection search picks a font size at which the text fits a view's inner width.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Java.IO;

namespace GarvaRel.Core.Android.Source.Utils
{
    public static class TextViewExtensions
    {
        static Typeface regularTypeface;
        static Typeface boldTypeface;
        static Typeface iconTypeface;

        /// <summary>
        /// The first call loads both Roboto faces from that call's context assets, whatever bold
        /// is; later calls reuse them.
        /// </summary>
        public static Typeface GetRobotoTypeface(Context context, bool bold)
        {
            if (regularTypeface == null)
            {
                regularTypeface = Typeface.CreateFromAsset(context.Assets, "fonts/roboto_regular.ttf");
            }
            if (boldTypeface == null)
            {
                boldTypeface = Typeface.CreateFromAsset(context.Assets, "fonts/roboto_bold.ttf");
            }
            return bold ? boldTypeface : regularTypeface;
        }

        public static Typeface GetIconTypeface(Context context)
        {
            if (iconTypeface == null)
            {
                iconTypeface = Typeface.CreateFromAsset(context.Assets, "fonts/icons.ttf");
            }
            return iconTypeface;
        }

        public static TypefaceStyle GetTypeFaceStyle(bool bold) =>
            bold ? Typeface.DefaultBold.Style : Typeface.Default.Style;

        /// <summary>
        /// Bisects between MinTextSize and originalTextSize until they are within Threshold. When
        /// the text is as wide as the padded width or wider, the upper bound is lowered; otherwise
        /// the lower bound is raised, and the lower bound is what gets returned. For example, 20
        /// and 10 try 15, then 17.5 or 12.5, and so on. If no tried size fits, MinTextSize itself
        /// comes back, and a view with no width or blank text returns originalTextSize.
        /// </summary>
        public static float GetFontSizeForWidth(this TextView textview, string text,
            float originalTextSize,
            float MinTextSize,
            float Threshold = 0.5f)
        {
            Paint testPaint = new Paint();
            var targetFontSize = originalTextSize;
            if (textview.Width <= 0 ||
               string.IsNullOrWhiteSpace(text))
            {
                return targetFontSize;
            }

            var desiredWidth = textview.Width - textview.TotalPaddingLeft -
               textview.TotalPaddingRight;
            testPaint.Set(textview.Paint);

            while (targetFontSize - MinTextSize > Threshold)
            {
                float size = (targetFontSize + MinTextSize) / 2;
                testPaint.TextSize = size;
                if (testPaint.MeasureText(text) >= desiredWidth)
                {
                    targetFontSize = size;
                }
                else
                {
                    MinTextSize = size;
                }
            }

            return MinTextSize;
        }
    }

}
