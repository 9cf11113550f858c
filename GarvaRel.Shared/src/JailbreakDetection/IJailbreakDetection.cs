/*
 * Host check reporting whether the device appears jailbroken.
 */
namespace GarvaRel.Shared.JailbreakDetection
{
    public interface IJailbreakDetection
    {
        bool IsDeviceJailbroken();
    }
}
