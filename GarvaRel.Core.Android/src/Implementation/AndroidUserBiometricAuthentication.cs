/*
 * Exposes the shared biometric logic through IUserBiometricAuthentication: each interface method
 * awaits a differently named BaseUserBiometricAuthentication method with the same arguments and
 * passes its result back unchanged.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using GarvaRel.Shared;
using GarvaRel.Shared.BiometricAuthentication;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class AndroidUserBiometricAuthentication : BaseUserBiometricAuthentication, IUserBiometricAuthentication
    {
        public async Task<Error> AuthenticateUserUsingBiometricAsync()
        {
            return await base.AuthenticateUsingBiometricAsync();
        }

        public async Task<bool> IsAppSupportsBiometricAuthAsync(Shared.Model.Organization organization)
        {
            return await base.IsAppSupportsBiometricAuthenticationAsync(organization);
        }

        /// <summary>
        /// Stores the organization's biometric authentication setting, which is kept apart from the
        /// user's own preference written by the next method.
        /// </summary>
        public async Task UpdateBiometricSettingInDBAsync(Shared.Model.Organization org, bool biometricAuthStatus)
        {
            await base.UpdateBiometricAuthSettingInDBAsync(org, biometricAuthStatus);
        }

        /// <summary>
        /// Stores the user's own choice for biometric login for the given organization, separate
        /// from the organization setting above.
        /// </summary>
        public async Task UpdateUserPreferenceForBiometricAuthInDBAsync(Shared.Model.Organization organization, bool userPref)
        {
            await base.UpdateUserPrefForBiometricAuthInDBAsync(organization, userPref);
        }
    }
}
