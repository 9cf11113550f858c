/*
 * Keeps the app's persistent key-value settings in the platform's isolated application settings
 * store, behind a single eagerly created instance. Each property maps to one string key, and each
 * write calls Save at once, so every assignment persists immediately. Most getters fall back to a
 * fixed default when the key is absent, such as false, 0, "" or null; a few throw instead. Some
 * values are stored in a transformed form: the device id is encrypted, organization lists and
 * per-user server maps are JSON strings, and device info is URL-encoded JSON. A few plain
 * auto-properties hold in-memory state that later calls read, so setup order matters.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Shared.Interface;
using Xamarin.Essentials;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Eager singleton: the private constructor allows only the static instance, so every caller
    /// shares one view of the same store.
    /// </summary>
    public class Settings
    {
        public const string LogMsgAppStart  = "Application Started";
        public const string ProductionPssUrl = "https://mobile.service.example";
        public const string TermsOfServiceURL = "http://us.vendor.example/legal/solution-license-agreement.html";
        public const string PrivacyNoticeURL = "https://www.vendor.example/us/en/legal/privacy-notice";
        public const string PatentNoticeURL = "https://www.vendor.example/us/en/legal/virtual-patent-marking#product-mobile";

        private const string FirstTimeMessageKey = "FirstTimeMessageDisplayed";
        private const string ShowCheckBox = "FingerPrintCheckBox";
        private const string PssUrlKey = "PssUrl";
        private const string RegistrationTag = "RegistrationToken";
        private const string ActiveOrganizationKey = "ActiveOrganization";
        private const string UdidKey = "Udid";
        private const string VersionAndBuildKey = "VersionAndBuild";
        private const string VersionKey = "Version";
        private const string UserAgentKey = "UserAgent";
        private const string messageIdFromPushKey = "MessageIdFromPush";
        private const string messageIdFromLocalPushKey = "MessageIdFromLocalPush";
        private const string messageEventTypeFromLocalPushKey = "MessageEventTypeFromLocalPush";
        private const string adminLogPathKey = "AdminLogPathKey";
        private const string verifyingEmailKey = "VerifyingEmail";
        private const string PssPublicKeyKey = "PssPublicKeyKey";
        private const string CrashReportKey = "CrashReportKey";
        private const string UncleanTerminationKey = "UncleanTerminationKey";
        private const string MemoryWarningKey = "MemoryWarningKey";
        private const string EncoderFileNameKey = "EncoderFileName";
        private const string OneTimePushTokenChangedMessageKey = "OneTimePushTokenChangedMessageKey";
        private const string UpgradedFromV3_0_0Key = "UpgradedFromV3_0_0";

        /// <summary>
        /// Created during type initialization, so the store is bound before the first member is
        /// used.
        /// </summary>
        private static readonly Settings instance = new Settings();       
        /// <summary>
        /// Every persisted property reads and writes through this store. A write is staged here,
        /// then flushed by the Save call that follows it.
        /// </summary>
        private readonly IsolatedStorageSettings settings;
        private const string EmergencyPhoneNumberKey = "EmergencyNumberKey";
        private const string VersionExpiryRemindMeKey = "VersionExpiryRemindMeKey";
        private const string RemotePssUrlKey = "RemotePssUrlKey";
        private const string UpgradeToNewRegistrationFlowKey = "UpgradeToNewRegistrationFlowKey";
        private const string UpgradeToBiometricAuthFlowKey = "UpgradeToBiometricAuthFlowKey";
        private const string ShouldUpgradeToFCMFlowKey = "UpgradeToFCMFlowKey";
        private const string UsedNewEncryptionAlgoKey = "UseNewEncryptionAlgoKey";
        private const string UsedNewAlgoForAuthTokenKey = "UsedNewAlgoForAuthTokenKey";
        private const string NotificationChannelUpdatedKey = "NotificationChannelUpdatedKey";
        private const string UpgradeToNewEmergencyFlowKey = "UpgradeToNewEmergencyFlowKey";
        private const string BGLocationPermissionProvidedKey = "UpgradeToBGLocationPermissionKey";
        private const string UpgradedToMultiOrgSupportKey = "UpgradedToMultiOrgSupportKey";
        private const string GDSDKVersionKey = "GDSDKVersion";
        private const string GDLauncherVersionKey = "GDLauncherVersion";
        private const string ReadAppConfigurationKey = "ReadAppConfigurationKey";
        private const string ReadAppConfigurationPSSUrlKey = "ReadAppConfigurationPSSUrlKey";
        private const string MailClientOpenKey = "MailClientOpenKey";
        private const string messageIdForAppShortcutKey = "MessageIdForAppShortcut";
        private const string IsBLEThreeClickDetectedInRestoreStateKey = "IsBLEThreeClickDetectedInRestoreStateKey";
        private const string IsDataObfuscationEnabledKey = "IsDataObfuscationEnableKey";
        private const string DeviceInfoKey = "DeviceInfoKey";
        private const string IsMappedDomainWorkflowKey = "IsMappedDomainWorkflowKey";
        private const string ActiveOrganizationsKey = "ActiveOrganizationsKey";
        private const string MyProfileOrganizationIdKey = "MyProfileOrganizationIdKey";
        private const string PrimaryOrganizationKey = "PrimaryOrganizationKey";
        private const string IsDeviceJailbrokenKey = "IsDeviceJailbrokenKey";
        private const string IsTrackingMigrationDoneKey = "TrackingMigrationDoneKey";

        /// <summary>
        /// Lookup table for GetPSSEnvironment. Keys are lowercase names and the values are server
        /// base URLs. Lookups lowercase and trim their input, so any key added here must itself be
        /// lowercase or it can never match.
        /// </summary>
        static readonly Dictionary<string, string> dicPSSEnvironmentList = new Dictionary<string, string>()
        {
            { "mobqapss2016", "https://mobqapss2016.service-dev.example" },
            { "mobqapss3", "https://mobqapss3.service-dev.example" },
            { "mobdevpss16", "https://mobdevpss16.service-dev.example" },
            { "mobdevpss3", "https://mobdevpss3.service-dev.example" },
            { "odcmobilepss", "https://odcmobilepss.service-dev.example" },
            { "pq-betapss", "https://pq-betapss.service-dev.example" },
            { "starpssapp", "https://starpssapp.service-dev.example" },
            { "starnewpssapp", "https://starnewpssapp.service-dev.example" },
            { "starpssapp3x", "https://starpssapp3x.service-dev.example" },
            { "user1-pss01", "https://user1-pss01.service-dev.example" },
            { "user1-pss02", "https://user1-pss02.service-dev.example" },
            { "delivery-psslb", "https://delivery-psslb.service-dev.example" },
            { "prov-ra-pss", "https://prov-ra-pss.service-dev.example" },
            { "prov-rb-pss", "https://prov-rb-pss.service-dev.example" },
            { "prov-rc-pss", "https://prov-rc-pss.service-dev.example" },
            { "pq-automobile", "https://pq-automobile.service-dev.example" },
            { "mobautopss", "https://mobautopss.service-dev.example" },
            { "mobiletest", "https://mobiletest.service.example" },
            { "pss80.uk", "https://pss80.uk.service.example" },
            { "pss01.stg.garvarel.labs", "https://pss01.stg.labs.vendor.example" },
            { "mobile", "https://mobile.service.example" },
            { "pss01.eu", "https://pss01.eu.service.example" },
            { "pss01.uk", "https://pss01.uk.service.example" },
            { "streampssapp", "https://streampssapp.service-dev.example" },
            { "cqawin19-dbkit", "https://CQAWIN19-DBKIT.service-dev.example" },
            { "pq-psscombo", "https://pq-psscombo.service-dev.example" },
            { "cqa19-pss-ra-01", "https://cqa19-pss-ra-01.service-dev.example" },
            { "cqa19-pss-rb-01", "https://cqa19-pss-rb-01.service-dev.example" },
            { "cqa-psscombo", "https://cqa-psscombo.service-dev.example/" }
        };

        /// <summary>
        /// This and PlatFormName are plain auto-properties, not persisted. They reset to their
        /// defaults on every launch.
        /// </summary>
        public bool IsFromCollaborationPush { get; set; }
        public string PlatFormName { get; set; }

        /// <summary>
        /// Returns the one shared instance; no other instance can be constructed.
        /// </summary>
        public static Settings Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Binds to the application-wide settings store. All persistence in the class goes through
        /// this reference.
        /// </summary>
        private Settings()
        {
            settings = IsolatedStorageSettings.ApplicationSettings;            
        }

        #region FingerPrintCheckBox

        /// <summary>
        /// Tests only whether the key exists, not its value. SetFirstRunMessageDisplayed(false)
        /// therefore still makes this return true.
        /// </summary>
        public bool IsFirstTimeMessageKeyPresent()
        {
            return settings.Contains(FirstTimeMessageKey);
        }

        /// <summary>
        /// Deleting the key makes IsFirstTimeMessageKeyPresent return false again.
        /// </summary>
        public void RemoveFirstTimeMessagePopUpKey()
        {
            settings.Remove(FirstTimeMessageKey);
            settings.Save();
        }

        /// <summary>
        /// Returns false while the key is absent, because TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public bool SetCheckBoxStatus
        {
            get
            {
                bool value;
                settings.TryGetValue<bool>(ShowCheckBox, out value);
                return value;
            }
            set
            {
                settings[ShowCheckBox] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until first set, because a missing key leaves the out value at default(bool).
        /// </summary>
        public bool IsBLEThreeClickDetectedInRestoreState
        {
            get
            {
                bool value;
                settings.TryGetValue<bool>(IsBLEThreeClickDetectedInRestoreStateKey, out value);
                return value;
            }
            set
            {
                settings[IsBLEThreeClickDetectedInRestoreStateKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Absent key reads as false; a write persists at once.
        /// </summary>
        public bool IsDataObfuscationEnabled
        {
            get
            {
                bool isDataObfuscationEnabled;
                settings.TryGetValue(IsDataObfuscationEnabledKey, out isDataObfuscationEnabled);
                return isDataObfuscationEnabled;
            }
            set
            {
                settings[IsDataObfuscationEnabledKey] = value;
                settings.Save();
            }
        }

        #endregion
        #region UncleanTermination

        /// <summary>
        /// Marks the session as running. If the process ends without DidExit, the true value
        /// survives in storage and WasDirtyExit reports it on the next launch.
        /// </summary>
        public void DidStartOrResume()
        {
            UncleanTermination = true;
        }

        /// <summary>
        /// Clears the running marker on an orderly exit, so the next launch sees a clean shutdown.
        /// </summary>
        public void DidExit()
        {
            UncleanTermination = false;
        }

        /// <summary>
        /// Must be read before DidStartOrResume in a new session. That call sets the flag to true,
        /// after which this would report true regardless of how the last session ended.
        /// </summary>
        public bool WasDirtyExit()
        {
            return UncleanTermination;
        }

        /// <summary>
        /// Backing flag for the three methods above. It is false when never written, so a first
        /// launch counts as clean.
        /// </summary>
        private bool UncleanTermination
        {
            get
            {
                bool value;
                settings.TryGetValue(UncleanTerminationKey, out value);
                return value;
            }
            set
            {
                settings[UncleanTerminationKey] = value;
                settings.Save();
            }
        }
        #endregion

        /// <summary>
        /// Defaults to false when the key has never been written.
        /// </summary>
        public bool DidReceiveMemoryWarning
        {
            get
            {
                bool value;
                settings.TryGetValue(MemoryWarningKey, out value);
                return value;
            }
            set
            {
                settings[MemoryWarningKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// The stored value is always in encrypted form. The getter decrypts it, and throws if no
        /// id was ever stored.
        /// </summary>
        public string Udid
        {
            get
            {
                string str;
                // Missing id is treated as a setup error rather than returning empty, so callers
                // such as GetMPNAddress and LogApplicationInfo need the id stored first.
                if (!settings.TryGetValue(UdidKey, out str))
                {
                    throw new InvalidOperationException("Udid not set");
                }

                // Decrypts with the current scheme. This matches values written by the setter or
                // OverrideUdid, both of which encrypt with Encrypt.
                var encryption = new Encryption();
                return encryption.Decrypt(str);
            }
            set
            {
                // Once the new scheme is in use and a non-empty id is stored, later assignments
                // are ignored. The first stored id therefore stays fixed; OverrideUdid is the way
                // to replace it.
                if (UsedNewEncryptionAlgo && settings.Contains(UdidKey) && !string.IsNullOrEmpty(settings[UdidKey].ToString()))
                {
                    return;
                }
                string str = "";
                var encryption = new Encryption();

                // Migration path: while the new-scheme flag is still false and an id exists, the
                // stored id is decrypted with the ECB routine and replaces the incoming value. So
                // an existing id is carried over rather than overwritten. Example: old stored id
                // E(old) and new value "x" results in Encrypt(old) being stored, not "x".
                if (!UsedNewEncryptionAlgo && settings.TryGetValue(UdidKey, out str))
                {
                    value = encryption.Decrypt_ECB(str);
                }
                // The flag is flipped before the write. After this, the getter and later setter
                // calls treat the stored value as new-scheme data.
                UsedNewEncryptionAlgo = true;
                settings[UdidKey] = encryption.Encrypt(value);
                settings.Save();
            }
        }

        /// <summary>
        /// Unconditionally replaces the stored id, bypassing the setter's keep-first rule. It also
        /// marks the new scheme as in use, so the getter decrypts this value correctly.
        /// </summary>
        public void OverrideUdid(string udid)
        {
            if (!UsedNewEncryptionAlgo)
            {
                UsedNewEncryptionAlgo = true;
            }

            var encryption = new Encryption();
            settings[UdidKey] = encryption.Encrypt(udid);
            settings.Save();
        }

        /// <summary>
        /// Returns null when no address is pending.
        /// </summary>
        public string EmailUnderVerification
        {
            get
            {
                // One read: the e-mail verifier may clear the key between a Contains and an indexer read.
                string email;
                return settings.TryGetValue(verifyingEmailKey, out email) ? email : null;
            }
            set
            {
                settings[verifyingEmailKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Returns null when absent. The cast assumes the stored object is a string, which only
        /// this setter writes.
        /// </summary>
        public string CrashReport
        {
            get
            {
                return settings.Contains(CrashReportKey) ? (string)settings[CrashReportKey] : null;
            }
            set
            {
                settings[CrashReportKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Removes the key so CrashReport reads null again.
        /// </summary>
        public void ClearCrashReport()
        {
            settings.Remove(CrashReportKey);
            settings.Save();
        }

        /// <summary>
        /// After removal, EmailUnderVerification reads null.
        /// </summary>
        public void ClearVerifyingEmail()
        {
            settings.Remove(verifyingEmailKey);
            settings.Save();
        }

        /// <summary>
        /// Throws when unset rather than returning a default. LogApplicationInfo reads it and so
        /// depends on it having been stored.
        /// </summary>
        public string VersionAndBuild
        {
            get
            {
                string value;
                if (!settings.TryGetValue(VersionAndBuildKey, out value))
                {
                    throw new InvalidOperationException("VersionAndBuild not set");
                }
                return value;
            }
            set
            {
                settings[VersionAndBuildKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Throws when unset. SetUserAgent reads this, so Version must be assigned before
        /// SetUserAgent is called.
        /// </summary>
        public string Version
        {
            get
            {
                string value;
                if (!settings.TryGetValue(VersionKey, out value))
                {
                    throw new InvalidOperationException("Version not set");
                }
                return value;
            }
            set
            {
                settings[VersionKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Read-only. It is written only by SetUserAgent, and the getter throws until that method
        /// has run once.
        /// </summary>
        public string UserAgent
        {
            get
            {
                string value;
                if (!settings.TryGetValue(UserAgentKey, out value))
                {
                    throw new InvalidOperationException("UserAgent not set");
                }
                return value;
            }
        }

        /// <summary>
        /// Server process old bundle version of 2.0.0 as 5.0.0
        /// </summary>
        /// <returns>modified bundle version</returns>
        /// <param name="version">bundle version</param>
        private string ResolveVersionForUserAgent(string version)
        {
            var userAgentValues = new Dictionary<string, string>() { { "2.0.0", "5.0.0" } };
            return userAgentValues.ContainsKey(version) ? userAgentValues[version] : version;
        }
        /// <summary>
        /// Builds and persists the user-agent string. Preconditions: Version must be stored,
        /// because its getter throws otherwise, and ApplicationCode should be assigned. A side
        /// effect is setting PlatFormName, which GetMPNAddress later depends on.
        /// </summary>
        public void SetUserAgent(string osName, string osVersion, string deviceInformation, string carrier, string manufacturer="")
        {
            // The lowercased name is what GetMPNAddress compares against "android" and "ios".
            // Passing "Android" or "iOS" here still matches there.
            PlatFormName = osName.ToLower();
            // A null or empty carrier is written as "none", so the c: field is never blank.
            carrier = String.IsNullOrEmpty(carrier) ? "none" : carrier;

            // Culture names use underscores in the agent, for example "en-US" becomes "en_US".
            var language = DiContainer.Default.Resolve<ILocalize>().CurrentCulture.ToString().Replace("-", "_");
            string PlatformType = "";
            // ApplicationCode must be assigned before this call. Any code outside the four listed
            // ones, including null, gets the "BB-GarvaRel" prefix.
            if(ApplicationCode == "DBA" || ApplicationCode == "BBA" || ApplicationCode == "PBA" || ApplicationCode == "ABA")
            {
                PlatformType = "BB-Alert";
            }
            else
            {
                PlatformType = "BB-GarvaRel";
            }
            // Worked example: Version "5.1", osName "iOS", osVersion "16", device "iPhone",
            // language "en_US", manufacturer empty, carrier "none", non-alert code. This yields
            // "BB-GarvaRel/5.1 (iOS; 16; iPhone; en_US; ) c:none".
            var agent = string.Format(
                "{6}/{0} ({1}; {2}; {3}; {4}; {5}) c:{7}",
                Version, osName, osVersion, deviceInformation, language, manufacturer, PlatformType, carrier);

            settings[UserAgentKey] = agent;
            settings.Save();
        }

        /// <summary>
        /// Acts only on the connected-organization list; the single ActiveOrganizationId key is
        /// left as is. Passing -1 drops the whole list. Any other id removes just that entry, and 0
        /// throws inside RemoveFromConnectedOrganizations.
        /// </summary>
        public void ClearActiveOrganization(int orgId)
        {
            if (orgId != -1)
                RemoveFromConnectedOrganizations(orgId);
            else
            {
                settings.Remove(ActiveOrganizationsKey);
                settings.Save();
            }
        }

        /// <summary>
        /// 0 is the "no active organization" value. The getter returns it when the key is absent,
        /// and the setter refuses it, so 0 is never stored.
        /// </summary>
        public int ActiveOrganizationId
        {
            get
            {
                int organizationId;
                if (!settings.TryGetValue(ActiveOrganizationKey, out organizationId))
                {
                    return 0;
                }
                return organizationId;
            }
            set
            {
                if (value == 0)
                {
                    throw new InvalidOperationException("Can't assign 0 to active organization id. If you want to clear the active organization use Settings.Instance.ClearActiveOrganization()");
                }
                settings[ActiveOrganizationKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// After removal, PrimaryOrganizationId reads 0.
        /// </summary>
        public void ClearPrimaryOrganization()
        {
            settings.Remove(PrimaryOrganizationKey);
            settings.Save();
        }

        /// <summary>
        /// The list is stored as one JSON string, so adding is a read, deserialize, modify,
        /// serialize and write. Zero is rejected to keep it free of the "none" value.
        /// </summary>
        public void AddToConnectedOrganizations(int id)
        {
            if (id == 0)
            {
                throw new InvalidOperationException("Can't add 0 in connected organization id list.");
            }

            List<int> organizationIdList;
            string orgListString;

            // No stored list means this is the first entry, so the method starts from empty.
            if (!settings.TryGetValue(ActiveOrganizationsKey, out orgListString))
            {
                organizationIdList = new List<int>();
            }
            else
            {
                organizationIdList = JsonConvert.DeserializeObject<List<int>>(orgListString);
            }
            // Duplicates are ignored and nothing is saved in that case. Example: stored [3],
            // adding 5 stores [3, 5]; adding 3 again changes nothing.
            if (!organizationIdList.Contains(id))
            {
                organizationIdList.Add(id);
                string json = JsonConvert.SerializeObject(organizationIdList, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }); ;
                settings[ActiveOrganizationsKey] = json;
                settings.Save();
            }
        }

        /// <summary>
        /// Mirror of AddToConnectedOrganizations. An id that is not in the list is a no-op with no
        /// save, and 0 throws.
        /// </summary>
        public void RemoveFromConnectedOrganizations(int id)
        {
            if (id == 0)
            {
                throw new InvalidOperationException("Can't remove 0 from connected organization id list.");
            }

            List<int> organizationIdList;
            string orgListString;

            if (!settings.TryGetValue(ActiveOrganizationsKey, out orgListString))
            {
                organizationIdList = new List<int>();
            }
            else
            {
                organizationIdList = JsonConvert.DeserializeObject<List<int>>(orgListString);
            }
            if (organizationIdList.Contains(id))
            {
                organizationIdList.Remove(id);
                // The key is deleted rather than storing an empty list. ConnectedOrganizations
                // then falls back to a fresh empty list, and IsOrganizationConnected reads false.
                // Example: stored [5], removing 5 deletes the key.
                if (organizationIdList.Count == 0)
                {
                    settings.Remove(ActiveOrganizationsKey);
                }
                else
                {
                    string json = JsonConvert.SerializeObject(organizationIdList, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
                    settings[ActiveOrganizationsKey] = json;
                }
                settings.Save();
            }
        }

        /// <summary>
        /// Deserializes on every read and returns a new list each time. Changing the returned list
        /// does not change storage; use the Add and Remove methods.
        /// </summary>
        public List<int> ConnectedOrganizations
        {
            get
            {
                string jsonString;
                if (!settings.TryGetValue(ActiveOrganizationsKey, out jsonString))
                {
                    return new List<int>();
                }

                return JsonConvert.DeserializeObject<List<int>>(jsonString);
            }
        }

        /// <summary>
        /// True when at least one organization id is stored. Each read deserializes the stored list
        /// again.
        /// </summary>
        public bool IsOrganizationConnected => Instance.ConnectedOrganizations.Count == 0 ? false : true;

        /// <summary>
        /// Same 0-as-none rule as ActiveOrganizationId. ClearPrimaryOrganization is the way to
        /// reset it.
        /// </summary>
        public int PrimaryOrganizationId
        {
            get
            {
                int organizationId;
                if (!settings.TryGetValue(PrimaryOrganizationKey, out organizationId))
                {
                    return 0;
                }
                return organizationId;
            }
            set
            {
                if (value == 0)
                {
                    throw new InvalidOperationException("Can't assign 0 to active organization id. If you want to clear the active organization use Settings.Instance.ClearActiveOrganization()");
                }
                settings[PrimaryOrganizationKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Returns true only when the stored token actually changed, which lets callers skip work
        /// when a push service re-delivers the same token. Example: stored "abc", new "abc" returns
        /// false and nothing is saved; new "def" stores it and returns true.
        /// </summary>
        public bool SetRegistrationToken(string newToken)
        {
            var currentToken = string.Empty;

            if (!String.IsNullOrEmpty(newToken))
            {
                // A first-ever token skips this check, because TryGetValue fails, and falls
                // through to store it.
                if (settings.TryGetValue(RegistrationTag, out currentToken) && string.Equals(currentToken, newToken))
                {
                    return false;
                }

                settings[RegistrationTag] = newToken;
                settings.Save();
                return true;
            }

            // A null or empty token is never stored; it throws instead.
            throw new Exception("Token null");
        }

        /// <summary>
        /// Returns the literal text "(null)" when no token is stored. That text can then appear
        /// inside GetMPNAddress output.
        /// </summary>
        public string RegistrationToken
        {
            get
            {
                var token = "";
                if (settings.TryGetValue<string>(RegistrationTag, out token))
                    return token;
                return "(null)";
            }
        }

        /// <summary>
        /// Presence check only. Unlike RegistrationToken, it never yields the "(null)" placeholder.
        /// </summary>
        public bool HasRegistrationToken
        {
            get { return settings.Contains(RegistrationTag); }
        }

        public void ClearPssUrl()
        {
            settings.Remove(PssUrlKey);
            settings.Save();
        }

        /// <summary>
        /// Read-only fallback chain: the stored PssUrl if it is non-empty; otherwise a beta URL in
        /// debug builds, or ProductionPssUrl in release builds.
        /// </summary>
        public string PssUrlOrDefault
        {
            get
            {
                var url = PssUrl;
                if (string.IsNullOrEmpty(url))
                {
                    // The debug choice is resolved through the DI container on each call, so the
                    // environment service must be registered before this is read.
                    url = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().IsDEBUG ? "https://MobileBetaPSS.service.example" : ProductionPssUrl;
                }
                return url;
            }
        }

        /// <summary>
        /// Returns null when no key has been stored.
        /// </summary>
        public string PssPublicKey
        {
            get
            {
                string pssPublicKey;
                if (settings.TryGetValue(PssPublicKeyKey, out pssPublicKey))
                {
                    return pssPublicKey;
                }
                return null;
            }
            set
            {
                settings[PssPublicKeyKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Missing key reads as "". The setter removes the key for null or empty, so both paths
        /// agree that "" means no pending message id.
        /// </summary>
        public string MessageIdFromPush
        {
            get
            {
                string messageId;
                if (!settings.TryGetValue(messageIdFromPushKey, out messageId))
                {
                    return "";
                }
                return messageId;
            }
            set
            {
                // Clearing by removal keeps the store free of empty entries. Reading afterward
                // returns "".
                if (string.IsNullOrEmpty(value))
                {
                    settings.Remove(messageIdFromPushKey);
                }
                else {
                    settings[messageIdFromPushKey] = value;
                }
                settings.Save();
            }
        }

        /// <summary>
        /// Same contract as MessageIdFromPush, but for local notifications: "" when absent, and an
        /// empty assignment removes the key.
        /// </summary>
        public string MessageIdFromLocalPushNotification
        {
            get
            {
                string messageId;
                if (!settings.TryGetValue(messageIdFromLocalPushKey, out messageId))
                {
                    return "";
                }
                return messageId;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    settings.Remove(messageIdFromLocalPushKey);
                }
                else {
                    settings[messageIdFromLocalPushKey] = value;
                }
                settings.Save();
            }
        }

        /// <summary>
        /// Pairs with MessageIdFromLocalPushNotification, with the same removal-on-empty rule.
        /// </summary>
        public string MessageEventTypeFromLocalPushNotification
        {
            get
            {
                string messageEventType;
                if (!settings.TryGetValue(messageEventTypeFromLocalPushKey, out messageEventType))
                {
                    return "";
                }
                return messageEventType;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    settings.Remove(messageEventTypeFromLocalPushKey);
                }
                else
                {
                    settings[messageEventTypeFromLocalPushKey] = value;
                }
                settings.Save();
            }
        }

        /// <summary>
        /// Absent reads as "". PssUrlOrDefault turns that into a usable URL.
        /// </summary>
        public string PssUrl
        {
            get
            {
                string value;
                if (!settings.TryGetValue(PssUrlKey, out value))
                {
                    return "";
                }
                return value;
            }
            set
            {
                // An empty assignment stores PssUrlOrDefault. That value reads the currently
                // stored URL first, so an existing non-empty URL is re-stored unchanged, and only
                // an empty store receives the built-in default.
                if (string.IsNullOrEmpty(value))
                {
                    Logger.Info("PssUrl is empty, so I am falling back on the default PssUrl.");
                    settings[PssUrlKey] = PssUrlOrDefault;
                }
                else
                {
                    settings[PssUrlKey] = value;
                }
                settings.Save();
            }
        }

        /// <summary>
        /// Keeps one server URL per user id in a JSON-serialized dictionary under a single key. An
        /// existing entry for the user is overwritten.
        /// </summary>
        public void SetRemotePssUrl(string userId, string remotePssUrl)
        {
            Logger.Info("In method: SetRemotePssUrl with userId: " + userId + ", remotePssUrl: " + remotePssUrl);
            // Locks on the shared instance so this read-modify-write of the whole map cannot
            // interleave with GetRemotePssUrl or another call of this method within the process.
            lock (Instance)
            {
                Dictionary<string, string> userIdPssUrl = null;
                string remotePssUrlInSettings;
                if (!settings.TryGetValue(RemotePssUrlKey, out remotePssUrlInSettings))
                {
                    Logger.Info("RemotePssUrlKey not found in settings.");
                    userIdPssUrl = new Dictionary<string, string>();

                }
                else
                {
                    if (userIdPssUrl == null)
                    {
                        userIdPssUrl = new Dictionary<string, string>();
                    }
                    var userIdRemotePssUrlMap = JsonConvert.DeserializeObject<Dictionary<string, string>>(remotePssUrlInSettings);
                    if (userIdRemotePssUrlMap != null)
                    {
                        userIdPssUrl = userIdRemotePssUrlMap;
                    }
                }

                // Insert or replace. Example: map {"u1": A}, calling with ("u1", B) gives {"u1":
                // B}, and with ("u2", C) adds a second entry.
                if (!userIdPssUrl.ContainsKey(userId))
                {
                    userIdPssUrl.Add(userId, remotePssUrl);
                }
                else {
                    userIdPssUrl[userId] = remotePssUrl;
                }
                Logger.Info("RemotePssUrl for " + userId + " is " + remotePssUrl);

                // The whole map is rewritten on every call; there is no per-user key.
                string json = JsonConvert.SerializeObject(userIdPssUrl, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
                settings[RemotePssUrlKey] = json;
                settings.Save();
            }
        }

        /// <summary>
        /// Returns "" both when no map was ever stored and when the user has no entry. Callers
        /// cannot tell those two cases apart.
        /// </summary>
        public string GetRemotePssUrl(string userId)
        {
            Logger.Info("In method: GetRemotePssUrl with userId: " + userId);
            lock (Instance)
            {
                string remotePssUrlInSettings;
                if (!settings.TryGetValue(RemotePssUrlKey, out remotePssUrlInSettings))
                {
                    Logger.Info("RemotePssUrlKey not found in settings. Returning empty string.");
                    return string.Empty;
                }
                var userIdRemotePssUrlMap = JsonConvert.DeserializeObject<Dictionary<string, string>>(remotePssUrlInSettings);

                // Lookup is by exact, case-sensitive user id, matching the key used in
                // SetRemotePssUrl.
                if (userIdRemotePssUrlMap.ContainsKey(userId))
                {
                    Logger.Info("RemotePssUrl for " + userId + " is " + userIdRemotePssUrlMap[userId]);
                    return userIdRemotePssUrlMap[userId];
                }

                Logger.Info("Returning empty string.");
                return string.Empty;

            }
        }

        /// <summary>
        /// Any stored value, including false, makes IsFirstTimeMessageKeyPresent return true.
        /// </summary>
        public void SetFirstRunMessageDisplayed(bool value)
        {
            settings[FirstTimeMessageKey] = value;
            settings.Save();
        }

        /// <summary>
        /// Raw access to any key, bypassing the typed properties. Values written here skip their
        /// encryption or JSON encoding, so keys owned by those properties should not be set through
        /// it.
        /// </summary>
        public object this[string key]
        {
            get { return settings[key]; }
            set
            {
                settings[key] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Fixed file name, also used by the AdminLogPath setter to build the stored path.
        /// </summary>
        public string LogFilename
        {
            get
            {
                return "GarvaRelLog.txt";
            }
        }

        /// <summary>
        /// Returns "" until a path is set.
        /// </summary>
        public string AdminLogPath
        {
            get
            {
                string path;
                if (!settings.TryGetValue(adminLogPathKey, out path))
                {
                    return "";
                }
                return path;
            }
            set
            {
                // The file name is appended on write: setting "/data/logs" stores
                // "/data/logs/GarvaRelLog.txt". Reading and then writing the value back would
                // append the name a second time.
                settings[adminLogPathKey] = value + "/" + LogFilename;
                settings.Save();
            }
        }

        /// <summary>
        /// This and the following auto-properties are in-memory only and start at null or false
        /// each launch. SetUserAgent and GetMPNAddress read ApplicationCode, so it must be assigned
        /// first.
        /// </summary>
        public string ApplicationCode { get; set; }
        public string ProviderAuthority { get; set; }
        public bool isShownOsNeverAskAgainPopUpReport { get; set; }
        public bool canShowDevicePopUpReport { get; set; }
        public bool isShownOsNeverAskAgainPopUp { get; set; }
        public bool isShownOsNeverAskAgainPopUpEmergency { get; set; }
        public bool canShowDevicePopUp { get; set; }
        public bool canShowDevicePopUpEmergency { get; set; }
        public bool isShownOsNeverAskAgainPopUpReportMapTab { get; set; }
        public bool canShowDevicePopUpReportMapTab { get; set; }
        public bool IsAOUserLoginSuccess { get; set; }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool ShowPushTokenChangedMessage
        {
            get
            {
                bool showPushTokenChangedMessage;
                return settings.TryGetValue(OneTimePushTokenChangedMessageKey, out showPushTokenChangedMessage) ?
                    showPushTokenChangedMessage : false;
            }
            set
            {
                settings[OneTimePushTokenChangedMessageKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool UpgradedFromV3_0_0
        {
            get
            {
                bool upgradedFromV3_0_0;
                return settings.TryGetValue(UpgradedFromV3_0_0Key, out upgradedFromV3_0_0) ?
                    upgradedFromV3_0_0 : false;
            }
            set
            {
                settings[UpgradedFromV3_0_0Key] = value;
                settings.Save();
            }
        }
        /// <summary>
        /// Falls back to "911" when no number has been stored, so the getter never returns null
        /// unless null was assigned.
        /// </summary>
        public string EmergencyNumber
        {
            get
            {
                string emergencyNumber;
                if (TryGetValue(EmergencyPhoneNumberKey, out emergencyNumber))
                {
                    return emergencyNumber;
                }

                // Default used only when the key is missing; a stored empty string is returned as
                // is.
                return "911";
            }
            set
            {
                settings[EmergencyPhoneNumberKey] = value;
                settings.Save();
            }

        }
        /// <summary>
        /// Typed read helper that returns false with default(T) when the key is missing. Other
        /// members use it where a missing key should fall back.
        /// </summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            return settings.TryGetValue(key, out value);
        }

        /// <summary>
        /// Call only after UserAgent, Udid and VersionAndBuild are stored. Each of those getters
        /// throws when unset, so an early call throws before anything is logged.
        /// </summary>
        public void LogApplicationInfo()
        {
            LoggerParams loggerParams = new LoggerParams();
            loggerParams.WithMessage("Device Info").WithParam("op", LogMsgAppStart)
                    .WithParam("c", this.GetType().Name).WithParam("user-agent", UserAgent)
                    .WithParam("udid", Udid).WithParam("version", VersionAndBuild)
                    .WithParam("applicationCode", Settings.Instance.ApplicationCode);
            Logger.Info(loggerParams);
        }

        /// <summary>
        /// DateTime.MinValue when unset, so any real date compares as later.
        /// </summary>
        public DateTime VersionExpiryRemindMeDate
        {
            get
            {
                DateTime versionExpiryRemindMeDate = DateTime.MinValue;
                TryGetValue(VersionExpiryRemindMeKey, out versionExpiryRemindMeDate);
                return versionExpiryRemindMeDate;
            }
            set
            {
                settings[VersionExpiryRemindMeKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool ShouldUpgradeToFCM
        {
            get
            {
                bool upgradeToFCM;
                return settings.TryGetValue(ShouldUpgradeToFCMFlowKey, out upgradeToFCM) ?
                    upgradeToFCM : false;
            }
            set
            {
                settings[ShouldUpgradeToFCMFlowKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool UpgradeToNewRegistrationFlow
        {
            get
            {
                bool upgradeToNewRegistrationFlow;
                return settings.TryGetValue(UpgradeToNewRegistrationFlowKey, out upgradeToNewRegistrationFlow) ?
                    upgradeToNewRegistrationFlow : false;
            }
            set
            {
                settings[UpgradeToNewRegistrationFlowKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool UpgradeToBiometricAuthFlow
        {
            get
            {
                bool upgradeToBiometricAuthFlow;
                return settings.TryGetValue(UpgradeToBiometricAuthFlowKey, out upgradeToBiometricAuthFlow) ?
                    upgradeToBiometricAuthFlow : false;
            }
            set
            {
                settings[UpgradeToBiometricAuthFlowKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Defaults to true when absent, unlike most flags here, so app configuration is read until
        /// this is explicitly set to false.
        /// </summary>
        public bool ShouldReadAppConfiguration
        {
            get
            {
                bool shouldReadAppConfiguration;
                return settings.TryGetValue(ReadAppConfigurationKey, out shouldReadAppConfiguration) ?
                    shouldReadAppConfiguration : true;
            }
            set
            {
                settings[ReadAppConfigurationKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Also defaults to true when the key is absent.
        /// </summary>
        public bool ShouldReadAppConfigurationPSSUrlAndEmail
        {
            get
            {
                bool shouldReadAppConfigurationPSSUrl;
                return settings.TryGetValue(ReadAppConfigurationPSSUrlKey, out shouldReadAppConfigurationPSSUrl) ?
                    shouldReadAppConfigurationPSSUrl : true;
            }
            set
            {
                settings[ReadAppConfigurationPSSUrlKey] = value;
                settings.Save();
            }

        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool IsMailClientOpen
        {
            get
            {
                bool isMailClientOpen;
                return settings.TryGetValue(MailClientOpenKey, out isMailClientOpen) ?
                    isMailClientOpen : false;
            }
            set
            {
                settings[MailClientOpenKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Same remove-on-empty contract as the push message id properties.
        /// </summary>
        public string MessageIdForAppShortcut
        {
            get
            {
                string messageId;
                if (!settings.TryGetValue(messageIdForAppShortcutKey, out messageId))
                {
                    return "";
                }
                return messageId;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    settings.Remove(messageIdForAppShortcutKey);
                }
                else
                {
                    settings[messageIdForAppShortcutKey] = value;
                }
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool NotificationChannelUpdated
        {
            get
            {
                bool notificationChannelUpdated;
                return settings.TryGetValue(NotificationChannelUpdatedKey, out notificationChannelUpdated) ?
                    notificationChannelUpdated : false;
            }
            set
            {
                settings[NotificationChannelUpdatedKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Governs the Udid migration. While false, the Udid setter re-decrypts an existing id with
        /// the ECB routine; once true, that step is skipped. The Udid setter and OverrideUdid both
        /// set it to true.
        /// </summary>
        public bool UsedNewEncryptionAlgo
        {
            get
            {
                bool usedNewEncryptionAlgo;
                return settings.TryGetValue(UsedNewEncryptionAlgoKey, out usedNewEncryptionAlgo) ?
                   usedNewEncryptionAlgo : false;
            }
            set
            {
                settings[UsedNewEncryptionAlgoKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool UsedNewAlgoForAuthToken
        {
            get
            {
                bool usedNewAlgoForAuthToken;
                return settings.TryGetValue(UsedNewAlgoForAuthTokenKey, out usedNewAlgoForAuthToken) ?
                   usedNewAlgoForAuthToken : false;
            }
            set
            {
                settings[UsedNewAlgoForAuthTokenKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool UpgradeToNewEmergencyFlow
        {
            get
            {
                bool upgradeToNewEmergencyFlow;
                return settings.TryGetValue(UpgradeToNewEmergencyFlowKey, out upgradeToNewEmergencyFlow) ?
                    upgradeToNewEmergencyFlow : false;
            }
            set
            {
                settings[UpgradeToNewEmergencyFlowKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool BGLocationPermissionProvided
        {
            get
            {
                bool bgLocationPermissionProvided;
                return settings.TryGetValue(BGLocationPermissionProvidedKey, out bgLocationPermissionProvided) ?
                   bgLocationPermissionProvided : false;
            }
            set
            {
                settings[BGLocationPermissionProvidedKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool UpgradedToMultiOrgSupport
        {
            get
            {
                bool upgradedToMultiOrgSupport;
                return settings.TryGetValue(UpgradedToMultiOrgSupportKey, out upgradedToMultiOrgSupport) ?
                   upgradedToMultiOrgSupport : false;
            }
            set
            {
                settings[UpgradedToMultiOrgSupportKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// In-memory only; not persisted.
        /// </summary>
        public bool IsOrgCodeReadFromAppConfig { get; set; }

        /// <summary>
        /// Builds the push routing address from the platform, application code, token and device
        /// id. Returns null when the platform is neither android nor ios, or when the code or id is
        /// empty. PlatFormName is set only by SetUserAgent, so that must run first.
        /// </summary>
        public string GetMPNAddress()
        {
            string notificationSubsystem = "";

            // Get SCS subsystem as per platform
            if (PlatFormName.Equals("android"))
            {
                notificationSubsystem = "FCM";
            }
            else if (PlatFormName.Equals("ios"))
            {
                notificationSubsystem = "APNS";
            }
            else
            {
                notificationSubsystem = "";
            }

            // Udid is read through its getter, which throws if no id was ever stored. That case
            // surfaces as an exception rather than reaching this null return.
            if (string.IsNullOrEmpty(notificationSubsystem) || string.IsNullOrEmpty(ApplicationCode) ||
                string.IsNullOrEmpty(Udid))
            {
                Logger.Error("MPN Address for SCS is null");
                return null;
            }

            // Example: platform "android", code "DBA", token "abc", id "u1" gives
            // "FCM$:$DBA|abc@u1". The token is not checked here, so an absent one appears as
            // "(null)".
            return notificationSubsystem + "$:$" + ApplicationCode + "|" + RegistrationToken + "@" + Udid;
        }

        /// <summary>
        /// Null when absent.
        /// </summary>
        public string GDSDKVersion
        {
            get
            {
                string gdSDKVersion;
                if (!settings.TryGetValue(GDSDKVersionKey, out gdSDKVersion))
                {
                    return null;
                }
                return gdSDKVersion;
            }
            set
            {
                settings[GDSDKVersionKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Null when absent.
        /// </summary>
        public string GDLauncherVersion
        {
            get
            {
                string gdLauncherVersion;
                if (!settings.TryGetValue(GDLauncherVersionKey, out gdLauncherVersion))
                {
                    return null;
                }
                return gdLauncherVersion;
            }
            set
            {
                settings[GDLauncherVersionKey] = value;
                settings.Save();
            }
        }

        public bool IsEnglishUSLocal => DiContainer.Default.Resolve<ILocalize>().IsEnglishUS;

        /// <summary>
        /// Returns the mapped URL for a known environment name, otherwise "". Null, empty and
        /// unknown names all give "".
        /// </summary>
        public string GetPSSEnvironment(string envName)
        {
            if (!string.IsNullOrEmpty(envName))
            {
                // Normalizing makes the match ignore case and surrounding spaces. Example: "
                // MobQaPss3 " matches the "mobqapss3" entry.
                var key = envName.Trim().ToLower();

                if (dicPSSEnvironmentList.ContainsKey(key))
                {
                    return dicPSSEnvironmentList[key];
                }
            }

            return "";
        }

        /// <summary>
        /// Turns a raw device name into the JSON stored under DeviceInfo. A blank name is replaced
        /// by the manufacturer from the environment service.
        /// </summary>
        private string GetDeviceInfoJson(string deviceName)
        {
            
            byte[] utf8bytes = System.Text.Encoding.UTF8.GetBytes(deviceName);
            Logger.Info("DeviceName: " + Convert.ToBase64String(utf8bytes));
            // Whitespace-only names count as blank and are replaced.
            if (string.IsNullOrEmpty(deviceName.Trim()))
            {
                deviceName = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().Manufacturer();
            }

            // The name is URL-encoded before wrapping. Example: "My Phone" is stored as the
            // DeviceName value "My+Phone".
            var deviceInfo = new Dictionary<string, string>()
            {
                {"DeviceName", WebUtility.UrlEncode(deviceName)}
            };

            return JsonConvert.SerializeObject(deviceInfo, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
        }

        /// <summary>
        /// Asymmetric: the setter takes a raw device name, but the getter returns the stored JSON,
        /// and it throws when unset. Writing the getter's result back would wrap and encode it a
        /// second time.
        /// </summary>
        public string DeviceInfo
        {
            get
            {   string deviceName;
                if (!settings.TryGetValue(DeviceInfoKey, out deviceName))
                {
                    
                    throw new InvalidOperationException("DeviceInfo not set");
                }
                return deviceName;
            }
            set
            {
                string deviceName = GetDeviceInfoJson(value);
                settings[DeviceInfoKey] = deviceName;
                settings.Save();
            }
        }

        /// <summary>
        /// 0 when absent, since a missing key leaves default(int).
        /// </summary>
        public int RecentConnectedOrganizationId
        {
            get
            {
                int organizationId;
                settings.TryGetValue(MyProfileOrganizationIdKey, out organizationId);
                return organizationId;
            }
            set
            {
                settings[MyProfileOrganizationIdKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool IsMappedDomainWorkflow
        {
            get
            {
                bool isMappedDomain;
                settings.TryGetValue(IsMappedDomainWorkflowKey, out isMappedDomain);
                return isMappedDomain;
            }
            set
            {
                settings[IsMappedDomainWorkflowKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// Read-only. It reads the same key as IsMappedDomainWorkflow and returns its negation, so
        /// it is true when the key is absent.
        /// </summary>
        public bool IsUserConnectedToOrgViaMappedDomain
        {
            get
            {
                bool isMapped;
                settings.TryGetValue(IsMappedDomainWorkflowKey, out isMapped);
                return !isMapped;
            }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        public bool IsDeviceJailbroken
        {
            get
            {
                bool deviceJailbroken;
                settings.TryGetValue(IsDeviceJailbrokenKey, out deviceJailbroken);
                return deviceJailbroken;
            }
            set
            {
                settings[IsDeviceJailbrokenKey] = value;
                settings.Save();
            }
        }

        /// <summary>
        /// False until set. Each assignment saves at once.
        /// </summary>
        public bool IsTrackingDBMigrationDone
        {
            get
            {
                bool isTrackingDBMigrationDone;
                settings.TryGetValue(IsTrackingMigrationDoneKey, out isTrackingDBMigrationDone);
                return isTrackingDBMigrationDone;
            }
            set
            {
                settings[IsTrackingMigrationDoneKey] = value;
                settings.Save();
            }
        }
    }
}
