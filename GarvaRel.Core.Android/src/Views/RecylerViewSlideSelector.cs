/*
 * Vertical index strip beside a RecyclerView that draws the section labels of the list's
 * ISectionIndexer adapter and scrolls the list as the user touches or drags along it. SetListView
 * must run first, because it copies the adapter's sections into the strings that both OnDraw and
 * OnTouchEvent use. A touch's y is mapped to a section, the adapter turns that section into a
 * position, and the list smooth-scrolls there.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Util;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android.Source.Utils;
using AndroidX.Core.Content;

namespace GarvaRel.Core.Android.Source.Views
{
    public class RecylerViewSlideSelector : View
    {
        /// <summary>
        /// Pixels kept free at the bottom; PaddedHeight splits the rest evenly between the
        /// sections.
        /// </summary>
        public const int BOTTOM_PADDING = 10;
        private ISectionIndexer selectionIndexer;
        private RecyclerView list;
        private Paint paint;
        private String[] sections;
        private int PaddedHeight { get { return this.Height - BOTTOM_PADDING; } }

        public RecylerViewSlideSelector(Context context) : base(context)
        {

            Initialize();
        }

        public RecylerViewSlideSelector(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public RecylerViewSlideSelector(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.background_color)));
            paint = new Paint();
            paint.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.textColorPrimary));
            paint.TextSize = UtilsHelper.ConvertDpToPixel(Context, 10);
            paint.TextAlign = Paint.Align.Center;

        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            base.OnTouchEvent(e);
            // Maps y to a section: with height 410, PaddedHeight 400 and 4 sections, y 250 gives
            // 250 / 400 × 4 = 2.5, used as section 2. Touches below the padded area are clamped to
            // the last section and touches above the top to the first.
            float currentSection = (int)e.GetY() / (float)PaddedHeight * sections.Length;
            if (currentSection >= sections.Length)
            {
                currentSection = sections.Length - 1;
            }
            if (currentSection < 0)
            {
                currentSection = 0;
            }
            if (e.Action == MotionEventActions.Down || e.Action == MotionEventActions.Move)
            {
                if (selectionIndexer == null)
                {
                    selectionIndexer = (ISectionIndexer)list.GetAdapter();
                }
                int position = selectionIndexer.GetPositionForSection((int)currentSection);
                // A position of -1 from the indexer leaves the list where it is.
                if (position == -1)
                {
                    return true;
                }
                list.SmoothScrollToPosition(position);
            }
            // Every touch is consumed, so the view keeps receiving the Move events of a drag.
            return true;
        }

        public void SetListView(RecyclerView _list)
        {
            this.list = _list;
            selectionIndexer = (ISectionIndexer)_list.GetAdapter();
            Java.Lang.Object[] sectionsObjects = selectionIndexer.GetSections();
            sections = new String[sectionsObjects.Length];
            for (int i = 0; i < sectionsObjects.Length; i++)
            {
                sections[i] = sectionsObjects[i].ToString();
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            int viewHeight = PaddedHeight;
            if (sections != null)
            {
                // Label i has its baseline at the bottom of its slot, (i + 1) × sectionHeight, and
                // is centred horizontally because the centre-aligned paint draws at half the
                // measured width.
                float sectionHeight = (float)viewHeight / sections.Length;
                float paddingTop = MeasuredWidth / 2;
                for (int i = 0; i < sections.Length; i++)
                {
                    canvas.DrawText(sections[i], paddingTop, sectionHeight + (i * sectionHeight), paint);
                }
            }
            base.OnDraw(canvas);
        }
    }

}
