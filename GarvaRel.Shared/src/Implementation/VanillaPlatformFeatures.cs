/*
 * Answers feature questions from the current organization connection and the server's IWS version.
 * Version checks parse an organization's IwsVersion through ParseSemVer and compare it to fixed
 * minimums. With no connection or an unparsable version, the version-based features report false.
 * Flag checks read either the primary organization or scan every configured organization.
 */
using System;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Implementation
{
    public class VanillaPlatformFeatures : IPlatformFeatures
    {
        /// <summary>
        /// Inclusive minimums, compared with &gt;= against the parsed server version.
        /// </summary>
        private readonly Version MinReportingApiSupportVersion = new Version(7, 10, 0, 0);
        private readonly Version MinPublishingApiSupportVersion = new Version(7, 13, 0, 0);
        private readonly Version MinSelfServiceApiSupportVersion = new Version(7, 14, 0, 0);
        private readonly Version MinTargetUserApiSupportVersion = new Version(7, 16, 0, 0);
        private readonly Version MinEndAlertVersion = new Version(7, 15, 0, 0);


        public string IWSAPIClientID()
        {
            return "YOUR_IWS_API_CLIENT_ID";
        }

        public string IWSAPIRedirectURI()
        {
            return "panicredirect://";
        }

        public bool EnablePersonalAlertButtonMenu()
        {
            // Returns true when there is no connection; otherwise it follows the primary
            // organization's flag.
            return OrganizationConnection.Instance == null || OrganizationConnection.Instance.PrimaryOrganization.IsPersonalAlertButtonEnabledForVPS;
                
        }

        public bool IsReportingApiSupported(PublishEvent publishEvent)
        {
            if (OrganizationConnection.Instance == null)
            {
                return false;
            }

            //We won't allow reporting if the device doesn't have Auid.
            if (string.IsNullOrWhiteSpace(publishEvent.Auid))
            {
                return false;
            }

            // Uses the organization the event belongs to, not the primary one, so its version can
            // differ from CurrentIWSVersion.
            if (OrganizationConnection.Configurations.TryGetValue(publishEvent.OrganizationId, 
                out Model.Organization organizationInfo) == false)
            {
                Logger.Error("Failed to get organization from dictionary");
                return false;
            }

            string clientVersion = organizationInfo.IwsVersion;

            try
            {
                Logger.Verbose("IWS version: " + clientVersion);
                // A version string that ParseSemVer or Version cannot handle is logged and
                // reported as unsupported.
                return new Version(clientVersion.ParseSemVer()) >= MinReportingApiSupportVersion;
            }
            catch (Exception e)
            {
                Logger.Error("Failed to parse IWS version.", e);
                return false;
            }
        }

        public bool IsJailbreakEnabledForVPS()
        {
            // True when at least one configured organization has the flag; the loop stops at the
            // first match, so count is at most 1.
            if(OrganizationConnection.Instance != null && OrganizationConnection.Configurations.Count > 0)
            {
                var count = 0;
                foreach (Model.Organization org in OrganizationConnection.Configurations.Values)
                {
                    if(org.IsJailbreakEnabledForVPS)
                    {
                        count++;
                        break;
                    }
                }
                if(count > 0)
                {
                    return count > 0;
                }
             }
            return false;
        }

        public bool IsCollaborationSupported()
        {
            if (OrganizationConnection.Instance == null)
            {
                return false;
            }

            Version version = CurrentIWSVersion;
            // Uses the reporting minimum (7.10) as its threshold.
            return version != null && version >= MinReportingApiSupportVersion;
        }

        public bool IsPublishingAPISupported()
        {
            if (OrganizationConnection.Instance == null)
            {
                return false;
            }

            Version version = CurrentIWSVersion;
            return version != null && version >= MinPublishingApiSupportVersion;
        }

        public bool IsUserAuthenticationEnabled()
        {
            // Needs both the certificate flag and an operator user on the primary organization.
            return OrganizationConnection.Instance != null && (OrganizationConnection.Instance.PrimaryOrganization.IsUserAuthenticationCertificateEnable == true && OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator == true);

        }

        public bool IsMyProfileEnabled()
        {
            if (OrganizationConnection.Instance != null)
            {
                // True if any configured organization enables the profile page; the primary
                // organization is not treated specially.
                foreach (Model.Organization Vps in OrganizationConnection.Configurations.Values)
                {
                    if (Vps.IsMyProfilePageEnabled)
                    {
                        return Vps.IsMyProfilePageEnabled;
                    }
                }
            }
            else
                return false;
            return false;
        }  

        public bool IsTargetUserAPISupported()
        {
            // No connection check is needed here, because CurrentIWSVersion returns null in that
            // case and the result is then false.
            Version version = CurrentIWSVersion;
            return version != null && version >= MinTargetUserApiSupportVersion;
        }

        public bool IsEndAlertAPISupported()
        {
            Version version = CurrentIWSVersion;
            return version != null && version >= MinEndAlertVersion;
        }

        /// <summary>
        /// Recomputed from the primary organization, and logged at verbose level, on every read.
        /// Returns null with no connection or on a parse failure.
        /// </summary>
        private Version CurrentIWSVersion
        {
            get
            {
                if (OrganizationConnection.Instance == null)
                {
                    return null;
                }

                string clientVersion = OrganizationConnection.Instance.PrimaryOrganization.IwsVersion;
                try
                {
                    Logger.Verbose("IWS version: " + clientVersion);
                    return new Version(clientVersion.ParseSemVer());
                }
                catch (Exception e)
                {
                    Logger.Error("Failed to parse IWS version.", e);
                    return null;
                }
            }
        }
    }
}
