/*
 * Saves the push token the OS hands over and, when the new registration flow is on, registers it
 * with the organization connection now or sets ShouldUpgradeToFCM so it can be registered later.
 * InitAsync sets that flag before calling RegisterDeviceAddress and clears it afterwards.
 * RegisterDeviceAddessForFCMUpgradeAsync later retries with the stored RegistrationToken once a
 * connection exists.
 */
using System.Threading.Tasks;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.FCM
{
    public class PushNotificationManager
    {

        public static async Task InitAsync(string pushToken)
        {
            Logger.Verbose("Got push token from OS: " + pushToken);

            // Nothing further happens unless SetRegistrationToken returns true.
            if (Settings.Instance.SetRegistrationToken(pushToken))
            {

                // With the new flow off, the token is saved but not registered, and the flag is
                // left untouched.
                if (!Settings.Instance.UpgradeToNewRegistrationFlow) return;

                // A live connection registers the token at once; ShouldUpgradeToFCM stays set on
                // this path only if that call throws.
                if (OrganizationConnection.Instance != null)
                {
                    Settings.Instance.ShouldUpgradeToFCM = true;
                    await OrganizationConnection.Instance.RegisterDeviceAddress(pushToken, Settings.Instance.PrimaryOrganizationId);
                    Settings.Instance.ShouldUpgradeToFCM = false;
                }
                else if (Settings.Instance.ConnectedOrganizations.Count != 0)
                {
                    // No live connection, but at least one organization: flag the token for the
                    // later upgrade call. With no organizations, nothing is flagged.
                    Logger.Warn("Push token changed but active organization is not connected yet.");
                    Settings.Instance.ShouldUpgradeToFCM = true;
                }
            }
        }

        public static async Task RegisterDeviceAddessForFCMUpgradeAsync()
        {
            try
            {
                // Needs both the flag and a live connection; otherwise this returns without any
                // change.
                if (Settings.Instance.ShouldUpgradeToFCM && OrganizationConnection.Instance != null)
                {
                    await OrganizationConnection.Instance.RegisterDeviceAddress(Settings.Instance.RegistrationToken, Settings.Instance.PrimaryOrganizationId);
                    Settings.Instance.ShouldUpgradeToFCM = false;
                }
            }
            catch (System.Exception ex)
            {
                // The flag stays set because the clearing line was skipped, so a later call
                // retries as well.
                Settings.Instance.ShowPushTokenChangedMessage = true;
                Logger.Error("Error occured in Registering Device Address. Will ask user to disconnect and connect:" + ex.Message);
            }
        }
    }
}
