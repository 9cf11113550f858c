/*
 * Static pass-throughs that resolve IPlatformFeatures from the default DI container on every call
 * and return its answer unchanged. Shared code can then query feature switches and IWS client
 * settings without holding a reference. Nothing is cached, so whichever implementation is
 * registered at call time answers.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Asks the registered platform features whether a feature is on.
    /// </summary>
    public static class PlatformFeaturesExtensions
    {
        /// <summary>
        /// Resolved anew on each access rather than kept in a field.
        /// </summary>
        private static IPlatformFeatures Features => DiContainer.Default.Resolve<IPlatformFeatures>();

        public static bool EnablePersonalAlertButtonMenu() => Features.EnablePersonalAlertButtonMenu();

        public static string IWSAPIClientID() => Features.IWSAPIClientID();

        public static string IWSAPIRedirectURI() => Features.IWSAPIRedirectURI();

        public static bool IsAPISupportedForEndAlert() => Features.IsEndAlertAPISupported();

        public static bool IsAPISupportedForTargetUsers() => Features.IsTargetUserAPISupported();

        public static bool IsCollaborationSupported() => Features.IsCollaborationSupported();

        public static bool IsJailbreakEnabledForVPS() => Features.IsJailbreakEnabledForVPS();

        public static bool IsMyProfileEnabled() => Features.IsMyProfileEnabled();

        public static bool IsReportingApiSupported(this PublishEvent publishEvent) => Features.IsReportingApiSupported(publishEvent);
    }
}
