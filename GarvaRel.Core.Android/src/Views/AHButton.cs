/*
 * A button on AutoResizeButton that, when inflated from XML, swaps its typeface for the Roboto
 * face from TextViewExtensions. It uses bold when the layout's textStyle equals the default bold
 * typeface style and regular otherwise. Buttons built in code without attributes, or from a JNI
 * handle, keep the base font because nothing is read.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using GarvaRel.Core.Android.Source.Utils;
using Java.Lang;

namespace GarvaRel.Core.Android.Source.Views
{
    public class AHButton : AutoResizeButton
    {
        public AHButton(Context context) : base(context)
        {
            InitializeGarvaRelFontStyle(context, null);
        }

        public AHButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitializeGarvaRelFontStyle(context, attrs);
        }

        public AHButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            InitializeGarvaRelFontStyle(context, attrs);
        }

        public AHButton(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
            this.InitializeGarvaRelFontStyle(null, null);
        }

        private void InitializeGarvaRelFontStyle(Context context, IAttributeSet attrs)
        {
            if (context != null && attrs != null)
            {
                // Both styles are converted to int so they can be compared with the int read from
                // the AHText styleable.
                var defaultStyle = (int)System.Convert.ChangeType(Typeface.Default.Style, Typeface.Default.Style.GetTypeCode());
                var defaultBoldStyle = (int)System.Convert.ChangeType(Typeface.DefaultBold.Style, Typeface.DefaultBold.Style.GetTypeCode());
                var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.AHText);
                var isBold = ta.GetInt(Resource.Styleable.AHText_android_textStyle, defaultStyle) == defaultBoldStyle;
                this.SetTypeface(TextViewExtensions.GetRobotoTypeface(context, isBold),
                    TextViewExtensions.GetTypeFaceStyle(isBold));
                // Recycling hands the TypedArray back to the framework, so it has to come after
                // the last read.
                ta.Recycle();
            }
        }
    }
}
