/*
 * Resolves a country code asynchronously; Type names the kind of resolver.
 */
using System.Threading.Tasks;

namespace GarvaRel.Shared.Services.EmergencyNumber
{
    public interface ICountryCodeResolver
    {
        string Type { get; }
        Task<string> ResolveAsync();
    }
}
