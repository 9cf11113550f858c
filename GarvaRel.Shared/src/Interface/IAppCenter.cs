/*
 * Host hooks to set up crash handling and send named analytics events.
 */
namespace GarvaRel.Shared.Interface
{
    public interface IAppCenter
    {
        void InitializeCrashHandlers();
        void SendAnalyticsEvent(string eventName);
    }
}
