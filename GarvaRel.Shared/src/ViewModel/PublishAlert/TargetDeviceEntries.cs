namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    /// <summary>
    /// A row of the personal devices list: a device group header or a device.
    /// </summary>
    public abstract class BaseEntry
    {
        public abstract TargetDeviceRowType RowType { get; }
        public string Name { get; set; }
    }

    public class Header : BaseEntry
    {
        public override TargetDeviceRowType RowType => TargetDeviceRowType.Header;
    }

    public class ListEntry : BaseEntry
    {
        public override TargetDeviceRowType RowType => TargetDeviceRowType.ListEntry;
        public string CommonName { get; set; }
        public bool IsSelected { get; set; }
    }
}
