/*
 * The lifecycle calls a host forwards to a map view: create, resume, pause, destroy, save instance
 * state and low memory.
 */
using Android.OS;
using Android.Widget;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Views.EventDetailsViews
{
    public interface IMapLifeCycleCallbacks
    {
        void OnCreate(Bundle savedInstanceState);
        void OnResume();
        void OnPause();
        void OnDestroy();
        void OnSaveInstanceState(Bundle outState);
        void OnLowMemory();
    }
}
