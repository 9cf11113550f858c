using Res;

namespace GarvaRel.Shared.ViewModel.DialogViewModels
{
    /// <summary>
    /// Asks to go to the settings to give a permission the app needs; the right button opens
    /// them.
    /// </summary>
    public class PermissionCustomDialogViewModel : TwoButtonDialogViewModel
    {
        public PermissionCustomDialogViewModel(string title, string message, string rightButtonText)
            : base(title, message, strings.cancel, rightButtonText)
        {
        }
    }

    /// <summary>
    /// Asks the operator to confirm publishing an alert; the right button publishes.
    /// </summary>
    public class PublishAlertConfirmationDialogViewModel : TwoButtonDialogViewModel
    {
        public PublishAlertConfirmationDialogViewModel(string message)
            : base(strings.publish_confirmation_title, message, strings.cancel, strings.publish)
        {
        }
    }

    /// <summary>
    /// Asks to confirm deleting the organization from the device; the right button deletes.
    /// </summary>
    public class DeleteOrganizationDialogViewModel : TwoButtonDialogViewModel
    {
        public DeleteOrganizationDialogViewModel()
            : base(strings.delete_title, strings.delete_message, strings.cancel, strings.delete)
        {
        }
    }

    /// <summary>
    /// Asks to confirm disconnecting from the named organization; the right button disconnects.
    /// </summary>
    public class DisconnectFromOrganizationDialogViewModel : TwoButtonDialogViewModel
    {
        public DisconnectFromOrganizationDialogViewModel(string organizationName)
            : base(strings.disconnect_title, strings.disconnect_message.Replace("%s", organizationName), strings.cancel, strings.disconnect)
        {
        }
    }
}
