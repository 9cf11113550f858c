/*
 * One-button dialog for an expired version, using the expired title and message with the upgrade
 * label as its button; both remaining arguments are null.
 */
using Res;

namespace GarvaRel.Shared.ViewModel.DialogViewModels
{
    public class VersionExpierdViewModel : OneButtonDialogViewModel
    {
        public VersionExpierdViewModel() : base(strings.version_expired_title, strings.version_expired_message, strings.expiration_alert_upgrade_label, null, null)
        {
        }
    }
}
