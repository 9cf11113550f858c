using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Utils
{
    public static class UtilsHelper
    {
        public static int ScaleToDp(float scale, int targetDp)
        {
            // The added 0.5 rounds to the nearest value. For example, 10 dp at 1.5 gives 15.
            return (int)(targetDp * scale + 0.5f);
        }

        /// <summary>
        /// Shows the screen's background image in the given view; no view (layout not set yet)
        /// leaves the screen as it is.
        /// </summary>
        public static void ApplyThemeImage(int imageResource, global::Android.Widget.ImageView imageView)
        {
            imageView?.SetImageResource(imageResource);
        }

        public static int GetDeviceWidth(this Context context)
        {
            return context.Resources.DisplayMetrics.WidthPixels;
        }

        public static int GetDeviceHeight(this Context context)
        {
            return context.Resources.DisplayMetrics.HeightPixels;
        }

        public static float ConvertDpToPixel(this Context context, float dp)
        {
            var metrics = context.Resources.DisplayMetrics;
            // 160 dpi is the baseline density. For example, 480 dpi gives a factor of 3.
            float fpixels = metrics.DensityDpi / 160f;
            return dp * fpixels;
        }

        public static float ConvertPixelsToDp(Context context, float px) {
            var metrics = context.Resources.DisplayMetrics;
            float fPixels = metrics.DensityDpi / 160f;
            return px / fPixels;
        }

        public static void HideKeyboard(this Context context, View view)
        {
            if (view == null)
            {
                return;
            }
            var imm = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, 0);
        }

        public static void ShowKeyboard(this Context context, View view)
        {
            var imm = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            // Forced shows the keyboard even without a user-initiated focus.
            imm.ShowSoftInput(view, ShowFlags.Forced);
        }

        /// <summary>
        /// Set the text size of the paint object so that the text's width matches the desiredWidth
        /// </summary>
        public static float SetTextSizeForWidth(float desiredWidth, string text)
        {
            // A large reference size gives more precise bounds before scaling proportionally.
            const float referenceSize = 48F;

            var paint = new Paint
            {
                TextSize = referenceSize
            };

            // Get the bounds of the text, using our reference size.
            var bounds = new Rect();
            paint.GetTextBounds(text, 0, text.Length, bounds);

            // Calculate the desired size as a proportion of our reference size.
            var desiredTextSize = referenceSize * desiredWidth / bounds.Width();

            // Set the paint for that size.
            paint.TextSize = desiredTextSize;

            // Return the result.
            return paint.TextSize;
        }

        public static string convertAutomation24HrFormat(DateTime date)
        {
            // For example, 03/07/2024 14:05 becomes "03072024_1405".
            return date.ToString("MM/dd/yyyy HH:mm").Replace("/", "").Replace(" ", "_").Replace(":", "");
        }

        public static void EnableObfuscationForDialog(Window window) {
            if (Settings.Instance.ApplicationCode.Equals("PAN", StringComparison.OrdinalIgnoreCase) ||
                Settings.Instance.ApplicationCode.Equals("PBA", StringComparison.OrdinalIgnoreCase) 
                )
                {
                    if (Settings.Instance.IsDataObfuscationEnabled)
                    {
                       if (window != null)
                       window.AddFlags(WindowManagerFlags.Secure);
                    }   
                }
        }

    }
}
