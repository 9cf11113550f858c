/*
 * Builds the dialog for moving to another organization. The body names the current primary
 * organization and the target, and the second button reads switch when already connected and
 * connect otherwise.
 */
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class SwitchOrganizationDialogViewModel : DialogModel
    {
        public SwitchOrganizationDialogViewModel(string switchToOrgName)
              : base(
                Res.strings.switch_to_the_new_organization,
                CreateBodyText(switchToOrgName),
                new[]
                {
                    Res.strings.cancel,
                    OrganizationConnection.IsConnected?Res.strings.switch_label:Res.strings.connect
                })
        { }

        /// <summary>
        /// The current organization name is read when the dialog is constructed, not when it is
        /// shown.
        /// </summary>
        private static string CreateBodyText(string connectingToOrgName)
        {
            var currentOrgName = OrganizationConnection.Instance.PrimaryOrganization.Name;
           return string.Format(Res.strings.add_additional_organization_message, currentOrgName, connectingToOrgName);
        }
    }
}
