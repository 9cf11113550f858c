using Android.OS;
using GarvaRel.Core.Android.Source.Screens;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    /// <summary>
    /// Detail view that shows the event on a map; the map is made on first use and gets the
    /// lifecycle calls the view gets.
    /// </summary>
    public abstract class BaseMapEventDetailView : BaseEventDetailView
    {
        private AHMapView map;

        protected BaseMapEventDetailView(BaseActivity context) : base(context)
        {
        }

        protected AHMapView GetMap()
        {
            return map ?? (map = new AHMapView(Context, EventType));
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            GetMap().OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
            map?.OnResume();
        }

        public override void OnPause()
        {
            map?.OnPause();
            base.OnPause();
        }

        public override void OnDestroy()
        {
            map?.OnDestroy();
            base.OnDestroy();
        }
    }
}
