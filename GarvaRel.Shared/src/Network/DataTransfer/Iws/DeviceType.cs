/*
 * The kind of device: unknown, personal or mass.
 */
namespace GarvaRel.Shared.Network.DataTransfer.Iws
{
    public enum DeviceType
    {
        Unknown,
        Personal,
        Mass
    }
}
