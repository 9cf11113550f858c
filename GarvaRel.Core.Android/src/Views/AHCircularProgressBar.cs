/*
 * Draws a ring-shaped progress view: a full circle in CircleColor, plus an arc in
 * CircleProgressColor that starts at twelve o'clock and sweeps clockwise in proportion to progress
 * over max. Colors, stroke width, max, style and the initial progress come from the
 * CircularProgressBar styleable. STROKE draws an open arc and FILL draws a pie wedge inset by one
 * stroke width. OnDraw recomputes the centre and radius from the current width on each frame.
 * StartProgress loops an ObjectAnimator over the exported setProgress from 0 to 100 once a second
 * until StopProgress cancels it.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using GarvaRel.Core.Android.Source.Utils;
using Java.Interop;
using Java.Lang;
using Exception = System.Exception;
using Math = Java.Lang.Math;

namespace GarvaRel.Core.Android.Source.Views
{
    public class AHCircularProgressBar : View
    {
        private Paint paint;

        public const int STROKE = 0;
        public const int FILL = 1;

        private int width;
        private int height;
        private int canvasSurfaceInPx;
        /// <summary>
        /// This 60dp default size is used for any dimension measured with AT_MOST.
        /// </summary>
        private int canvasSurfaceInDp = 60;
        private int max;
        private int progress;
        private int style = STROKE;
        private int centre;
        private int radius;
        private ObjectAnimator progressAnimator;

        public AHCircularProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public AHCircularProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context, attrs);
        }

        public AHCircularProgressBar(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(
            javaReference, transfer)
        {
            Initialize(null, null);
        }

        private void Initialize(Context context, IAttributeSet attrs)
        {
            paint = new Paint();
            // The JNI-handle constructor passes both as null, which leaves the colors, stroke
            // width and max at zero until they are set.
            if (context == null && attrs == null)
                return;

            canvasSurfaceInPx = (int) UtilsHelper.ConvertDpToPixel(context, canvasSurfaceInDp);
            var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.CircularProgressBar);
            CircleColor = ta.GetColor(Resource.Styleable.CircularProgressBar_circleColor, (int) Color.Black);
            CircleProgressColor = ta.GetColor(Resource.Styleable.CircularProgressBar_circleProgressColor,
                (int) Color.Black);
            // The default stroke width is 1 pixel.
            CircleStrokeWidth = ta.GetDimension(Resource.Styleable.CircularProgressBar_circleStrokeWidth, 1);
            max = ta.GetInt(Resource.Styleable.CircularProgressBar_max, 100);
            style = ta.GetInt(Resource.Styleable.CircularProgressBar_style, STROKE);
            progress = ta.GetInt(Resource.Styleable.CircularProgressBar_progress, 0);
            ta.Recycle();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // Only the width is used, so on a non-square view the circle is sized by the width and
            // placed at (centre, centre).
            centre = Width / 2;
            // Half of the stroke lies outside the path, so pulling the radius in by half keeps the
            // ring inside the view. For example, width 120 and stroke 10 give centre 60 and radius
            // 55.
            radius = (int) (centre - CircleStrokeWidth / 2);

            DrawCircle(canvas);
            DrawProgress(canvas);
        }

        private void DrawProgress(Canvas canvas)
        {
            paint.StrokeWidth = CircleStrokeWidth;
            paint.Color = new Color(CircleProgressColor);

            int start = centre - radius;
            int stop = centre + radius;
            // The FILL wedge uses a rectangle inset by one stroke width so it sits inside the
            // outer ring. With centre 60, radius 55 and stroke 10, the rectangles span 5..115 and
            // 15..105.
            float start1 = start + CircleStrokeWidth;
            float stop1 = stop - CircleStrokeWidth;
            RectF oval = new RectF(start, start, stop, stop);
            RectF oval1 = new RectF(start1, start1, stop1, stop1);

            switch (style)
            {
                case STROKE:
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.StrokeCap = Paint.Cap.Round;
                    if (max != 0)
                        canvas.DrawArc(oval, -90, 360 * progress / max, false, paint);
                    break;
                case FILL:
                    paint.SetStyle(Paint.Style.FillAndStroke);
                    paint.StrokeCap = Paint.Cap.Round;
                    if (progress != 0 && max != 0)
                        canvas.DrawArc(oval1, -90, 360 * progress / max, true, paint);
                    break;
                default:
                    break;
            }
        }

        private void DrawCircle(Canvas canvas)
        {
            paint.Color = new Color(CircleColor);
            paint.SetStyle(Paint.Style.Stroke);
            paint.StrokeWidth = CircleStrokeWidth;
            paint.AntiAlias = true;

            canvas.DrawCircle(centre, centre, radius, paint);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            var widthMode = MeasureSpec.GetMode(widthMeasureSpec);
            var widthSize = MeasureSpec.GetSize(widthMeasureSpec);
            var heightMode = MeasureSpec.GetMode(heightMeasureSpec);
            var heightSize = MeasureSpec.GetSize(heightMeasureSpec);

            // WRAP_CONTENT normally arrives as AT_MOST and gets the 60dp default; EXACTLY and
            // UNSPECIFIED take the spec size as given.
            if (widthMode == MeasureSpecMode.AtMost)
                width = canvasSurfaceInPx;
            else
                width = widthSize;

            if (heightMode == MeasureSpecMode.AtMost)
                height = canvasSurfaceInPx;
            else
                height = heightSize;

            SetMeasuredDimension(width, height);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            width = w;
            height = h;
        }

        public int Max
        {
            get { return max; }
            set
            {
                if (value < 0)
                    throw new IllegalArgumentException("The max value can not be negative.");
                max = value;
            }
        }

        /// <summary>
        /// Exported under the Java name setProgress so the ObjectAnimator in StartProgress can find
        /// it by name. Values above max are clamped to max, and PostInvalidate lets this be called
        /// from any thread.
        /// </summary>
        [Export("setProgress")]
        public void SetProgress(int p)
        {
            if (p < 0)
                throw new IllegalArgumentException("The progress value can not be negative.");

            if (p > max)
                p = max;

            if (p <= max)
            {
                progress = p;
                PostInvalidate();
            }
        }

        public int GetProgress()
        {
            return progress;
        }

        public int CircleColor { set; get; }
        public int CircleProgressColor { set; get; }
        public float CircleStrokeWidth { set; get; }

        public void StartProgress()
        {
            // Always runs from 0 to 100 whatever Max is, so with max 100 the arc sweeps a full
            // circle each second.
            var animation = ObjectAnimator.OfInt(this, "Progress", 0, 100);
            animation.RepeatMode = ValueAnimatorRepeatMode.Restart;
            animation.RepeatCount = ValueAnimator.Infinite;
            animation.SetDuration(1000);
            progressAnimator = animation;
            animation.Start();
        }

        public void StopProgress()
        {
            // Cancelling the looping animator leaves progress at whatever value it last reached.
            progressAnimator?.Cancel();
            progressAnimator = null;
            ClearAnimation();
        }
    }
}
