/*
 * Platform-specific feature switches. Most are parameterless booleans, IsReportingApiSupported
 * depends on a given PublishEvent, and two methods return IWS API client identifiers.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Interface
{
    public interface IPlatformFeatures
    {
        bool EnablePersonalAlertButtonMenu();
        string IWSAPIClientID();
        string IWSAPIRedirectURI();
        bool IsReportingApiSupported(PublishEvent publishEvent);
        bool IsJailbreakEnabledForVPS();
        bool IsCollaborationSupported();
        bool IsPublishingAPISupported();
        bool IsUserAuthenticationEnabled();
        bool IsMyProfileEnabled();
        bool IsTargetUserAPISupported();
        bool IsEndAlertAPISupported();
    }
}
