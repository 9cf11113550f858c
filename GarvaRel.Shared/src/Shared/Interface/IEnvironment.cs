/*
 * Platform services that shared code calls: file paths, platform names, console output, OAuth and
 * smart-card login, device maker, the location permission check and a debug flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using static GarvaRel.Shared.Registration.AutomationEmailVerifier;
using GarvaRel.Shared.Services.AuthService;

namespace Shared.Interface
{
    public interface IEnvironment
    {
        /// <summary>
        /// Maps string keys to UserAndDevice, a type nested in AutomationEmailVerifier that the
        /// using static at the top brings into scope.
        /// </summary>
        Dictionary<string, UserAndDevice> EmailHashes { get; }

        string WorkingFolderPath();

        string WorkingDocumentsPath();

        bool IsRefreshScreenRequired();

        void WriteToConsole(string value);

        string PlatformCode();

        string PlatformName();

        /// <summary>
        /// Starts OAuth login through the given CustomOAuth2Authenticator; it returns nothing, so
        /// the outcome must come back through the authenticator.
        /// </summary>
        void OAuthLogin(CustomOAuth2Authenticator authenticator);

        bool IsDEBUG { get; }

        Task SmartCardAuthenticationAsync(System.Uri uri);
        string Manufacturer();
        bool CheckLocationPermission();

    }
}
