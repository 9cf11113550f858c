using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Views
{
    /// <summary>
    /// Seek bar whose progress is kept between a lower and an upper bound (the video trim
    /// scrubber stays inside the trimmed part); the listener set on it hears the bounded values.
    /// </summary>
    public class BoundableSeekBar : SeekBar, SeekBar.IOnSeekBarChangeListener
    {
        private int lowerProgressBound;
        private int upperProgressBound = int.MaxValue;
        private IOnSeekBarChangeListener listener;

        public BoundableSeekBar(Context context) : base(context)
        {
            SetOnSeekBarChangeListener(this);
        }

        public BoundableSeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetOnSeekBarChangeListener(this);
        }

        public void setOnSeekBarChangeListener(IOnSeekBarChangeListener listener)
        {
            this.listener = listener;
        }

        public void setLowerProgressBound(int bound)
        {
            lowerProgressBound = bound;
            Progress = Bounded(Progress);
        }

        public void setUpperProgressBound(int bound)
        {
            upperProgressBound = bound;
            Progress = Bounded(Progress);
        }

        /// <summary>
        /// While the bounds cross (one end moved past the other before it is corrected), the
        /// lower bound wins.
        /// </summary>
        private int Bounded(int progress)
        {
            return Math.Max(lowerProgressBound, Math.Min(progress, upperProgressBound));
        }

        /// <summary>
        /// Where the thumb is drawn; a bar without a thumb drawable has empty bounds.
        /// </summary>
        public Rect getThumbBounds()
        {
            return Thumb?.Bounds ?? new Rect();
        }

        void IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            int bounded = Bounded(progress);
            if (bounded != progress)
            {
                Progress = bounded;
                return;
            }
            listener?.OnProgressChanged(seekBar, progress, fromUser);
        }

        void IOnSeekBarChangeListener.OnStartTrackingTouch(SeekBar seekBar)
        {
            listener?.OnStartTrackingTouch(seekBar);
        }

        void IOnSeekBarChangeListener.OnStopTrackingTouch(SeekBar seekBar)
        {
            listener?.OnStopTrackingTouch(seekBar);
        }
    }
}
