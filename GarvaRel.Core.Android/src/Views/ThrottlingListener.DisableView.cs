using Android.OS;
using Android.Views;

namespace GarvaRel.Core.Android.Source.Views
{
    public abstract partial class ThrottlingListener
    {
        /// <summary>
        /// Keeps the view that took an accepted event disabled for the throttle window, so a
        /// second tap cannot reach it; it is enabled again once the window has passed.
        /// </summary>
        protected void DisableView(View view)
        {
            if (view == null || !view.Enabled)
            {
                return;
            }
            view.Enabled = false;
            new Handler(Looper.MainLooper).PostDelayed(() => view.Enabled = true, (long)timeout.TotalMilliseconds);
        }
    }
}
