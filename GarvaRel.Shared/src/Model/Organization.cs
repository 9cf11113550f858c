/*
 * Persisted record of one organization registration for a verified email. Three configuration
 * dictionaries are stored as JSON text columns through their Raw properties and read through typed
 * getters that supply defaults when a key is missing. Registration logs the user in, fetches
 * configuration from OrganizationService and tries to download the logo. It then updates the
 * existing row for the same email, VPS id and user, or inserts a new one. The lifecycle hooks keep
 * VerifiedEmail and Icon in step with their own tables. Most getters read the dictionaries
 * directly, so these must be non-null, as set by the two-argument constructor or by loading the
 * Raw columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using SQLite;
using Shared.Model.SelfService;

namespace GarvaRel.Shared.Model
{
    [Table("organization")]
    public class Organization : EntityWithAssociations
    {
        /// <summary>
        /// Used in seconds for alert polling (45s). DefaultLongInterval is used in minutes, so one
        /// day becomes 1440.
        /// </summary>
        private static readonly TimeSpan DefaultShortInterval = TimeSpan.FromSeconds(45);
        public static readonly TimeSpan DefaultLongInterval = TimeSpan.FromDays(1);

        [Ignore]
        public VerifiedEmail VerifiedEmail { get; private set; }

        /// <summary>
        /// Together with Code (Order 2), this forms a unique composite index, allowing one row per
        /// email id and organization code.
        /// </summary>
        [Indexed(Name = "email_code_idx", Order = 1, Unique = true)]
        public int VerifiedEmailId { get; set; }

        public bool ShowDeviceLocationDialog { get; set; } = true;

        public bool UserPrefForBiometricAuth { get; set; } = true;

        public string DebugEmailAddress { get; set; }


        public int DefaultPhotoQuality { get; set; }

        public int DefaultVideoQuality { get; set; }

        public MediaQuality PhotoQuality {
            // Only 1 selects Low; 0 and every other value give High. VideoQuality below follows
            // the same rule.
            get { return DefaultPhotoQuality == 1 ? MediaQuality.Low : MediaQuality.High; }
        }

        public MediaQuality VideoQuality {
            get { return DefaultVideoQuality == 1 ? MediaQuality.Low : MediaQuality.High; }
        }

        public string IwsBaseUrl { get; set; }

        public string IwsVersion { get; set; }

        public string IwsID { get; set; }

        public string VpsId { get; set; }

        [Ignore]
        public Dictionary<string, bool> MobileFeatures { get; set; }

        public string MobileFeaturesRaw
        {
            // The Raw property is the stored column. A null dictionary serializes as "null", which
            // deserializes back to null on load.
            get { return JsonConvert.SerializeObject(MobileFeatures); }
            set { MobileFeatures = JsonConvert.DeserializeObject<Dictionary<string, bool>>(value); }
        }

        [Ignore]
        public Dictionary<string, bool> MobileFlags { get; set; }

        public string MobileFlagsRaw
        {
            get { return JsonConvert.SerializeObject(MobileFlags); }
            set
            {
                // An empty column yields a dictionary with AllowUpdateLocation false.
                if(string.IsNullOrEmpty(value))
                {
                    MobileFlags = new Dictionary<string, bool>();
                    MobileFlags.Add("AllowUpdateLocation", false);
                }
                else
                {
                    MobileFlags = JsonConvert.DeserializeObject<Dictionary<string, bool>>(value);
                }
                // Missing defaults are added after parsing. For example,
                // {"AllowUpdateLocation":true} ends up with SendLocationWithResponse true and
                // UserChoice false, and the getter then writes those added keys back out.
                if (!MobileFlags.ContainsKey("SendLocationWithResponse")) {
                    MobileFlags.Add("SendLocationWithResponse", true);

                }
                if (!MobileFlags.ContainsKey("UserChoice")) {
                    MobileFlags.Add("UserChoice", false);
                }
            }
        }

        [Ignore]
        public Dictionary<string, string> OtherSettings { get; set; }

        public string OtherSettingsRaw
        {
            get { return JsonConvert.SerializeObject(OtherSettings); }
            set { OtherSettings = JsonConvert.DeserializeObject<Dictionary<string, string>>(value); }
        }

        /// <summary>
        /// Returns the default when the key is missing, empty or not an integer. For example, "abc"
        /// or "" both give defaultValue.
        /// </summary>
        private int GetInterval(string key, int defaultValue)
        {
            string timeout;
            if (!OtherSettings.TryGetValue(key, out timeout) || string.IsNullOrEmpty(timeout))
            {
                return defaultValue;
            }
            int temp;
            if (!int.TryParse(timeout, out temp))
            {
                return defaultValue;
            }
            return temp;
        }

        private TimeSpan GetSecondsInterval(string key, TimeSpan defaultValue)
        {
            // The default is truncated to whole seconds: 45s passes 45, and a stored "90" gives 90
            // seconds.
            return TimeSpan.FromSeconds(GetInterval(key, (int)defaultValue.TotalSeconds));
        }

        private TimeSpan GetMinutesInterval(string key, TimeSpan defaultValue)
        {
            // The default one day becomes 1440 minutes. A stored "30" gives 30 minutes, because
            // these keys are read as minutes rather than seconds.
            return TimeSpan.FromMinutes(GetInterval(key, (int)defaultValue.TotalMinutes));
        }

        public TimeSpan GetAlertsInterval
        {
            get { return GetSecondsInterval("DefaultGetAlertsWithArchivedRecuringTime", DefaultShortInterval); }
        }

        public TimeSpan GetConfigurationInterval
        {
            get { return GetMinutesInterval("DefaultConfigurationRecuringTime", DefaultLongInterval); }
        }

        public TimeSpan GetCategoriesInterval
        {
            get { return GetMinutesInterval("DefaultCategoriesRecuringTime", DefaultLongInterval); }
        }

        public TimeSpan GetAlertPurgeInterval
        {
            get { return GetMinutesInterval("DefaultAlertPurgeTime", DefaultLongInterval); }
        }

        public int TrackingInterval { get; set; }

        public string EmergencyContactNumber { get; set; }

        public string LogoId { get; set; }

        [Ignore]
        public OrganizationUser User { get; set; }

        public string UserRaw
        {
            get { return JsonConvert.SerializeObject(User); }
            set { User = JsonConvert.DeserializeObject<OrganizationUser>(value); }
        }

        [Ignore]
        public OrganizationIcon Icon { get; set; }

        public string Name { get; set; }

        public long Checkpoint { get; set; }

        [Indexed(Name = "email_code_idx", Order = 2, Unique = true)]
        public string Code { get { return OtherSettings["OrgnizationToken"]; } set { } }

        public string ConfigIwsAccessToken
        {
            // Returns "" when the key is missing or holds an empty value, never null.
            // ConfigIwsRefreshToken below does the same for its own key.
            get
            {
                if (OtherSettings.ContainsKey("IwsAccessToken"))
                {
                    string token;
                    if (!OtherSettings.TryGetValue("IwsAccessToken", out token) || string.IsNullOrEmpty(token))
                    {
                        return "";
                    }
                    return token;
                }
                return "";
            }
        }

        public string ConfigIwsRefreshToken
        {
            get
            {
                if (OtherSettings.ContainsKey("IwsRefreshToken"))
                {
                    string token;
                    if (!OtherSettings.TryGetValue("IwsRefreshToken", out token) || string.IsNullOrEmpty(token))
                    {
                        return "";
                    }
                    return token;
                }
                return "";
            }
        }

        public bool IsUpdateLocationAllowed
        {
            get
            {
                // Defaults to false when the flag is absent.
                bool flag = false;
                var key = "AllowUpdateLocation";
                if (MobileFlags.TryGetValue(key, out flag)) return flag;
                return false;
            }
        }

        public bool ShouldSendLocationWithResponse
        {
            get
            {
                // Defaults to true when the flag is absent.
                bool flag = true;
                var key = "SendLocationWithResponse";
                if (MobileFlags.TryGetValue(key, out flag)) return flag;
                return true;
            }
        }

        private bool prevSendLocationWithResponse;
        public bool PrevSendLocationWithResponse
        {
            get { return prevSendLocationWithResponse; }
            set { prevSendLocationWithResponse = value; }
        }

        public bool UserLocationPreference { get; set; }
        public bool UserSettingsForBiometricAuth { get; set; }

        public bool IsUserAuthenticationInFallbackMode { get; set; }

        public bool IsUserAuthenticatedViaBiometric { get; set; }

        private CheckinCheckoutStatus checkinCheckoutStatus;
        public CheckinCheckoutStatus CheckinCheckoutStatus
        {
            get { return checkinCheckoutStatus; }
            set { checkinCheckoutStatus = value; }
        }

        public bool IsCheckoutFeatureSupported { get; set; }

        private UserAuthenticationMethod prevUserAuthMethod;
        public UserAuthenticationMethod PrevUserAuthMethod
        {
            get { return prevUserAuthMethod; }
            set { prevUserAuthMethod = value; }
        }
        [Ignore]
        public bool HasFallBackAuthentication
        {
            // Username/password users never have a fallback. Otherwise the second comma-separated
            // Auth entry must be "ATUSR", compared after trimming and ignoring case. "CAC,atusr"
            // gives true; "CAC" alone gives false.
            get
            {
                if (UserAuthMethod == UserAuthenticationMethod.USERNAME_PASSWORD) return false;
                string authValues;
                if (OtherSettings.TryGetValue("Auth", out authValues))
                {
                    string[] authValuesArray = authValues.Split(',');
                    if ((authValuesArray.Length > 1) && (authValuesArray[1].Trim().ToUpper().Equals("ATUSR")))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        [Ignore]
        public UserAuthenticationMethod UserAuthMethod
        {
            get
            {
                // Any Auth entry equal to "CAC", ignoring case, selects smart card. Entries are
                // not trimmed, so "ATUSR, CAC" yields USERNAME_PASSWORD. A missing or empty Auth
                // value also gives USERNAME_PASSWORD.
                if (OtherSettings.ContainsKey("Auth"))
                {
                    string authValue;
                    if (!OtherSettings.TryGetValue("Auth", out authValue) || string.IsNullOrEmpty(authValue))
                    {
                        return UserAuthenticationMethod.USERNAME_PASSWORD;
                    }
                    var tempShort = authValue.Split(',');
                    foreach (string auth in tempShort)
                    {
                        if (auth.ToUpper().Equals("CAC"))
                        { 
                            return UserAuthenticationMethod.SMARTCARD;
                        }
                    }
                }
                return UserAuthenticationMethod.USERNAME_PASSWORD;
            }
        }

        private bool userStartedSilentPing;
        public bool UserStartedLocationTracking
        {
            get { return userStartedSilentPing; }
            // The setter also writes LocationTrackingRunning, so setting this false clears the
            // running flag too.
            set { 
                  userStartedSilentPing = value;
                  LocationTrackingRunning = value;
            }
        }

        public bool LocationTrackingRunning { get; set; }

        private bool firstTimeSilentPingDialogDisplayed;
        public bool FirstTimeLocationTrackingDialogDisplayed
        {
            get { return firstTimeSilentPingDialogDisplayed; }
            set { firstTimeSilentPingDialogDisplayed = value; }
        }

        private bool prevEnforcedSilentPingAdminPreference;
        public bool PrevLocationTrackingAdminPreference
        {
            get { return prevEnforcedSilentPingAdminPreference; }
            set { prevEnforcedSilentPingAdminPreference = value; }
        }

        private bool prevIsSilentPingEnabledForVPS;
        public bool PrevIsLocationTrackingEnabledForVPS
        {
            get { return prevIsSilentPingEnabledForVPS; }
            set { prevIsSilentPingEnabledForVPS = value; }
        }

        private bool profileVisitedAfterRegistration;
        public bool ProfileVisitedAfterRegistration
        {
            get { return profileVisitedAfterRegistration; }
            set { profileVisitedAfterRegistration = value; }
        }

        public bool IsPersonalAlertButtonEnabledForVPS
        {
            get
            {
                // Treated as enabled when the flag is absent, and as the stored value otherwise.
                var key = "EnablePersonalAlertButton";
                bool pabEnabled = true;
                if (MobileFlags.ContainsKey(key)) {
                    MobileFlags.TryGetValue(key, out pabEnabled);
                    return pabEnabled;
                }
                return pabEnabled;
            }
        }

        public bool UserChoice
        {
            get
            {
                // The initial true is overwritten by TryGetValue, and a missing key returns false,
                // so the effective default is false.
                bool flag = true;
                var key = "UserChoice";
                if (MobileFlags.TryGetValue(key, out flag)) return flag;
                return false;
            }
        }

        public bool IsJailbreakEnabledForVPS
        {
            get
            {
                // Treated as disabled when the flag is absent.
                var key = "EnableJailbreak";
                bool jailBreakEnabled = false;
                if (MobileFlags.ContainsKey(key))
                {
                    MobileFlags.TryGetValue(key, out jailBreakEnabled);
                    return jailBreakEnabled;
                }
                return jailBreakEnabled;
            }
        }

        public bool isSettingsClicked { get; set; }

        public TimeSpan AlertResponseLocationTimeout
        {
            // Allows 30 seconds after settings were opened, and 10 seconds otherwise.
            get { return isSettingsClicked ? TimeSpan.FromSeconds(30) : TimeSpan.FromSeconds(10); }
        }

        public int ReportLocationDesiredAccuracy
        {
            get { return 100; }
        }

        public int AlertResponseLocationDesiredAccuracy
        {
            get { return 100; }
        }

        public int CheckinLocationDesiredAccuracy
        {
            get { return 40; }
        }

        public TimeSpan CheckinLocationTimeout
        {
            get { return TimeSpan.FromSeconds(60); }
        }

        public int EmergencyLocationDesiredAccuracy
        {
            get { return 40; }
        }

        public TimeSpan[] EmergencyLocationTimeouts {
            get {
                // When location updates are allowed, two timeouts (5s, then 60s) are returned;
                // otherwise a single 2s timeout. A new array is built on each read.
                if(IsUpdateLocationAllowed)
                    return new[] { TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(60) };
                return new[] { TimeSpan.FromSeconds(2) };
            }
        }

        public TimeSpan ReportLocationTimeout
        {
            get { return TimeSpan.FromSeconds(60); }
        }

        public TimeSpan ReportMapLocationTimeout
        {
            get { return TimeSpan.FromSeconds(10); }
        }

        public bool IsEmergencyEnabled
        {
            get { return isFeatureEnabled("Emergency"); }
        }

        public bool IsCheckInEnabled
        {
            get { return isFeatureEnabled("CheckIn"); }
        }

        public bool IsTrackMeEnabled
        {
            // Enabled if either of the two feature keys is set to true.
            get { return isFeatureEnabled("TrackMe") || isFeatureEnabled("Tracking"); }
        }

        public bool IsReportsEnabled
        {
            get { return isFeatureEnabled("Report"); }
        }

        public bool IsPublishingEnabled
        {
            get { return isFeatureEnabled("Publishing"); }
        }

        public bool IsCollaborationEnabled
        {
            get { return isFeatureEnabled("Collaboration"); }
        }

        public bool IsMyProfilePageEnabled
        {
            get { return isFeatureEnabled("MyProfilePage"); }
        }

        public bool IsMyProfileSupported
        {
            // Tests only that the key exists, whatever its value, unlike IsMyProfilePageEnabled,
            // which also requires true.
            get
            {
                if(MobileFeatures.ContainsKey("MyProfilePage")){
                    return true;
                }
                return false;
            }
        }

        public bool IsBilingualEnabled
        {
            get { return isFeatureEnabled("Bilingual"); }
        }

        public bool IsUserAuthenticationCertificateEnable
        {
            get { return true; }
        }

        public bool AreCategoriesNeeded
        {
            // Categories are needed if any of check-in, reports or emergency is enabled.
            get { return IsCheckInEnabled || IsReportsEnabled || IsEmergencyEnabled; }
        }

        public string RemotePssUrl { get; set; }

        [Ignore]
        public Dictionary<string, Dictionary<string, DeviceOrAttribute>> SelfServiceCache { get; set; }

        [Ignore]
        public bool IsProductAPIAvailable { get; set; }


		[Ignore]
		public string UrlAuthorization { get; set; }  

		[Ignore]
		public string UrlToken { get; set; } 

		[Ignore]
		public string UrlAPI { get; set; } 

		[Ignore]
		public string UrlAPIVersion { get; set; }
        
		public Organization() {}

        public Organization(VerifiedEmail verifiedEmail, OrganizationUser user)
        {
            VerifiedEmail = verifiedEmail;
            User = user;
            MobileFeatures = new Dictionary<string, bool>();
            MobileFlags = new Dictionary<string, bool>();
            OtherSettings = new Dictionary<string, string>();
        }

        /// <summary>
        /// A missing key is enabled only when defaultValue is true. Every caller in this class uses
        /// the false default, so a feature must be present and set to true.
        /// </summary>
        private bool isFeatureEnabled(string key, bool defaultValue = false)
        {
            if (defaultValue && !MobileFeatures.ContainsKey(key)) return true;
            return MobileFeatures.ContainsKey(key) && MobileFeatures[key];
        }

        /// <summary>
        /// A supplied email replaces VerifiedEmail before login. The login uses Code, so
        /// OtherSettings must hold the organization token. The refreshed user and PSS URL are then
        /// saved with an update.
        /// </summary>
        public async Task Login(VerifiedEmail email = null, CancellationToken token = default)
        {
            if (email != null)
                VerifiedEmail = email;
            User = await OrganizationUser.Login(VerifiedEmail, Code, token);
            RemotePssUrl = Settings.Instance.GetRemotePssUrl(User.UserId);
            Logger.Info($"Login: Get pss url {RemotePssUrl} for user {User.UserId}");
            await DiContainer.Default.Resolve<IDao>().Update(this);
        }

        public static async Task<Organization> RegisterAsync(VerifiedEmail email, CancellationToken token = default)
        {
            // The mapped-domain flag is set only when a user comes back. A null user makes
            // RegisterAndSaveAsync return null and leaves the flag untouched.
            OrganizationUser user = await OrganizationUser.Login(email, token);
            if (user != null)
                Settings.Instance.IsMappedDomainWorkflow = true;
            return await RegisterAndSaveAsync(email, user, token);
        }

        public static async Task<Organization> RegisterAsync(VerifiedEmail email, string orgCode, CancellationToken token = default)
        {
            OrganizationUser user = await OrganizationUser.Login(email, orgCode, token);
            // Logging in with an explicit organization code always clears the mapped-domain flag,
            // even when the login returns no user.
            Settings.Instance.IsMappedDomainWorkflow = false;
            return await RegisterAndSaveAsync(email, user, token);
        }

        /// <summary>
        /// A null user gives null without contacting the service. The returned organization's own
        /// User determines RemotePssUrl. A failed icon download is logged and registration
        /// continues with Icon null.
        /// </summary>
        private static async Task<Organization> RegisterAndSaveAsync(VerifiedEmail email, OrganizationUser user, CancellationToken token)
        {
            if (user == null)
                return null;
            Logger.Info($"RegisterAndSaveAsync1: Get pss url {Settings.Instance.GetRemotePssUrl(user.UserId)} for user {user.UserId}");
            var service = new OrganizationService(user, Settings.Instance.GetRemotePssUrl(user.UserId));
            var org = await service.GetOrganizationConfigurationAsync(email,0,token);
            org.RemotePssUrl = Settings.Instance.GetRemotePssUrl(org.User.UserId);
            Logger.Info($"RegisterAndSaveAsync2: Get pss url {Settings.Instance.GetRemotePssUrl(org.User.UserId)} for user {org.User.UserId}");
            try {
                org.Icon = await service.DownloadOrgIconAsync(org.Id, org.LogoId, token);
            } catch(Exception ex) {
                Logger.Error(new LoggerParams().WithExcpetion(ex).WithMessage("Failed to download org icon with id "+org.LogoId));
            }
            // if the organization is already registered, update its row
            var alreadyRegistered = await CheckIfAlreadyRegistered(org, email);
            var dao = DiContainer.Default.Resolve<IDao>();
            if (alreadyRegistered != null) {
                // Reusing the stored row id and email id makes Update overwrite the existing row
                // instead of adding one that would clash with the unique index.
                org.VerifiedEmailId = alreadyRegistered.VerifiedEmailId;
                org.Id = alreadyRegistered.Id;
                await dao.Update(org);
            } else
            {
                await dao.Insert(org);
            }
            return org;
        }

        private static async Task<Organization> CheckIfAlreadyRegistered(Organization org, VerifiedEmail email)
        {
            try{
                // Matches rows on email id and VPS id, then requires exactly one with the same
                // user id. Single throws on zero or several matches; the catch turns that into
                // null, so the caller inserts a new row.
                var registeredOrg = await DiContainer.Default.Resolve<IDao>().FindAll<Organization>(x => x.VerifiedEmailId == email.Id && x.VpsId.Equals(org.VpsId));
                if(registeredOrg!= null)
                    return registeredOrg.Single(o => o.User.UserId.Equals(org.User.UserId));
                else
                    return null;
            }
            catch(Exception)
            {
                return null;
            }
        }

        public override void BeforeInsert(ISQLiteConnectionWrapper db)
        {
            // Copies the id of the linked email into the indexed column, so VerifiedEmail must be
            // set before inserting.
            VerifiedEmailId = VerifiedEmail.Id;
        }

        public override void AfterInsert(ISQLiteConnectionWrapper db)
        {
            base.AfterInsert(db);
            if (Icon != null)
            {
                // Other icon rows for this organization are deleted before this one is inserted or
                // replaced, which leaves only the current icon. Without an icon, every icon row
                // for the organization is removed.
                db.DeleteAll<OrganizationIcon>(i => i.OrganizationId == Id && i.Id != Icon.Id);
                Icon.OrganizationId = Id;
                db.InsertOrReplace(Icon);
            }
            else
                db.DeleteAll<OrganizationIcon>(i => i.OrganizationId == Id);
        }

        public override void AfterDelete(ISQLiteConnectionWrapper db)
        {
            // The icon row is removed before the base delete handling runs.
            if (Icon != null)
                db.Delete(Icon);
            base.AfterDelete(db);
        }

        public override void AfterLoad(ISQLiteConnectionWrapper db)
        {
            base.AfterLoad(db);
            // VerifiedEmail and Icon are not mapped columns, so they are re-read by id after each
            // load.
            VerifiedEmail = db.Find<VerifiedEmail>(VerifiedEmailId);
            Icon = db.Find<OrganizationIcon>(i => i.OrganizationId == Id);
        }
    }
}
