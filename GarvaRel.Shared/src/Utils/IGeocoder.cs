/*
 * Looks up a country code from a Geolocator position asynchronously.
 */
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace GarvaRel.Shared.Utils
{
    public interface IGeocoder
    {
        Task<string> GetCountryCodeAsync(Position location);
    }
}
