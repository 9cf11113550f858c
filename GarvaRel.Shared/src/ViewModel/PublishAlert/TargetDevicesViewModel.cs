/*
 * Keeps a device selection keyed by device common name, apart from the scenario's own devices, and
 * turns it into grouped list rows for the screen. Init copies each device's Selected flag into the
 * working selection and builds the rows. The serialized form lets the screen save and restore the
 * selection, and single toggles update both the map and the matching row without a rebuild. Only
 * UpdateTargetDevices writes the choice back to the scenario's devices, so leaving without calling
 * it leaves them unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaRel.Shared.Model.Publish;
using Newtonsoft.Json;

namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    /// <summary>
    /// The personal devices an alert is delivered to, grouped by device group. The choice is
    /// made on a working copy and written to the scenario only when the operator is done.
    /// </summary>
    public class TargetDevicesViewModel : ViewModel
    {
        private readonly PublishAlertContext context;
        private readonly Action reloadData;
        private Dictionary<string, bool> workingSelection = new Dictionary<string, bool>();

        public TargetDevicesViewModel(PublishAlertContext context, Action reloadData)
        {
            this.context = context;
            this.reloadData = reloadData;
        }

        public List<BaseEntry> TargetDevicesList { get; private set; } = new List<BaseEntry>();

        /// <summary>
        /// Falls back to an empty dictionary when no scenario or template is loaded, so Init
        /// produces no rows and UpdateTargetDevices changes nothing.
        /// </summary>
        private Dictionary<string, Network.DataTransfer.Iws.TargetDevice> Devices =>
            context.Scenario?.AlertTemplate?.Devices ?? new Dictionary<string, Network.DataTransfer.Iws.TargetDevice>();

        public void Init()
        {
            workingSelection = Devices.ToDictionary(d => d.Key, d => d.Value.Selected);
            Rebuild();
        }

        public string GetSerializedWorkingDeviceDictionary() => JsonConvert.SerializeObject(workingSelection);

        public void UpdateWorkingDeviceDictionary(string serializedSelection)
        {
            // A JSON null yields an empty map rather than null, so later lookups and
            // IsAnyDeviceTargetted keep working.
            workingSelection = JsonConvert.DeserializeObject<Dictionary<string, bool>>(serializedSelection) ?? new Dictionary<string, bool>();
            Rebuild();
        }

        public void UpdateWorkingDeviceDictionary(string deviceCommonName, bool isSelected)
        {
            workingSelection[deviceCommonName] = isSelected;
            var entry = TargetDevicesList.OfType<ListEntry>().FirstOrDefault(e => e.CommonName == deviceCommonName);
            if (entry != null)
            {
                entry.IsSelected = isSelected;
            }
        }

        public bool IsAnyDeviceTargetted() => workingSelection.Values.Any(selected => selected);

        public void UpdateTargetDevices()
        {
            foreach (var device in Devices)
            {
                // A device missing from the working selection is cleared, not left as it was. For
                // example, a device absent from a restored map ends up unselected.
                device.Value.Selected = workingSelection.TryGetValue(device.Key, out var selected) && selected;
            }
        }

        private void Rebuild()
        {
            var rows = new List<BaseEntry>();
            // Devices without a group name fall under a header with an empty name, which sorts
            // first because the empty string orders before any other key.
            foreach (var group in Devices.Values.GroupBy(d => d.DeviceGroupName ?? string.Empty).OrderBy(g => g.Key))
            {
                rows.Add(new Header { Name = group.Key });
                rows.AddRange(group.OrderBy(d => d.DeviceName).Select(d => new ListEntry
                {
                    Name = d.DeviceName,
                    CommonName = d.DeviceCommonName,
                    IsSelected = workingSelection.TryGetValue(d.DeviceCommonName, out var selected) && selected,
                }));
            }
            TargetDevicesList = rows;
            reloadData?.Invoke();
        }
    }
}
