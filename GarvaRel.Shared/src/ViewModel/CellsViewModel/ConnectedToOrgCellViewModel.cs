/*
 * Gives a connected-to-organization event cell the organization's name and icon. Each read looks
 * up the event's organization id in the shared OrganizationConnection configuration table, so
 * nothing is cached and the values follow the connection and its configurations.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
namespace GarvaRel.Shared.ViewModel.CellsViewModel {
    public class ConnectedToOrgCellViewModel {
        GarvaRel.Shared.Model.ConnectedToOrganizationEvent ev;
        public string OrganizationName {
            get {
                // When not connected, or when the id has no configuration entry, the name is an
                // empty string rather than null.
                if (GarvaRel.Shared.Utils.OrganizationConnection.IsConnected) {
                    GarvaRel.Shared.Model.Organization organizationModel = null;
                    if (GarvaRel.Shared.Utils.OrganizationConnection.Configurations.TryGetValue(ev.OrganizationId, out organizationModel)) {
                        return organizationModel.Name;
                    }
                    else {
                        return string.Empty;
                    }
                }
                else {
                    return string.Empty;
                }

            }
        }

        public OrganizationIcon OrgIcon {
            get {
                // Mirrors OrganizationName, but here the fallback is null, so views must handle a
                // missing icon.
                if (GarvaRel.Shared.Utils.OrganizationConnection.IsConnected) {
                    GarvaRel.Shared.Model.Organization organizationModel = null;
                    if (GarvaRel.Shared.Utils.OrganizationConnection.Configurations.TryGetValue(ev.OrganizationId, out organizationModel)) {
                        return organizationModel.Icon;
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }

            }
        }

        public ConnectedToOrgCellViewModel(GarvaRel.Shared.Model.ConnectedToOrganizationEvent ev) {
            this.ev = ev;
        }
    }
}
