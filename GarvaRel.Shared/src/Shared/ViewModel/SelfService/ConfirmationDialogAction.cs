namespace Shared.ViewModel.SelfService
{
    /// <summary>
    /// The buttons of the unsaved-changes dialog, by index: stay, or leave and drop the changes.
    /// </summary>
    public enum ConfirmationDialogAction
    {
        Cancel = 0,
        Discard = 1
    }
}
