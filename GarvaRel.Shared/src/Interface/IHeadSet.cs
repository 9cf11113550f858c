/*
 * Read-only headset state, wired and Bluetooth separately, plus alert channel volume as float.
 */
namespace GarvaRel.Shared.Interface
{
    public interface IHeadSet
    {
        bool IsHeadSetConnected { get; }
        bool IsWiredHeadSetConnected { get; }
        bool IsBTHeadSetConnected { get; }
        float AlertChannelVolume { get; }
    }
}
