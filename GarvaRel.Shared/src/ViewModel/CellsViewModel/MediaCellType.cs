/*
 * Media cell kinds; there is only one, ReportType.
 */
namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public enum MediaCellType
    {
        ReportType
    }
}
