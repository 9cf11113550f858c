/*
 * Same index strip as the RecyclerView variant but for a ListView: SetListView copies the
 * adapter's sections, OnDraw draws them top to bottom in equal slots, and touches or drags jump
 * the list to the matching section with SetSelection. SetListView must be called before the first
 * touch, since the touch handler reads sections directly.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Utils;

namespace GarvaRel.Core.Android.Source.Views
{

    public class SlideSelector : View
    {
        public const int BOTTOM_PADDING = 10;
        private ISectionIndexer selectionIndexer;
        private ListView list;
        private Paint paint;
        private String[] sections;
        private int PaddedHeight { get { return this.Height - BOTTOM_PADDING; } }

        public SlideSelector(Context context) : base(context)
        {

            Initialize();
        }

        public SlideSelector(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SlideSelector(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // The background uses colorPrimary, unlike the RecyclerView variant.
            SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimary)));
            paint = new Paint();
            paint.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.textColorPrimary));
            paint.TextSize = UtilsHelper.ConvertDpToPixel(Context, 10);
            paint.TextAlign = Paint.Align.Center;

        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            base.OnTouchEvent(e);
            // y is truncated to an integer, divided by PaddedHeight and multiplied by the section
            // count; e.g. PaddedHeight 300, 6 sections and y 130 give 130 / 300 × 6 = 2.6, used as
            // section 2.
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
                    selectionIndexer = (ISectionIndexer)list.Adapter;
                }
                int position = selectionIndexer.GetPositionForSection((int)currentSection);
                if (position == -1)
                {
                    return true;
                }
                // SetSelection jumps without animation, unlike the smooth scroll of the
                // RecyclerView variant.
                list.SetSelection(position);
            }
            return true;
        }

        public void SetListView(ListView _list)
        {
            this.list = _list;
            // The adapter is read as an ISectionIndexer and its sections are copied once, so a
            // later change of sections needs another call.
            selectionIndexer = (ISectionIndexer)_list.Adapter;
            Java.Lang.Object[] sectionsObjects = selectionIndexer.GetSections();
            sections = new String[sectionsObjects.Length];
            for (int i = 0; i < sectionsObjects.Length; i++)
            {
                sections[i] = sectionsObjects[i].ToString();
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            // Nothing is drawn until SetListView has supplied the sections.
            if (sections != null)
            {
                int viewHeight = PaddedHeight;
                float sectionHeight = (float)viewHeight / sections.Length;
                float paddingTop = MeasuredWidth / 2;
                
                for (int i = 0; i < sections.Length; i++)
                {
                    // Baselines sit at the bottom of each slot: with PaddedHeight 300 and 6
                    // sections the labels land at y 50, 100, up to 300.
                    canvas.DrawText(sections[i], paddingTop, sectionHeight + (i * sectionHeight), paint);
                }
            }
            base.OnDraw(canvas);
        }
    }
}
