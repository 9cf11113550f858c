/*
 * Exposes one organization, chosen by ID at construction, along with the action bar texts for its
 * details screen. The organization is looked up in the shared configurations on every access, so
 * it follows changes there.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    public class OrganizationDetailsViewModel : ViewModel
    {
        private int organizationId;
        public Organization Organization
        {
            // A missing ID logs an error and returns null, so the title then shows empty brackets.
            get
            {
                if (OrganizationConnection.Configurations.ContainsKey(organizationId))
                {
                    return OrganizationConnection.Configurations[organizationId];
                }

                Logger.Error("Organization does not found for the ID: " + organizationId);
                return null;
            }
        }

        public string ActionBarTitle => $"[{Organization?.Name}]";

        public string ActionBarSubTitle => strings.organization_details;

        public string ActionBarRightButtonText => strings.select_button_text;

        public OrganizationDetailsViewModel(int organizationId)
        {
            this.organizationId = organizationId;
        }

    }
}
