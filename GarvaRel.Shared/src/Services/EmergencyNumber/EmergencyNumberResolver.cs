/*
 * Resolve tries two country sources in order, the SIM and then the current location. It stops at
 * the first country code found in NumbersByCountry and stores that code's number in Settings.
 * Every service comes from DiContainer.Default, so the SIM, geolocation and geocoder services must
 * be registered before Resolve runs. Because Resolve is async void, it returns to its caller at
 * the first unfinished await and completes later, so its errors are logged inside it instead of
 * reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Services.EmergencyNumber
{
    /// <summary>
    /// Sets the emergency number the app dials to the one of the country the device is in: the
    /// SIM's country first, else the country of the current location. When neither is known, or
    /// the country is not in the table, the stored number stays.
    /// </summary>
    public static class EmergencyNumberResolver
    {
        /// <summary>
        /// This is the longest wait for a position, used only when the SIM gives no usable country.
        /// </summary>
        private static readonly TimeSpan LocationTimeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Country codes are compared ignoring case, so "us" from a resolver finds "US".
        /// </summary>
        private static readonly Dictionary<string, string> NumbersByCountry = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "US", "911" }, { "CA", "911" }, { "MX", "911" }, { "PR", "911" },
            { "GB", "999" }, { "IE", "112" }, { "AU", "000" }, { "NZ", "111" }, { "IN", "112" },
            { "DE", "112" }, { "FR", "112" }, { "ES", "112" }, { "IT", "112" }, { "NL", "112" },
            { "BE", "112" }, { "AT", "112" }, { "CH", "112" }, { "SE", "112" }, { "NO", "112" },
            { "DK", "112" }, { "FI", "112" }, { "PL", "112" }, { "PT", "112" }, { "IL", "100" },
            { "JP", "110" }, { "KR", "112" }, { "CN", "110" }, { "SG", "999" }, { "ZA", "10111" },
            { "BR", "190" },
        };

        public static async void Resolve()
        {
            try
            {
                foreach (var resolver in new ICountryCodeResolver[] { new SimCountryCodeResolver(), new LocationCountryCodeResolver() })
                {
                    var country = await resolver.ResolveAsync();
                    // An empty code, or one missing from the table, falls through to the next
                    // resolver. For example, a SIM country not listed still lets the location be
                    // tried.
                    if (!string.IsNullOrEmpty(country) && NumbersByCountry.TryGetValue(country, out var number))
                    {
                        Logger.Info($"EmergencyNumberResolver: country {country} from {resolver.Type}, emergency number {number}");
                        Settings.Instance.EmergencyNumber = number;
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure in either service or in the geocoder ends the search, and the stored
                // number is kept.
                Logger.Error("EmergencyNumberResolver: " + e.Message);
            }
        }

        private class SimCountryCodeResolver : ICountryCodeResolver
        {
            public string Type => "SIM";

            public Task<string> ResolveAsync()
            {
                return Task.FromResult(DiContainer.Default.Resolve<ISimService>().GetCountryCode());
            }
        }

        private class LocationCountryCodeResolver : ICountryCodeResolver
        {
            public string Type => "Location";

            public async Task<string> ResolveAsync()
            {
                var position = await DiContainer.Default.Resolve<IGeolocationManager>().GetCurrentLocation(LocationTimeout, System.Threading.CancellationToken.None);
                // No position within the timeout gives null, which Resolve treats as an unknown
                // country.
                return position == null ? null : await DiContainer.Default.Resolve<IGeocoder>().GetCountryCodeAsync(position);
            }
        }
    }
}
