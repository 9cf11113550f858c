/*
 * Returns the distance between two Geolocator positions as a double.
 */
using Plugin.Geolocator.Abstractions;

namespace Shared.Interface
{
    public interface IDistanceCalculator
    {
        double Distance(Position p1, Position p2);
    }
}
