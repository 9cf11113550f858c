
/*
 * Describes the heading row that introduces related information in a details list, using fixed
 * localized text.
 */
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class RelatedInfoCellViewModel:DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.RelatedInfoCell;
            }
        }

        /// <summary>
        /// Read from resources on each access, so it follows the current localization.
        /// </summary>
        public string Text { get
            {
                return Res.strings.related_information;
            }
        
        }
    }
}
