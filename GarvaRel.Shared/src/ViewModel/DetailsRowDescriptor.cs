/*
 * Base descriptor for a row in an event details list: RowType picks which cell to render and
 * DescriptorEvent carries the event it shows.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class DetailsRowDescriptor:ViewModel
    {

        public enum GeneralRowType
        {
            OneLinerCell,
            BoldedCell,
            DisclosureCell,
            ContactCell,
            MediaSendCell,
            HeaderCell,
            CategoryCell,
            RelatedInfoCell,
            EventReplyCell,
            MapCell,
            PaCell,
            EventButtonCell,
            AlertAttachmentCell,
            SubTitleCell
        }

        public enum MediaRowType
        {
            Media,
            Text
        }

        public IEvent DescriptorEvent { get; set; }

        /// <summary>
        /// Only usable when DescriptorEvent is an Alert: for any other event the as cast gives null
        /// and reading Url throws.
        /// </summary>
        public string EventUrl =>  (this.DescriptorEvent as Alert).Url;

        public virtual GeneralRowType RowType { get; set; }
    }
}
