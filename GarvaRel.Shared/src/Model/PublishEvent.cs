/*
 * Represents a published alert whose title, body, URL, type and severity are copied from an
 * AlertTemplate when it is constructed. AlertId, Auid and HasEnded are filled in afterwards. The
 * event is not removed on cancel, and Type is kept out of the table.
 */
using GarvaRel.Shared.Model.Iws;

using SQLite;

namespace GarvaRel.Shared.Model
{
    public class PublishEvent : EventWithStatus
    {
        [Ignore]
        public override EventType Type { get { return EventType.Publish; } }

        public override bool ShouldRemoveOnCancel { get { return false; } }

        public string Title { get; set; }

        public string Body { get; set; }

        public string AlertType { get; set; }

        public string Severity { get; set; }

        public string Url { get; set; }

        public string AlertId { get; set; }

        public string Auid { get; set; }

        public bool HasEnded { get; set; }

        /// <summary>
        /// Used when an instance is created without a template, for example when a row is loaded.
        /// </summary>
        public PublishEvent()
        {
        }


        /// <summary>
        /// The template must be non-null; its values are copied once, so later template changes are
        /// not reflected.
        /// </summary>
        public PublishEvent(int organizationId, AlertTemplate alertTemplate) : base( organizationId )
        {
            Title = alertTemplate.Title;
            Body = alertTemplate.Body;
            Url = alertTemplate.Url;
            AlertType = alertTemplate.Type;
            Severity = alertTemplate.Severity;
        }
    }
}
