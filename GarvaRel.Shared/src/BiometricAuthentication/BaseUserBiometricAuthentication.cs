/*
 * Decides whether biometric sign-in can be offered for an organization, shows the platform prompt
 * through the Plugin.Fingerprint library, and turns the prompt's result into an app Error value.
 * It also stores the biometric setting and the user's preference as flags on the Organization
 * record, through the IDao resolved from DiContainer. IsAppSupportsBiometricAuthenticationAsync
 * runs its checks in order and stops at the first one that fails. AuthenticateUsingBiometricAsync
 * is protected, so subclasses start the prompt and get back only the mapped Error.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Res;
using System;
using global::Shared.Interface;
using global::Shared.Utils;
using System.Threading.Tasks;

namespace GarvaRel.Shared.BiometricAuthentication
{
    public abstract class BaseUserBiometricAuthentication
    {
        private readonly Version MinBiometricAuthenicationSupportVersion = new Version(7, 10, 0, 0);

        /// <summary>
        /// The organization must not be null: the version check reads it outside any try block. The
        /// device check awaits the plugin, so it runs only after the connection and version checks
        /// pass. Publishing and operator flags come last, and any false check returns false at
        /// once.
        /// </summary>
        public async Task<bool> IsAppSupportsBiometricAuthenticationAsync(Organization organization)
        {
            if (OrganizationConnection.Instance == null)
                return false;
            
            if (!IsIWSSupportedBiometricAuthentication(organization))
                return false;

            if (!await IsBiometricEnabledInDeviceAsync())
                return false;

            if (!organization.IsPublishingEnabled || !organization.User.IsOperator) 
                return false;

            return true;
        }

        /// <summary>
        /// Both plugin calls pass false for the library's alternative-authentication flag. A status
        /// other than Available fails the first check without making the second call.
        /// </summary>
        private async Task<bool> IsBiometricEnabledInDeviceAsync()
        {
            // Check if TouchID is avaiable from DeviceHardware and iOS is defined as enabled
            var checkSupportBiometric = await CrossFingerprint.Current.GetAvailabilityAsync(false);
            if (checkSupportBiometric != FingerprintAvailability.Available)
                return false;

            // Check if TouchID and/or Face ID is available to use
            var availableBiometricAuth = await CrossFingerprint.Current.IsAvailableAsync(false);
            if (!availableBiometricAuth)
                return false;

            return true;
        }

        protected async Task<Error> AuthenticateUsingBiometricAsync()
        {
            var authRequestConfig = 
                new AuthenticationRequestConfiguration(ResourceManager.biometric_authentication_title, Res.strings.biometric_authentication_hint_text);

            // The platform name must equal "iOS" exactly, since Equals is case-sensitive. Only
            // then does the prompt get a fallback title and allow alternative authentication;
            // every other platform gets biometrics alone.
            if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("iOS"))
            { 
                authRequestConfig.FallbackTitle = Res.strings.biometric_auth_fallback_title;
                authRequestConfig.AllowAlternativeAuthentication = true;
            }
            else
            {
                authRequestConfig.AllowAlternativeAuthentication = false;
            }

            var authResult = await CrossFingerprint.Current.AuthenticateAsync(authRequestConfig);

            return MapErrorCode(authResult);
        }

        /// <summary>
        /// Success is also returned as an Error value (IWSAPIAuthenticationSuccess), so callers
        /// compare against that value rather than check for null. Any status not listed falls to
        /// the default and becomes BiometricAuthFailed.
        /// </summary>
        Error MapErrorCode(FingerprintAuthenticationResult result)
        {
            Error error;
            switch (result.Status)
            {
                // The user canceled the authentication.
                case FingerprintAuthenticationResultStatus.Canceled:
                    error = Error.BiometricAuthCancelledByUser;
                    break;

                // The user was authenticated.
                case FingerprintAuthenticationResultStatus.Succeeded:
                    error = Error.IWSAPIAuthenticationSuccess;
                    break;

                // Too many failed attempts. The user has been blocked from using Touch/Face ID for some time.
                case FingerprintAuthenticationResultStatus.TooManyAttempts:
                    error = Error.BiometricTooManyAttempts;
                    break;

                // The UI was cancelled by the system or an iOS may have been switched to background.
                case FingerprintAuthenticationResultStatus.UnknownError:
                    error = Error.BiometricUICancelledBySystem;
                    break;

                // Some other error occurred.
                case FingerprintAuthenticationResultStatus.Failed:
                    {
                        // The message is trimmed and upper-cased before the exact comparison, so "
                        // Fingerprint operation canceled. " matches and is treated as a system
                        // cancel, while any other failure text becomes BiometricAuthFailed.
                        if (string.Equals(result.ErrorMessage.Trim().ToUpper(), "FINGERPRINT OPERATION CANCELED."))
                        {
                            error = Error.BiometricUICancelledBySystem;
                        }
                        else
                        {
                            error = Error.BiometricAuthFailed;
                        }
                        break;
                    }
                default:
                    error = Error.BiometricAuthFailed;
                    break;
            }

            return error;
        }


        /// <summary>
        /// A null organization skips the assignment but is still passed to dao.Update. Any
        /// exception is logged with its message only and not rethrown, so the caller cannot tell
        /// whether the write succeeded.
        /// </summary>
        public async Task UpdateBiometricAuthSettingInDBAsync(Organization organization, bool biometricAuthStatus)
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            try
            {
                // Update DB
                if (organization != null)
                    organization.UserSettingsForBiometricAuth = biometricAuthStatus;
                await dao.Update(organization);
                Logger.Info($"Biometric Authentication settings:{biometricAuthStatus}");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }


        /// <summary>
        /// Same write-and-log pattern as the settings update, but for the preference flag.
        /// Exceptions are swallowed after logging.
        /// </summary>
        public async Task UpdateUserPrefForBiometricAuthInDBAsync(Organization organization, bool userPref)
        {
            var dao = DiContainer.Default.Resolve<IDao>();
            try 
            { 
                // Update DB
                if (organization != null)
                    organization.UserPrefForBiometricAuth = userPref;
                await dao.Update(organization);
                Logger.Info($"Biometric Authentication Preference:{userPref}");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }   
        }

        /// <summary>
        /// A version string that cannot be parsed, or a failing Version constructor, is logged and
        /// counts as unsupported, so the support check returns false instead of throwing.
        /// </summary>
        private bool IsIWSSupportedBiometricAuthentication(Organization organization)
        {
            var iwsVersionString = organization.IwsVersion;

            try
            {
                Logger.Verbose("IWS version: " + iwsVersionString);
                var iwsVersion = new Version(TextUtils.ParseSemVer(iwsVersionString));
                return iwsVersion >= MinBiometricAuthenicationSupportVersion;
            }
            catch (Exception e)
            {
                Logger.Error("Failed to parse IWS version.", e);
                return false;
            }
        }

        public bool GetUserPreferenceForBiometricAuth(Organization organization)
        {
            return organization.UserPrefForBiometricAuth;
        }

        public bool GetUserSettingsForBiometricAuthentication(Organization organization)
        {
            return organization.UserSettingsForBiometricAuth;
        }
    }
}
