using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// AH edit text.
    /// </summary>
    public class AHEditText : EditText
    {
        public static readonly string TAG = "AHEditText";

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarvaRel.Core.Android.Source.Views.AHEditText"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public AHEditText(Context context) : base(context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarvaRel.Core.Android.Source.Views.AHEditText"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        public AHEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Styles are compared as plain ints so the XML textStyle value can be matched against
            // them.
            var normalTypeFace = (int)Typeface.Default.Style;
            var boldTypeFace = (int)Typeface.DefaultBold.Style;

            var attributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.AHText);
            // Only an exact bold match counts as bold; italic or bold-italic fall back to the
            // normal typeface.
            var isBoldStyle = attributes.GetInt(Resource.Styleable.AHText_android_textStyle, normalTypeFace) == boldTypeFace;

            SetTypeface(TextViewExtensions.GetRobotoTypeface(context, isBoldStyle), TextViewExtensions.GetTypeFaceStyle(isBoldStyle));

            // Typed arrays are pooled and must be recycled once read.
            attributes.Recycle();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GarvaRel.Core.Android.Source.Views.AHEditText"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="attrs">Attrs.</param>
        /// <param name="defStyle">Def style.</param>
        public AHEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }
    }
}
