/*
 * Computes the distance between two geolocator positions with Android's Location.DistanceBetween,
 * which writes the distance in meters into the first element of the one-element array.
 */
using Shared.Interface;
using Plugin.Geolocator.Abstractions;
using Android.Locations;

namespace LocationRequestMulti
{
    public class DistanceCalculator : IDistanceCalculator
    {
        public double Distance(Position p1, Position p2)
        {
            var distance = new float[1];
            Android.Locations.Location.DistanceBetween(p1.Latitude, p1.Longitude, p2.Latitude, p2.Longitude, distance);
            return distance[0];
        }
    }
}
