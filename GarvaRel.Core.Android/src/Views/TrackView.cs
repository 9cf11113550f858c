/*
 * Defines map tracking modes and the callbacks for map buttons: changing the tracking mode,
 * toggling the map type and pressing refresh.
 */
using Android.Views;

namespace GarvaRel.Core.Android.Source.Views
{
    public enum TrackType
    {
        None, Follow, FollowWithHeading
    }

    public interface IMapButtonAction
    {
        void OnTracking(TrackType type);
        void OnMapTypeChange(bool isSelected);
        void OnRefreshButtonPress() ;
    }
}
