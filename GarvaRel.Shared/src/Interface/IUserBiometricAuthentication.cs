/*
 * Biometric login contract scoped per Organization. Two stored flags, the biometric setting and
 * the user's preference, each have an async update and a synchronous read. Authentication reports
 * its outcome as an Error value.
 */
using GarvaRel.Shared.Model;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Db;

namespace GarvaRel.Shared.Interface
{
    public interface IUserBiometricAuthentication
    {
        Task<bool> IsAppSupportsBiometricAuthAsync(Organization organization);
        Task<Error> AuthenticateUserUsingBiometricAsync();
        Task UpdateBiometricSettingInDBAsync(Organization organization, bool biometricAuthStatus);
        Task UpdateUserPreferenceForBiometricAuthInDBAsync(Organization organization, bool userPref);
        bool GetUserPreferenceForBiometricAuth(Organization organization);
        bool GetUserSettingsForBiometricAuthentication(Organization organization);
    }
}
