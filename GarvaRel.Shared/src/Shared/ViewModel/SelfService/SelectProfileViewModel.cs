/*
 * Supplies the select-profile screen's texts and the configured organizations whose profile page
 * is enabled.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.Registration;
using Res;
using Shared.Network;
using System.Collections.Generic;

namespace Shared.ViewModel.SelfService
{
    public class SelectProfileViewModel : GarvaRel.Shared.ViewModel.ViewModel
    {
        public string SelectProfileMessage => strings.select_profile_header;
        public string ActionBarTitle => strings.select_profile;

        /// <summary>
        /// Rebuilt from OrganizationConnection.Configurations on each read. It checks only
        /// IsMyProfilePageEnabled, not IsMyProfileSupported.
        /// </summary>
        public List<Organization> ConnectedOrganizations
        {
            get
            {
                var connectedOrganizations = new List<Organization>();
                foreach (Organization item in OrganizationConnection.Configurations.Values)
                {

                    if (item.IsMyProfilePageEnabled)
                    {
                        connectedOrganizations.Add(item);
                    }
                }

                return connectedOrganizations;
            }
        }

        public SelectProfileViewModel()
        {

        }
    }
}
