/*
 * Gives a publish event's cell its status and title. UpdateEvent replaces the event the properties
 * read, and the constructor calls it after the base class has taken the event.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class PublishCellViewModel : BaseCellViewModel
    {
        PublishEvent publishEvent;
        public PublishCellViewModel(PublishEvent ev) : base(ev)
        {
            UpdateEvent(ev);
        }

        public void UpdateEvent(PublishEvent ev)
        {
            publishEvent = ev;
        }

        public UserEventStatus Status
        {
            get
            {
                return publishEvent.Status;
            }
        }

        public string EventTitle
        {
            get
            {
                // Any status other than Failed, including in progress, uses the published wording
                // with the event's title filled in. A failure shows a fixed message without the
                // title.
                if (publishEvent.Status != UserEventStatus.Failed)
                {
                    return string.Format(Res.strings.published_an_alert_title_format, publishEvent.Title);
                }
                else
                {
                    return Res.strings.publish_alert_failed_format;
                }
            }
        }
    }
}
