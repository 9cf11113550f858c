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
            if (Progress < bound)
                Progress = bound;
        }

        public void setUpperProgressBound(int bound)
        {
            upperProgressBound = bound;
            if (Progress > bound)
                Progress = bound;
        }

        public Rect getThumbBounds()
        {
            return Thumb.Bounds;
        }

        void IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            if (progress < lowerProgressBound)
            {
                Progress = lowerProgressBound;
                return;
            }
            if (progress > upperProgressBound)
            {
                Progress = upperProgressBound;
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
