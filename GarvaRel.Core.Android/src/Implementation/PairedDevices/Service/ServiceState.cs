/*
 * Connection states, including the in-between Connecting and Disconnecting, plus an Unknown
 * fallback.
 */
namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices.Service
{
    public enum ServiceState
    {
        Connecting,
        Connected,
        Disconnecting,
        Disconnected,
        Unknown
    }
}
