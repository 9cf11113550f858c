/*
 * Shows event or button-state notifications and cancels emergency or collaboration notifications
 * separately.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Interface
{
    public interface ILocalNotification
    {
        void ShowLocalNotification(int eventId, string title, string message, EventType eventType);

        void ShowButtonStateNotification(string title, string message);

        void CancelEmergencyNotification();
        void CancelCollabNotification();
    }
}
