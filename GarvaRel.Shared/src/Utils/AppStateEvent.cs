/*
 * Message bus event carrying an AppState value; its id is the full type name, and the
 * parameterless constructor reports Foreground.
 */
using DSoft.Messaging;

namespace GarvaRel.Shared.Utils
{
    public class AppStateEvent : MessageBusEvent
    {
        public AppStateEvent()
        {
            CurrentAppState = AppState.Foreground;
        }
      
        public AppStateEvent(AppState appState)
        {
            CurrentAppState = appState;
        }

        public override string EventId { get { return GetType().FullName; } }
        public AppState CurrentAppState;      
    }
}
