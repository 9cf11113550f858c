using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Lang;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// A text view that can shrink its text, down to a minimum size, until one line of it fits the
    /// view's width; the size set from the layout is the largest it uses.
    /// </summary>
    public class AutoResizeTextView : TextView
    {
        private float maxTextSize;
        private bool useAutoResizeFont;

        /// <summary>
        /// Off by default; when on, the text shrinks to fit.
        /// </summary>
        public bool UseAutoResizeFont
        {
            get => useAutoResizeFont;
            set
            {
                useAutoResizeFont = value;
                if (value)
                    AutoResizeText.Fit(this, maxTextSize);
            }
        }

        public AutoResizeTextView(Context context) : base(context)
        {
            maxTextSize = TextSize;
        }

        public AutoResizeTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            maxTextSize = TextSize;
        }

        public AutoResizeTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            maxTextSize = TextSize;
        }

        public AutoResizeTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            maxTextSize = TextSize;
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (useAutoResizeFont)
                AutoResizeText.Fit(this, maxTextSize);
        }

        protected override void OnTextChanged(ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
            base.OnTextChanged(text, start, lengthBefore, lengthAfter);
            if (useAutoResizeFont)
                AutoResizeText.Fit(this, maxTextSize);
        }
    }

    /// <summary>
    /// The shrinking rule shared by AutoResizeTextView and AutoResizeButton.
    /// </summary>
    internal static class AutoResizeText
    {
        private const float MinTextSizePx = 12f;

        public static void Fit(TextView view, float maxTextSize)
        {
            int available = view.Width - view.PaddingLeft - view.PaddingRight;
            string text = view.Text;
            if (available <= 0 || string.IsNullOrEmpty(text) || maxTextSize <= 0)
                return;

            float size = maxTextSize;
            var paint = new global::Android.Graphics.Paint(view.Paint) { TextSize = size };
            while (size > MinTextSizePx && paint.MeasureText(text) > available)
            {
                size -= 1f;
                paint.TextSize = size;
            }
            if (System.Math.Abs(view.TextSize - size) > 0.1f)
                view.SetTextSize(ComplexUnitType.Px, size);
        }
    }
}
