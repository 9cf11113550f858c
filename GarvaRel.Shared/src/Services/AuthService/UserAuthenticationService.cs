namespace GarvaRel.Shared.Services.AuthService
{
    using System;
    using System.Threading.Tasks;
    using GarvaRel.Shared;
    using GarvaRel.Shared.ErrorManagement;
    using GarvaRel.Shared.Interface;
    using GarvaRel.Shared.Model;
    using GarvaRel.Shared.Utils;
    using Shared.Services.AuthService;

    /// <summary>
    /// User authentication service.
    /// </summary>
    public class UserAuthenticationService : BaseAPIService
    {
        /// <summary>
        /// Performs the authentication if required. This decides based on Organization auth settings and biometric authentication
        /// </summary>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        /// <param name="checkUserPrefAsync">Action to check user pref async if needed. 0 for yes and any other for no.</param>
        /// <param name="checkFallbackAuthenticationPrefAsync">Action to check fallback authentication pref async if needed</param>
        /// <param name="blnCheckBiometricAuth">Used in special cases to skip checking biometric authentication</param>
        /// <returns>The perform authentication if needed async.</returns>
        public async Task<Error> PerformAuthenticationIfNeededAsync(int orgId, string orgCode, Func<Task<int>> checkUserPrefAsync, Func<int, Task<bool>> checkFallbackAuthenticationPrefAsync, bool blnCheckBiometricAuth = true)
        {
            // The context is cached on the service for the smart-card path, which authenticates
            // through it and not through the APIContext singleton.
            this.context = OrganizationConnection.Instance.GetAPIContext(orgId);
            Organization org;
            if(!OrganizationConnection.Configurations.TryGetValue(orgId, out org))
            {
                // An unknown orgId falls back to the primary organization's settings. The orgId
                // and orgCode passed on are still the requested ones.
                org=OrganizationConnection.Instance.PrimaryOrganization;
            };
            // if the organization user authentication method is Smart Card, then authenticate user using derived credentials
            if (org.UserAuthMethod == UserAuthenticationMethod.SMARTCARD)
            {
                return await this.AuthenticateUserUsingDerivedCredentialsAsync(orgId, orgCode, checkFallbackAuthenticationPrefAsync);
            }

            // When biometrics are skipped, the call goes straight to password login, which also
            // clears the biometric flag.
            if (!blnCheckBiometricAuth)
            {
                return await this.AuthenticateUserUsingUsernamePasswordAsync(orgId, orgCode);
            }

            // If the app supports biometric authentication and the user has enabled it, then authenticate using biometric.
            var supportsBiometricAuthentication = await this.IsAppSupportedBiometricAuthentication(org);

            // An enabled biometric setting takes priority over asking the user.
            if (supportsBiometricAuthentication && DiContainer.Default.Resolve<IUserBiometricAuthentication>().GetUserSettingsForBiometricAuthentication(org))
            {
                return await this.AuthenticateUserUsingBiometricAsync(org);
            }

            // If app supports biometric authentication and user has not enabled biometric authentication following flow would be followed
            if (supportsBiometricAuthentication && DiContainer.Default.Resolve<IUserBiometricAuthentication>().GetUserPreferenceForBiometricAuth(org))
            {
                // ask user whether he would like to authenticate using biometric
                if (await checkUserPrefAsync?.Invoke() == 0)
                {
                    Logger.Info("User preference of using Touch ID/Face ID: Yes");

                    // The user signs in once interactively. Only on success is biometric sign-in
                    // turned on for the next time.
                    var result = await APIContext.Instance.AuthenticateAPIUserAsync(org.Id, org.Code);
                    if (result == Error.IWSAPIAuthenticationSuccess)
                    {
                        await DiContainer.Default.Resolve<IUserBiometricAuthentication>().UpdateBiometricSettingInDBAsync(org, true);
                    }

                    return result;
                }

                Logger.Info("User preference of using Touch ID/Face ID: Don't use");

                // if user does not wish to authenticate via Biometric, then trigger normal authentication
                await DiContainer.Default.Resolve<IUserBiometricAuthentication>().UpdateUserPreferenceForBiometricAuthInDBAsync(org, false);

                return await this.AuthenticateUserUsingUsernamePasswordAsync(orgId, orgCode);
            }

            return await this.AuthenticateUserUsingUsernamePasswordAsync(orgId, orgCode);
        }

        /// <summary>
        /// Determines whether this instance is app supported biometric authentication for the specified organization.
        /// </summary>
        /// <returns>True if app supports biometric authentication</returns>
        /// <param name="org">Org.</param>
        public async Task<bool> IsAppSupportedBiometricAuthentication(Organization org)
        {
            var isSupport = await DiContainer.Default.Resolve<IUserBiometricAuthentication>().IsAppSupportsBiometricAuthAsync(org);
            Logger.Verbose("App supports biometric authentication:" + isSupport);

            return isSupport;
        }

        /// <summary>
        ///  Updates the user biometric authentication settings. Also authenticates the user if the status is set to enable biometric authentication.
        /// </summary>
        /// <param name="organization">Organization to update biometric setting</param>
        /// <param name="bioAuthStatus">Biometric enable or disable status</param>
        /// <param name="handleFirstTimeAuth">Optional: Handle authentication process in first time use.</param>
        public async Task UpdateUserBiometricAuthSettingsAsync(Organization organization, bool bioAuthStatus, Action<bool> handleFirstTimeAuth = null)
        {
            // if biometric setting is toggled on, authenticate user and enable biometric authentication
            if (bioAuthStatus)
            {
                // Enabling biometrics needs a successful interactive sign-in first. Disabling it
                // saves without signing in.
                var result = await APIContext.Instance.AuthenticateAPIUserAsync(organization.Id, organization.Code);
                if (result != Error.IWSAPIAuthenticationSuccess)
                {
                    Logger.Info("Sign in using username and password failed,  did not enable biometric authentication");
                    handleFirstTimeAuth?.Invoke(false);

                    return;
                }

                Logger.Info("Sign in using username and password successful, enabled biometric authentication");
            }

            // update biometric setting
            await DiContainer.Default.Resolve<IUserBiometricAuthentication>().UpdateBiometricSettingInDBAsync(organization, bioAuthStatus);
            handleFirstTimeAuth?.Invoke(bioAuthStatus);
        }

        /// <summary>
        /// Authenticates the user using Biometric.
        /// </summary>
        /// <returns>The user using biometric status code.</returns>
        /// <param name="organization">Organization.</param>
        private async Task<Error> AuthenticateUserUsingBiometricAsync(Organization organization)
        {
            Logger.Info("Authenticate using Biometric");
            Error errorStatus = await DiContainer.Default.Resolve<IUserBiometricAuthentication>().AuthenticateUserUsingBiometricAsync();
            if (errorStatus == Error.IWSAPIAuthenticationSuccess)
            {
                //// set property to determine biometric login authentication 
                //// in cases where "Sign Out" in consent message we need to trigger username/password authentication IF biometric fails
                Logger.Info("Biometric Authentication: Successful");
                // This flag tells later flows that the session came from biometrics. Password
                // login resets it.
                organization.IsUserAuthenticatedViaBiometric = true;
            }
            else
            {
                Logger.Info("Biometric Authentication :" + errorStatus.ToString());
            }

            return errorStatus;
        }

        /// <summary>
        /// Authenticates the user using username and password.
        /// </summary>
        /// <returns></returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        private async Task<Error> AuthenticateUserUsingUsernamePasswordAsync(int orgId, string orgCode)
        {
            Logger.Info("Authenticate using username and password");

            //// resetting this going forward to help determine non biometric login otherwise it will default to true 
            //// and if fallback authentication is required during username and password authentication, it will fail.
            GetOrganization(orgId).IsUserAuthenticatedViaBiometric = false;

            return await this.AuthenticateIfNeededAsync(orgId, orgCode);
        }

        /// <summary>
        /// Authenticates the user using derived credentials.
        /// </summary>
        /// <returns>The user using derived credentials status code.</returns>
        /// <param name="orgId">Org identifier.</param>
        /// <param name="orgCode">Org code.</param>
        /// <param name="checkFallbackAuthenticationPrefAsync">Action to check fallback authentication pref async if needed</param>
        private async Task<Error> AuthenticateUserUsingDerivedCredentialsAsync(int orgId, string orgCode, Func<int, Task<bool>> checkFallbackAuthenticationPrefAsync)
        {
            Logger.Info("Authenticate using derived credentials");
            var org = GetOrganization(orgId);
            var apiAuthenticationStatus = await this.context.AuthenticateAPIUserAsync(orgId, orgCode);
            // Fallback is offered after a certificate failure, or after a cancel outside fallback
            // mode. This keeps a cancel inside password fallback from asking again.
            if (apiAuthenticationStatus == Error.CertificateAuthenticationFails ||
                (apiAuthenticationStatus == Error.IWSAPICancelled && !org.IsUserAuthenticationInFallbackMode))
            {
                // A null fallback callback makes the await throw here.
                if (await checkFallbackAuthenticationPrefAsync?.Invoke(orgId))
                {
                    // Fallback mode is set only for the time of the password login, so that flow
                    // can tell it is a fallback.
                    org.IsUserAuthenticationInFallbackMode = true;
                    apiAuthenticationStatus = await this.AuthenticateUserUsingUsernamePasswordAsync(orgId, orgCode);
                    org.IsUserAuthenticationInFallbackMode = false;
                }
                else
                {
                    apiAuthenticationStatus = Error.IWSAPICancelled;
                }
            }

            // This is cleared on every exit, so fallback mode never outlasts this call.
            org.IsUserAuthenticationInFallbackMode = false;
            return apiAuthenticationStatus;
        }

        private static Organization GetOrganization(int orgId)
        {
            Organization org;
            return OrganizationConnection.Configurations.TryGetValue(orgId, out org) ? org : OrganizationConnection.Instance.PrimaryOrganization;
        }
    }
}
