/*
 * Handles a change in an organization's user authentication method, and smart-card authentication
 * failures. ShowAsync compares the previous and the current method. When they differ, it deletes
 * the stored tokens, records and persists the new method, and, if biometric sign-in is supported
 * and enabled, shows a smart-card notice and then turns the biometric setting off.
 * ShowAuthFailureDialogAsync builds its dialog from the API context's smart-card error and returns
 * the chosen button, or -1 when there is no connection.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Res;
using Shared.Interface;

namespace GarvaRel.Shared.ViewModel
{
    public class UserAuthenticationViewModel : ViewModel
    {
        public UserAuthenticationViewModel()
        {
        }

        /// <summary>
        /// set current auth method as previus auth method and when user login again with that org then it show the pop-up
        /// </summary>       
        public async Task ShowAsync(Organization organization)
        {
            if (OrganizationConnection.Instance == null)
                return;

            // The tokens are deleted before PrevUserAuthMethod is updated and saved. If deletion
            // throws, the stored record still holds the old method, so the next call sees the
            // change again and retries.
            if (organization.PrevUserAuthMethod != organization.UserAuthMethod)
            {
                Logger.Info(string.Format("User Authentication type changed from {0} to {1}",organization.PrevUserAuthMethod,organization.UserAuthMethod));
                await OrganizationConnection.Instance.GetAPIContext(organization.Id).DeleteAccessTokenFromDBAsync(organization.Id, organization.Code);
                Logger.Info("Access token and refresh token deleted from Db for connected org");
                organization.PrevUserAuthMethod = organization.UserAuthMethod;
                await DiContainer.Default.Resolve<IDao>().Update(organization);

                // Both checks must pass; the settings check runs only when the app supports
                // biometric authentication for this organization.
                if (await DiContainer.Default.Resolve<IUserBiometricAuthentication>().IsAppSupportsBiometricAuthAsync(organization)
                    && DiContainer.Default.Resolve<IUserBiometricAuthentication>().GetUserSettingsForBiometricAuthentication(organization))
                {
                    await ShowDialogAsync(strings.smart_card_authentication_title, strings.smart_card_authentication_message, new string[] { strings.OK }, null);
                    // The biometric setting is turned off only after the notice dialog has been
                    // awaited.
                    await DiContainer.Default.Resolve<IUserBiometricAuthentication>().UpdateBiometricSettingInDBAsync(organization, false);
                }
            }
        }

        public async Task<int> ShowAuthFailureDialogAsync(int orgId)
        {
            if (OrganizationConnection.Instance != null)
            {
                Logger.Info("Certificate authentication fails, check user wants to continue using Username and Password");
                DialogModel dialogModel = new DialogModel(Errors.BySpecialStatusCode(OrganizationConnection.Instance.GetAPIContext(orgId).SmartCardAuthError));
                return await ShowDialogAsync(dialogModel);
            }

            // -1 signals that there is no connection, separately from a dialog button index.
            return -1;
        }
    }
}
