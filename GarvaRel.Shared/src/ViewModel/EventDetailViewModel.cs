/*
 * Keeps a snapshot of the connection's event list and an index into it for the shown event, found
 * by id and type together. Up moves to index-1 and down to index+1. Each move refreshes the action
 * bar, then loads the detail view together with whether the event's organization API is available.
 * OnResume and OnPause attach and detach Refresh to list updates, so they must be called in pairs
 * to avoid a doubled or lingering handler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// The details screen of one event of the home list; up and down move to the newer and the
    /// older event of the list. While the screen shows, changes of the list refresh it.
    /// </summary>
    public class EventDetailViewModel : ViewModel
    {
        private readonly Action updateActionBar;
        private readonly Action<IEvent, bool> loadDetailView;
        private List<OrganizationRelatedEvent> events = new List<OrganizationRelatedEvent>();
        /// <summary>
        /// -1 when the event is not in the list; then CurrentEvent is null and both buttons are
        /// disabled.
        /// </summary>
        private int index = -1;

        public EventDetailViewModel(Action updateActionBar, Action<IEvent, bool> loadDetailView, int eventId, EventType eventType)
        {
            this.updateActionBar = updateActionBar;
            this.loadDetailView = loadDetailView;
            events = OrganizationConnection.Instance.Events.All;
            // Both id and type must match; FindIndex returns -1 when no event does.
            index = events.FindIndex(e => e.Id == eventId && e.Type == eventType);
        }

        public OrganizationRelatedEvent CurrentEvent => index >= 0 && index < events.Count ? events[index] : null;

        public bool IsUpButtonEnabled => index > 0;

        public bool IsDownButtonEnabled => index >= 0 && index < events.Count - 1;

        public string ActionBarTitle
        {
            get
            {
                switch (CurrentEvent?.Type)
                {
                    case EventType.Alert:
                    case EventType.PersonnelAccountabilityEvent:
                    case EventType.AccountabilityOfficerEvent:
                        return strings.alert;
                    case EventType.Checkin:
                        return strings.checked_in;
                    case EventType.Checkout:
                        return strings.checked_out;
                    case EventType.Report:
                        return strings.report;
                    case EventType.Emergency:
                        return strings.emergency;
                    case EventType.Tracking:
                        return strings.track_me;
                    case EventType.Publish:
                        return strings.publish;
                    default:
                        // Types not listed, and a null CurrentEvent, fall back to the originator
                        // text or to an empty string.
                        return CurrentEvent?.OriginatorText ?? string.Empty;
                }
            }
        }

        public void OnResume()
        {
            OrganizationConnection.Instance.Events.OnUpdateHandler += Refresh;
        }

        public void OnPause()
        {
            OrganizationConnection.Instance.Events.OnUpdateHandler -= Refresh;
        }

        public void GetPrevEvent() => MoveTo(index - 1);

        public void GetNextEvent() => MoveTo(index + 1);

        /// <summary>
        /// Takes the new list, keeping the shown event when it is still there.
        /// </summary>
        private void Refresh()
        {
            var current = CurrentEvent;
            events = OrganizationConnection.Instance.Events.All;
            var found = current == null ? -1 : events.FindIndex(e => e.Id == current.Id && e.Type == current.Type);
            // If the shown event is gone, the view stays at the same position, clamped to the new
            // end. For example, index 7 in a list that shrank to 5 moves to 4. An empty list gives
            // -1, which MoveTo ignores.
            MoveTo(found >= 0 ? found : Math.Min(index, events.Count - 1));
        }

        private async void MoveTo(int newIndex)
        {
            // Out-of-range requests do nothing, which keeps up at the first event and down at the
            // last.
            if (newIndex < 0 || newIndex >= events.Count)
            {
                return;
            }
            index = newIndex;
            // Captured before the await, so the view loads the event chosen here even if index
            // changes meanwhile.
            var shown = CurrentEvent;
            updateActionBar?.Invoke();
            loadDetailView?.Invoke(shown, await IsApiAvailableAsync(shown));
        }

        private static async Task<bool> IsApiAvailableAsync(OrganizationRelatedEvent ev)
        {
            try
            {
                // False when the organization's configuration is unknown; any exception from the
                // check also counts as unavailable.
                return OrganizationConnection.Configurations.TryGetValue(ev.OrganizationId, out var organization)
                    && await APIContext.Instance.IsAPIAvailable(organization);
            }
            catch (Exception e)
            {
                Logger.Info("EventDetailViewModel: API availability unknown: " + e.Message);
                return false;
            }
        }
    }
}
