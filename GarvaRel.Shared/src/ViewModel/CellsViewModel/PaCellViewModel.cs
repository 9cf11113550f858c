/*
 * Shows one personnel accountability message as a row: its trimmed title, the time it was sent
 * placed into a localized sentence, and its description. The info object is fixed at construction
 * and read on each access.
 */
using System;
using GarvaRel.Shared.Model.PersonnelAccountability;
using GarvaRel.Shared.Utils;
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class PaCellViewModel : DetailsRowDescriptor
    {
        private readonly PersonnelAccountabilityInfo info;

        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.PaCell;
            }
        }

        public PaCellViewModel(PersonnelAccountabilityInfo info)
        {
            this.info = info;
        }

        public string Title
        {
            get
            {
                return info.Title.Trim();
            }
        }

        public string Time
        {
            get
            {
                // The localized time fills the resource string's format slot, so the sentence's
                // wording and word order come from resources.
                return string.Format(Res.strings.sent_message_related_messages, info.When.ToLocalizedString());
            }
        }

        public string Body
        {
            get
            {
                return info.Description;
            }
        }
    }
}
