/*
 * Shrinks a button's label to fit its width by passing each size or text change to
 * AutoResizeText.Fit while the flag is on. The text size the button had at construction is kept as
 * the largest size Fit may use. Turning the flag on fits the text at once, and every later size or
 * text change fits it again.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Lang;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// A button whose label can shrink, down to a minimum size, until it fits the button's width.
    /// </summary>
    public class AutoResizeButton : Button
    {
        /// <summary>
        /// Read from TextSize in each constructor, before any fitting, so it holds the layout or
        /// style size. Fit calls SetTextSize, so reading TextSize later would return the shrunk
        /// size instead.
        /// </summary>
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
                // Turning the flag off keeps the current, possibly shrunk size; only turning it on
                // runs a fit.
                useAutoResizeFont = value;
                if (value)
                    AutoResizeText.Fit(this, maxTextSize);
            }
        }

        public AutoResizeButton(Context context) : base(context)
        {
            maxTextSize = TextSize;
        }

        public AutoResizeButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            maxTextSize = TextSize;
        }

        public AutoResizeButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            maxTextSize = TextSize;
        }

        public AutoResizeButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            maxTextSize = TextSize;
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // Fit returns without a change while the width minus padding is zero or less, so a
            // button not yet laid out gets fitted here once it has a size.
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
}
