/*
 * Describes a subtitle row in a details list whose text the caller sets directly; beyond naming
 * its row type, it holds no logic.
 */
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class SubTitleViewModel : DetailsRowDescriptor
    {
        public override DetailsRowDescriptor.GeneralRowType RowType
        {
            get
            {
                return DetailsRowDescriptor.GeneralRowType.SubTitleCell;
            }
        }

        public string SubTitle { get; set; }
    }
}
