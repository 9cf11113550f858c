/*
 * Two country-code lookups for the device: one reverse-geocodes a position through Android's
 * Geocoder, the other reads the SIM's country ISO code from the telephony service. Each keeps its
 * platform object in a static Lazy, created on first use from the application context and shared
 * by all instances.
 */
using Android.App;
using Android.Locations;
using Plugin.Geolocator.Abstractions;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;
using System;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class NativeGeocoder : IGeocoder
    {
        static readonly Lazy<Geocoder> geocoder = new Lazy<Geocoder>(() => new Geocoder(Application.Context));

        public async Task<string> GetCountryCodeAsync(Position position)
        {
            // Only one address is requested; an empty result throws InvalidOperationException
            // instead of returning null.
            var addresses = await geocoder.Value.GetFromLocationAsync(position.Latitude, position.Longitude, 1);
            Logger.Verbose("Reverse geocoding location. Address" + string.Join(", ", addresses));
            if (addresses.Count > 0)
            {
                return addresses[0].CountryCode;
            }
            throw new InvalidOperationException("addresses count was zero for location lon: " +
                position.Longitude + " lat: " + position.Latitude);
        }
    }

    public class NativeSimService : ISimService
    {
        static readonly Lazy<global::Android.Telephony.TelephonyManager> telephonyManager =
            new Lazy<global::Android.Telephony.TelephonyManager>(() =>
                (global::Android.Telephony.TelephonyManager)Application.Context.GetSystemService(global::Android.Content.Context.TelephonyService));

        public string GetCountryCode()
        {
            var simCountryIso = telephonyManager.Value.SimCountryIso;
            // An empty ISO code is reported as null.
            if (string.IsNullOrEmpty(simCountryIso))
            {
                return null;
            }
            return simCountryIso;
        }
    }

}
