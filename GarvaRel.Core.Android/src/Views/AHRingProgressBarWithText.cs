/*
 * Draws a background ring, a progress arc starting at twelve o'clock, and centred text. Styled
 * attributes set the colours, stroke, text size, max and initial progress. Start begins a
 * countdown: each due OnDraw advances the arc one step, lowers the number shown, and posts another
 * redraw a second later. Stop resets the progress to 0 and the text to max. The counters wrap,
 * with progress returning to 0 past max and the number returning to max below 0.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using static GarvaRel.Core.Android.Source.Utils.UtilsHelper;

namespace GarvaRel.Core.Android.Source.Views
{
	public class AHRingProgressBarWithText : View
	{
		Paint ringPaint;
		Paint progressPaint;
		Paint textPaint;
		RectF ringBounds;
		int width;
		int height;
		/// <summary>
		/// The side length used under AtMost measure specs, converted from 60 dp.
		/// </summary>
		int canvasSurfaceInPx;

		int max;
		int progress;
		int textSize;
		int textColor;
		/// <summary>
		/// The number shown while spinning; it counts down from max.
		/// </summary>
		int progressText;

		bool isSpinning;
		/// <summary>
		/// Uptime in milliseconds before which an OnDraw does not tick. Extra redraws, for example
		/// from layout, therefore don't speed up the countdown.
		/// </summary>
		long nextTickMillis;

		public int RingColor { get; set; }
		public int ProgressColor { get; set; }

		public string Text { get; set; } = string.Empty;

		public int TextColor
		{
			get => textColor;
			set
			{
				textColor = value;
				if (textPaint != null)
				{
					textPaint.Color = new Color(textColor);
				}
			}
		}

		public int TextSize
		{
			get => textSize;
			set
			{
				textSize = value;
				if (textPaint != null)
				{
					textPaint.TextSize = textSize;
				}
			}
		}

		public float StrokeWidth { get; set; }

		public int Max
		{
			get => max;
			set
			{
				// Zero is allowed here; Initialize assigns the max field directly and skips this
				// check.
				if (value < 0)
				{
					throw new Java.Lang.IllegalArgumentException("The max value can not be negative.");
				}

				max = value;
			}
		}

		int canvasSurfaceInDp = 60;

		string[] SplitText = new string[0];
		int delayMillis = 1000;

		public AHRingProgressBarWithText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize(context, attrs);
		}

		public AHRingProgressBarWithText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize(context, attrs);
		}

		void Initialize(Context context, IAttributeSet attrs)
		{
			ringPaint = new Paint();
			progressPaint = new Paint();
			textPaint = new Paint();

			// Without a context or attributes the paints still exist, so OnDraw can run, while the
			// other values keep their defaults.
			if (context == null && attrs == null)
			{
				return;
			}

			canvasSurfaceInPx = (int)Utils.UtilsHelper.ConvertDpToPixel(context, canvasSurfaceInDp);

			var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.RingProgressBar);

			RingColor = (int)ta.GetColor(Resource.Styleable.RingProgressBar_ringColor, (int)Color.Black);
			ProgressColor = (int)ta.GetColor(Resource.Styleable.RingProgressBar_progressColor, (int)Color.Black);
			TextColor = (int)ta.GetColor(Resource.Styleable.RingProgressBar_textColor, (int)Color.Black);
			StrokeWidth = ta.GetDimension(Resource.Styleable.RingProgressBar_strokeWidth, 1);
			TextSize = (int)ta.GetDimension(Resource.Styleable.RingProgressBar_textSize, 20);
			max = ta.GetInt(Resource.Styleable.RingProgressBar_max, 100);
			progress = ta.GetInt(Resource.Styleable.RingProgressBar_progress, 20);
			// When a text attribute is given, the countdown value starts at max and the attribute
			// text is shown until the first tick.
			if (ta.HasValue(Resource.Styleable.RingProgressBar_text))
			{
				progressText = max;
				SetText(ta.GetString(Resource.Styleable.RingProgressBar_text));
			}
			// Returns the typed array to the system once all values are read.
			ta.Recycle();
		}

		public void SetText(string text)
		{
			Text = text;
			// Split into lines for DrawText.
			SplitText = Text.Split("\n");
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
			SetupPaints();
			SetupBounds();

			// A full 360-degree sweep draws the whole background ring.
			canvas.DrawArc(ringBounds, 360, 360, false, ringPaint);
			// Starting at -90 puts the arc at the top. For example, progress 25 with max 100 gives
			// a rate of 0.25, a 90-degree sweep.
			canvas.DrawArc(ringBounds, -90, RateOfProgress * 360, false, progressPaint);
			DrawText(canvas);

			// Drawing drives the animation: while spinning, each OnDraw that is due posts the next invalidate.
			if (isSpinning && SystemClock.UptimeMillis() >= nextTickMillis)
			{
				// The next tick is due one delay (1000 ms) after this one.
				nextTickMillis = SystemClock.UptimeMillis() + delayMillis;
				StartSpinning();
			}
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);

			width = w;
			height = h;
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

			var widthMode = MeasureSpec.GetMode(widthMeasureSpec);
			var widthSize = MeasureSpec.GetSize(widthMeasureSpec);
			var heightMode = MeasureSpec.GetMode(heightMeasureSpec);
			var heightSize = MeasureSpec.GetSize(heightMeasureSpec);

			// Under AtMost, which comes from wrap_content, the view takes the 60 dp size;
			// otherwise it uses the spec size.
			if (widthMode == MeasureSpecMode.AtMost)
			{
				width = canvasSurfaceInPx;
			}
			else
			{
				width = widthSize;
			}
			if (heightMode == MeasureSpecMode.AtMost)
			{
				height = canvasSurfaceInPx;
			}
			else
			{
				height = heightSize;
			}

			SetMeasuredDimension(width, height);
		}
		void SetupPaints()
		{
			//ring

			ringPaint.Color = new Color(RingColor);

			ringPaint.SetStyle(Paint.Style.Stroke);

			ringPaint.StrokeWidth = StrokeWidth;

			ringPaint.AntiAlias = true;

			//progress

			progressPaint.Color = new Color(ProgressColor);

			progressPaint.SetStyle(Paint.Style.Stroke);

			progressPaint.StrokeWidth = StrokeWidth;

			progressPaint.AntiAlias = true;

			//text

			textPaint.Color = new Color(TextColor);

			textPaint.SetStyle(Paint.Style.Fill);

			textPaint.AntiAlias = true;

			textPaint.TextSize = TextSize;
		}

		void SetupBounds()
		{
			// Takes the shorter side as the ring's square and splits the leftover equally. For
			// example, a 300x200 view with no padding gives left 70, top 20, right 230 and bottom
			// 180, a 160 px square.
			var radius = System.Math.Min(width, height);

			var horizontalDifference = width - radius;
			var verticalDifference = height - radius;

			var paddingTop = PaddingTop + (verticalDifference / 2);
			var paddingBottom = PaddingBottom + (verticalDifference / 2);
			var paddingLeft = PaddingLeft + (horizontalDifference / 2);
			var paddingRight = PaddingRight + (horizontalDifference / 2);

			ringBounds = new RectF(
				paddingLeft + 20,
				paddingTop + 20,
				width - paddingRight - 20,
				height - paddingBottom - 20
				);
		}

		float RateOfProgress => (float)progress / max;

		void DrawText(Canvas canvas)
		{
			// This offset places the text's vertical centre on the view's centre instead of its
			// baseline.
			var yOffset = ((textPaint.Descent() - textPaint.Ascent()) / 2) - textPaint.Descent();
			foreach (string text in SplitText)
			{
				var bounds = textPaint.MeasureText(text) / 2;
				canvas.DrawText(text, width / 2 - (bounds), height / 2 + yOffset, textPaint);
			}
		}

		public void Start()
		{
			if (isSpinning)
			{
				return;
			}

			isSpinning = true;
			// Zero makes the first OnDraw tick at once; the Invalidate triggers that draw.
			nextTickMillis = 0;
			Invalidate();
		}

		public void Stop()
		{
			if (!isSpinning)
			{
				return;
			}

			isSpinning = false;
			// Resets the arc to empty and the number to max for the next Start.
			progress = 0;
			progressText = max;
			SetText(progressText.ToString());
			Invalidate();
		}

		void StartSpinning()
		{
			var spinSpeed = 1;

			DecrementProgress(spinSpeed);
		}

		/// <summary>
		/// The arc grows while the number falls. For example, with max 60, three ticks give
		/// progress 3 and text "57". Each tick posts the next redraw one delay later.
		/// </summary>
		void DecrementProgress(int spinSpeed)
		{
			progress += spinSpeed;
			if (progress > max)
			{
				progress = 0;
			}
			progressText -= spinSpeed;
			if (progressText < 0)
			{
				progressText = max;
			}
			SetText(progressText.ToString());
			PostInvalidateDelayed(delayMillis);
		}
	}
}
