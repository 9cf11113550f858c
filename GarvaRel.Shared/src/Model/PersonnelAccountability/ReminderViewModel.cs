/*
 * Lists the reminders of one personnel accountability event, newest first, and refreshes the view
 * when the event store changes. The view model looks the event up by id in the shared organization
 * event store each time a data source is requested. OnShow and OnHide attach and detach the update
 * callback and must be called in pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model.PersonnelAccountability;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Shared.Model.PersonnelAccountability
{
    public class ReminderDataSource
    {
        public IReadOnlyList<DetailsRowDescriptor> Rows { get; }

        public ReminderDataSource(IEnumerable<PersonnelAccountabilityInfo> reminders)
        {
            // Rows are sorted by When, descending, so the most recent reminder is first; each
            // reminder becomes one PaCellViewModel row.
            Rows = reminders.OrderByDescending(i => i.When).Select(i => new PaCellViewModel(i)).ToList();
        }
    }
}

namespace GarvaRel.Shared.Model.PersonnelAccountability
{

    public class ReminderViewModel : GarvaRel.Shared.ViewModel.ViewModel
    {
        public string ScreenTitle => Res.strings.related_messages;

        private readonly int paEventId;
        private readonly Events events;
        private readonly Action onUpdate;

        public ReminderViewModel(int paEventId, Action onUpdate)
        {
            // The caller's callback is wrapped so it always runs on the UI thread. The wrapper is
            // stored once, so OnHide removes the same delegate instance that OnShow added.
            this.onUpdate = () => RunOnUiThread(onUpdate);
            this.paEventId = paEventId;
            events = OrganizationConnection.Instance.Events;
        }

        public void OnShow()
        {
            // Each call adds one more subscription, so calling it twice without OnHide in between
            // makes each update fire the callback twice.
            events.OnUpdateHandler += onUpdate;
        }
     
        public ReminderDataSource GetDataSource()
        {
            try
            {
                // Single throws when no event or more than one event has this id. The catch below
                // turns that, or any other failure here, into an empty list.
                return new ReminderDataSource(
                    events.All.OfType<PersonnelAccountabilityEvent>()
                        .Single(e => e.Id == paEventId).Reminders);
            }
            catch (Exception exception)
            {
                ErrorHandler.Handle(exception);
                return new ReminderDataSource(Enumerable.Empty<PersonnelAccountabilityInfo>());
            }

        }

        public void OnHide()
        {
            events.OnUpdateHandler -= onUpdate;
        }
    }
}
