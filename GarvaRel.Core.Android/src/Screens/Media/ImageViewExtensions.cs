/*
 * Frees the bitmap behind an ImageView. If its drawable is a BitmapDrawable with a bitmap, that
 * bitmap is recycled and disposed, and the view's drawable is then cleared.
 */
using Android.Graphics.Drawables;
using Android.Widget;

namespace GarvaRel.Core.Android.Source.Screens.Media
{
    public static class ImageViewExtensions
    {
        public static void Recycle(this ImageView imageView)
        {
            if (imageView.Drawable is BitmapDrawable bitmapDrawable && bitmapDrawable.Bitmap != null)
            {
                bitmapDrawable.Bitmap.Recycle();
                bitmapDrawable.Bitmap.Dispose();
            }

            imageView.SetImageDrawable(null);
        }
    }
}
