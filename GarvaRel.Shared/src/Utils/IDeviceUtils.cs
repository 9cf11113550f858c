/*
 * Device helpers: client type and full app version, logging of device info, writing keyed values
 * to storage, XCover model checks, control of background tasks and removal of a stored alert id.
 */
namespace GarvaRel.Shared.Utils
{
    public interface IDeviceUtils
    {
        string GarvarelClientType();
        string ApplicationFullVersion { get; }
        string LogDeviceInfo();
        void WriteValueInStorage(string key, string value);
        bool IsXCover5Device { get; }
        bool IsXCoverProDevice { get; }
        /// <summary>
        /// The flag chooses whether to end the background task rather than start one.
        /// </summary>
        void ExecuteBackgroundTask(bool endBackgroundTask);
        void RemoveAlertIdEntryFromUserDefaults(string messageId);
    }
}
