/*
 * Tells entry rows apart from header rows in the target device list.
 */
namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    public enum TargetDeviceRowType
    {
        ListEntry,
        Header
    }
}
