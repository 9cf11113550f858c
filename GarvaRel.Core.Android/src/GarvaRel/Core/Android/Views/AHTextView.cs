/*
 * Text view built on AutoResizeTextView. Each constructor ends with Initialize, which assigns a
 * fixed placeholder to Text and replaces any text the base applied, so real text must be set after
 * construction, as AboutUsActivity does. Only the constructor that takes attributes also loads a
 * bold typeface from the fonts asset folder.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
namespace GarvaRel.Core.Android.Source.Views
{
    public class AHTextView : AutoResizeTextView
    {
        public AHTextView(Context context) : base(context)
        {
            Initialize();
        }

        public AHTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var attributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.AHText);
            SetTypeface(Typeface.CreateFromAsset(context.Assets, "fonts/titillium_bold.ttf"), TypefaceStyle.Bold);
            attributes.Recycle();
            Initialize();
        }

        public AHTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            Text = "Text Vied, I Am C#";
        }
    }
}
