/*
 * Gets the country code from the SIM as a string.
 */
namespace GarvaRel.Shared.Utils
{
    public interface ISimService
    {
        string GetCountryCode();
    }
}
