using System.Threading.Tasks;

namespace GarvaRel.Shared.JailbreakDetection
{
    /// <summary>
    /// Defined contract between business logic and host to intimate the jailbreak
    /// detection and related actions like crash etc
    /// </summary>
    public interface IJailbreakIntimationUi
    {
        /// <summary>
        /// Async form of the check, for the UI side.
        /// </summary>
        Task<bool> IsDeviceJailbroken();
        /// <summary>
        /// Shows the security dialog.
        /// </summary>
        Task ShowSecurityDialogAsync();
    }
}
