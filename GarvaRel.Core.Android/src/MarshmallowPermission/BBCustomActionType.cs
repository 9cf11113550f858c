/*
 * Gives fixed integers 0 through 13 to app actions such as Registration, Emergency and BLE, with
 * NoAction last at 13.
 */
namespace MarshmallowPermission
{
    public enum BBCustomActionType
    {
        Registration = 0,
        CheckIn = 1,
        TrackMe = 2,
        Map = 3,
        Emergency = 4,
        Alerts = 5,
        PhoneCall = 6,
        PhoneCallEmergeny = 7,
        MediaPhotoVideo = 8,
        Location = 9,
        Collaboration = 10,
        BLE = 11,
        Notification = 12,
        NoAction = 13
    }
}
