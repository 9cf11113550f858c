/*
 * Gathers app-wide keys, request codes, identifiers and limits that screens, services, location
 * requests, API retries and push handling share. Nearly every member is a const, so C# copies its
 * value into each caller at compile time, and callers in other assemblies keep the old value until
 * they are rebuilt. The two auto-rotate flags and the page load count are plain mutable statics
 * instead, so any code can change them at run time and every reader sees the change. Lookups by
 * key are matched on exact text, so changing a key's value means anything written under the old
 * text is no longer found.
 */
namespace GarvaRel.Shared.Model
{
    public static class Constants
    {
        /// <summary>
        /// Mutable static rather than const, starting at false; every reader in the process shares
        /// it, and nothing here synchronizes reads and writes.
        /// </summary>
        public static bool AUTO_ROTATE_VALUE_SET = false;
        /// <summary>
        /// Starts at true; like the flag above, any code can overwrite it at run time.
        /// </summary>
        public static bool AUTO_ROTATE_ENABLED = true;

        #region Extras which can be used for all screens
        /// <summary>
        /// Keys for values passed between screens. Most share the com.garvarel.panic. prefix, which
        /// keeps them apart from keys that lack it; the receiving side must read with the very same
        /// constant.
        /// </summary>
        public const string EXTRA_SHOW_DETAIL = "com.garvarel.panic.EXTRA_SHOW_DETAIL";
        public const string EXTRA_SHOW_ONLY_ALERTS = "com.garvarel.panic.EXTRA_SHOW_ONLY_ALERTS";
        public const string EXTRA_IS_USER_EVENT = "com.garvarel.panic.EXTRA_IS_USER_EVENT";
        public const string EXTRA_EVENT = "com.garvarel.panic.EXTRA_EVENT";

        /// <summary>
        /// Media-related keys; the file path, completion percentage and clip start and end times
        /// travel under separate keys, so a receiver reads each one on its own.
        /// </summary>
        public const string EXTRA_MEDIA_INFOS = "com.garvarel.panic.EXTRA_MEDIA_INFOS";
        public const string EXTRA_MEDIA_INFO_ID = "com.garvarel.panicEXTRA_MEDIA_INFO_ID";
        public const string EXTRA_FILE_PATH = "com.garvarel.panic.EXTRA_FILE_PATH";
        public const string EXTRA_PERCENT_COMPLETE = "com.garvarel.panic.EXTRA_PERCENT_COMPLETE";
        public const string EXTRA_CLIP_START_TIME = "com.garvarel.panic.EXTRA_CLIP_START_TIME";
        public const string EXTRA_CLIP_END_TIME = "com.garvarel.panic.EXTRA_CLIP_END_TIME";

        /// <summary>
        /// A flag key of its own, outside the media group, with the same shared prefix.
        /// </summary>
        public const string EXTRA_REGISTRATION_EXPIRED_FLAG = "com.garvarel.panic.EXTRA_REGISTRATION_EXPIRED_FLAG";

        public const string EXTRA_VIDEO_URI = "com.garvarel.panic.EXTRA_VIDEO_URI";
        public const string EXTRA_LAT_LANG = "com.garvarel.panic.EXTRA_LAT_LNG";
        public const string EXTRA_POSITION = "com.garvarel.panic.EXTRA_POSITION";
        public const string EXTRA_ATTACHMENT_LIST = "com.garvarel.panic.EXTRA_ATTACHMENT_LIST";
        public const string EXTRA_EVENT_CATEGORY = "com.garvarel.panic.EXTRA_EVENT_CATEGORY";
        public const string EXTRA_EVENT_CATEGORY_ID = "com.garvarel.panic.EXTRA_EVENT_CATEGORY_ID";
        public const string EXTRA_TITLE = "com.garvarel.panic.EXTRA_TITLE";
        public const string EXTRA_MESSAGE = "com.garvarel.panic.EXTRA_MESSAGE";
        public const string EXTRA_TYPE = "com.garvarel.panic.EXTRA_TYPE";
        public const string EXTRA_SEVERITY = "com.garvarel.panic.EXTRA_SEVERITY";
        public const string EXTRA_LOCATION = "com.garvarel.panic.EXTRA_LOCATION";
        public const string EXTRA_SESSION_EXPIRED = "com.garvarel.panic.EXTRA_SESSION_EXPIRED";

        /// <summary>
        /// The scenario ID and scenario name travel under separate keys, so a screen can receive
        /// either one without the other.
        /// </summary>
        public const string EXTRA_SCENARIO_ID = "com.garvarel.panic.EXTRA_SCENARIO_ID";
        public const string EXTRA_SCENARIO_NAME = "com.garvarel.panic.EXTRA_SCENARIO_TITLE";

        /// <summary>
        /// Keys for the organization-switching and adding flow; several are boolean flags, and a
        /// receiver that finds no value under a key falls back to whatever default it asks for.
        /// </summary>
        public const string EXTRA_ACCESS_CODE = "com.garvarel.panic.EXTRA_ACCESS_CODE";
        public const string EXTRA_EMAIL = "com.garvarel.panic.EXTRA_EMAIL";
        public const string EXTRA_CHANGING_ORGANIZATION_FLAG = "com.garvarel.panic.EXTRA_CHANGING_ORGANIZATION_FLAG";
        public const string EXTRA_ORGANIZATIONS = "com.garvarel.panic.EXTRA_ORGANIZATIONS";
        public const string EXTRA_SELECTED_ORGANIZATION = "com.garvarel.panic.EXTRA_SELECTED_ORGANIZATION";
        public const string EXTRA_SHOW_ONLY_ACTIVE_ORGANIZATION = "com.garvarel.panic.EXTRA_SHOW_ONLY_ACTIVE_ORGANIZATIONS";
        public const string EXTRA_HAS_ACTIVE_ORGANIZATION_FLAG = "com.garvarel.panic.EXTRA_HAS_ACTIVE_ORGANIZATION_FLAG";
        public const string EXTRA_ORGANIZATION_CODE = "com.garvarel.panic.EXTRA_ORGANIZATION_CODE";
        public const string EXTRA_ORGANIZATION_SWITCHED = "com.garvarel.panic.EXTRA_ORGANIZATION_SWITCHED";
        public const string EXTRA_ORGANIZATION_DELETED = "com.garvarel.panic.EXTRA_ORGANIZATION_DELETED";
        public const string EXTRA_ADDING_ORGANIZATION_FLAG = "com.garvarel.panic.EXTRA_ADDING_ORGANIZATION_FLAG";
        public const string EXTRA_ADDING_ORGANIZATION_FINAL_FLAG = "com.garvarel.panic.EXTRA_ADDING_ORGANIZATION_FINAL_FLAG";
        public const string EXTRA_ADDING_ORGANIZATION_DIALOG_NEGATIVE_FLAG = "com.garvarel.panic.EXTRA_ADDING_ORGANIZATION_DIALOG_NEGATIVE_FLAG";
        public const string EXTRA_DISABLE_BACK_BUTTON = "com.garvarel.panic.EXTRA_DISABLE_BACK_BUTTON";

        /// <summary>
        /// Keys that identify a single event to a screen, plus the flag telling a screen it was
        /// opened from a push notification.
        /// </summary>
        public const string EXTRA_EDIT_TEXT = "com.garvarel.panic.EXTRA_EDIT_TEXT";
        public const string EXTRA_EVENT_ID = "com.garvarel.panic.EXTRA_EVENT_ID";
        public const string EXTRA_EVENT_REMOT_ID = "com.garvarel.panic.EXTRA_EVENT_REMOTE_ID";
        public const string IS_CAME_FROM_PUSH = "com.garvarel.panic.IS_CAME_FROM_PUSH";

        public const string EXTRA_EVENT_TYPE = "com.garvarel.panic.EXTRA_EVENT_TYPE";
        public const string EXTRA_HASH_VALUE = "com.garvarel.panic.EXTRA_HASH_VALUE";
        public const string EXTRA_UDID = "com.garvarel.panic.EXTRA_UDID";

        public const string EXTRA_SHOW_DETAIL_FOR_COLLAB = "com.garvarel.panic.EXTRA_SHOW_DETAIL_FOR_COLLAB";

        /// <summary>
        /// These three keys share the prefix of the extras above and sit in the same group.
        /// </summary>
        public const string SISKEY_MAP_HAS_RECENTERED = "com.garvarel.panic.SISKEY_MAP_HAS_RECENTERED";
        public const string SISKEY_MAP_WAS_SHOWN = "com.garvarel.panic.SISKEY_MAP_WAS_SHOWN";
        public const string SISKEY_MAP_ADDITIONAL_ITEMS_SHOWN = "com.garvarel.panic.SISKEY_MAP_ADDITIONAL_ITEMS_SHOWN";
        #endregion

        #region Activity request codes
        /// <summary>
        /// Request codes are compared by value when a result comes back, so they must stay distinct
        /// within this set. The current values 100, 101, 102, 104 and 107 to 112 are all different,
        /// with 103, 105 and 106 unused.
        /// </summary>
        public const int REQUEST_IMAGE = 100;
        public const int REQUEST_VIDEO = 101;
        public const int REQUEST_VIDEO_TRIM = 102;
        public const int REQUEST_LOCATION_UPDATE = 104;
        public const int REQUEST_PUBLISH = 107;
        public const int REQUEST_CHANGE_ORGANIZATION = 108;

        public const int REQUEST_REPORT = 109;
        public const int REQUEST_EMERGENCY = 110;
        public const int REQUEST_PRODUCT_TOUR = 111;

        public const int REQUEST_OPEN_DOCUMENT_TREE = 112;
		#endregion

        /// <summary>
        /// Preference key rather than a screen extra, so its value must stay the same between runs
        /// for a stored setting to be found again.
        /// </summary>
        public const string PREF_INSTALLED_SHORTCUT = "com.garvarel.panic.PREF_INSTALLED_SHORTCUT";

        #region Trim Video constants
        /// <summary>
        /// The arithmetic is folded at compile time: 5 * 1000 gives 5000 ms for the minimum trimmed
        /// length and, on the next line, 60 * 1000 gives 60000 ms for the maximum length, so a
        /// valid trim lies between the two.
        /// </summary>
        public const int MINIMUM_VIDEO_TRIM_LENGTH_MS = 5 * 1000;
        public const int MAXIMUM_VIDEO_LENGTH_MS = 60 * 1000;
        /// <summary>
        /// 10 * 1024 * 1024 evaluates to 10,485,760, well inside the int range.
        /// </summary>
        public const int MAXIMUM_VIDEO_SIZE = 10 * 1024 * 1024;
        public const int IMAGE_SIZE = 500;
        public const int IMAGE_COMPRESSION_LOW = 50;
        public const int IMAGE_COMPRESSION_HIGH = 90;
        #endregion

        #region Map related constants and resources
        /// <summary>
        /// Marker titles whose values are simply the member names without the prefix.
        /// </summary>
        public const string SHAPE_MARKER_TITLE = "SHAPE_TITLE";
        public const string START_MARKER_TITLE = "START_MARKER_TITLE";
        public const string END_MARKER_TITLE = "END_MARKER_TITLE";
        /// <summary>
        /// 15 converts to float implicitly, while 3.1 needs the f suffix because a double literal
        /// cannot be assigned to a float constant.
        /// </summary>
        public const float MY_LOCATION_ZOOM = 15;
        public const float MAP_ZOOM = 3.1f;
        #endregion

        #region Location related constants
        /// <summary>
        /// Each request kind (alert, check-in, report, emergency) gets a previous-location age,
        /// accuracy, timeout and fallback age. Read as milliseconds, like the API values below,
        /// 30000 is 30 seconds. Alert and report ask for accuracy 100 with a 10000 timeout;
        /// check-in and emergency ask for 40.
        /// </summary>
        public const int ALERT_PREVIOUS_LOCATION_AGE = 30000;
        public const float ALERT_PREVIOUS_LOCATION_ACCURACY = 100.0f;
        public const int ALERT_LOCATION_TIMEOUT = 10000;
        public const float ALERT_LOCATION_ACCURACY = 100;

        /// <summary>
        /// Zero for alert, report and emergency, while check-in alone uses a nonzero fallback age.
        /// </summary>
        public const int ALERT_FALLBACK_LOCATION_AGE = 0;

        /// <summary>
        /// Check-in pairs the tighter accuracy of 40 with the longest timeout, 30000, three times
        /// the alert value.
        /// </summary>
        public const int CHECKIN_PREVIOUS_LOCATION_AGE = 30000;
        public const float CHECKIN_PREVIOUS_LOCATION_ACCURACY = 40.0f;
        public const int CHECKIN_LOCATION_TIMEOUT = 30000;
        public const float CHECKIN_LOCATION_ACCURACY = 40;

        /// <summary>
        /// 5 * 60 * 1000 = 300,000, which is five minutes when read as milliseconds.
        /// </summary>
        public const int CHECKIN_FALLBACK_LOCATION_AGE = 5 * 60 * 1000;

        /// <summary>
        /// Report values match the alert values exactly, so the two behave the same unless one set
        /// is changed.
        /// </summary>
        public const int REPORT_PREVIOUS_LOCATION_AGE = 30000;
        public const float REPORT_PREVIOUS_LOCATION_ACCURACY = 100.0f;
        public const int REPORT_LOCATION_TIMEOUT = 10000;
        public const float REPORT_LOCATION_ACCURACY = 100;
        public const int REPORT_FALLBACK_LOCATION_AGE = 0;

        public const int EMERGENCY_PREVIOUS_LOCATION_AGE = 30000;
        public const float EMERGENCY_PREVIOUS_LOCATION_ACCURACY = 40.0f;
        /// <summary>
        /// 5000 is the shortest timeout of any request kind, half of the alert and report value.
        /// </summary>
        public const int EMERGENCY_LOCATION_TIMEOUT = 5000;
        public const float EMERGENCY_LOCATION_ACCURACY = 40;
        public const int EMERGENCY_FALLBACK_LOCATION_AGE = 0;

        /// <summary>
        /// Tracking defines only a timeout and an accuracy, with no previous-location age and no
        /// fallback age.
        /// </summary>
        public const int TRACKING_LOCATION_TIMEOUT = 30000;
        public const float TRACKING_LOCATION_ACCURACY = 40;
        #endregion

        #region API retry related constants
        /// <summary>
        /// The three values are tied together: 15 attempts × 60,000 ms interval = 900,000 ms, which
        /// equals the 15 * 60 * 1000 timeout. Changing one without the others breaks the
        /// one-per-minute schedule the trailing comments describe.
        /// </summary>
        public const int API_REPORT_TIMEOUT = 15 * 60 * 1000; // 15 minutes
        public const int API_REPORT_RETRY_INTERVAL = 1 * 60 * 1000; // 1 minute
        public const int API_REPORT_RETRY_ATTEMPTS = 15; // 1 attempt per minute during 15 minutes

        /// <summary>
        /// Emergency retry values are identical to the report values above, so the same 15 × 60,000
        /// = 900,000 match holds.
        /// </summary>
        public const int API_EMERGENCY_TIMEOUT = 15 * 60 * 1000; // 15 minutes
        public const int API_EMERGENCY_RETRY_INTERVAL = 1 * 60 * 1000; // 1 minute
        public const int API_EMERGENCY_RETRY_ATTEMPTS = 15; // 1 attempt per minute during 15 minutes
        #endregion

        #region Load Event Categories
        /// <summary>
        /// These are written in hex, but 0x3 equals 0x1 | 0x2, so a bitwise test for 0x1 or 0x2
        /// also matches 0x3. Comparing them only for equality keeps the three cases apart.
        /// </summary>
        public const int LOAD_EVENT_CATEGORIES_CHECKIN = 0x1;
        public const int LOAD_EVENT_CATEGORIES_PANIC = 0x2;
        public const int LOAD_EVENT_CATEGORIES_REPORTS = 0x3;
        #endregion

        #region Load Organization Type
        /// <summary>
        /// Two distinct selectors; 0x1 and 0x2 share no bits.
        /// </summary>
        public const int LOAD_ORGANIZATION_ALL = 0x1;
        public const int LOAD_ORGANIZATION_DISTINCT_EMAIL = 0x2;
        #endregion

        #region responseOptions key
        /// <summary>
        /// The options and their count are stored under separate keys, so a receiver reading one
        /// without the other sees only half of the data.
        /// </summary>
        public const string EXTRA_RESPONSE_OPTIONS = "com.garvarel.panic.EXTRA_RESPONSE_OPTIONS";
        public const string EXTRA_RESPONSE_OPTIONS_COUNT = "com.garvarel.panic.EXTRA_RESPONSE_OPTIONS_COUNT";
        #endregion

        #region Good Access related constants
        /// <summary>
        /// Grouped per target app as display name, app identifier, service name, service version
        /// and method name; the values for one app are used together. The shorter
        /// GOOD_ACCESS_TO_NATIVE_* strings that follow are plain labels such as Browser and Email.
        /// </summary>
        public const string GOOD_ACCESS_APP_NAME = "BlackBerry Access";
        public const string GOOD_ACCESS_APP_ADDRESS = "com.good.gdgma";
        public const string GOOD_ACCESS_SERVICE_NAME = "com.good.gdservice.open-url.http";
        public const string GOOD_ACCESS_SERVICE_VERSION = "1.0.0.0";
        public const string GOOD_ACCESS_SERVICE_METHOD = "open";
        public const string GOOD_ACCESS_TO_NATIVE_BROWSER = "Browser";
        public const string GOOD_ACCESS_TO_NATIVE_SETTINGS = "communicationSettings";
        public const string GOOD_ACCESS_TO_NATIVE_SETTINGS_ITEMS = "items";

        /// <summary>
        /// The second target app, laid out in the same five-part pattern as the group above.
        /// </summary>
        public const string GOOD_WORK_APP_NAME = "BlackBerry Work";
        public const string GOOD_WORK_APP_ADDRESS = "com.good.gcs";
        public const string GOOD_WORK_SERVICE_NAME = "com.good.gfeservice.send-email";
        public const string GOOD_WORK_SERVICE_VERSION = "1.0.0.0";
        public const string GOOD_WORK_SERVICE_METHOD = "sendEmail";
        public const string GOOD_ACCESS_TO_NATIVE_EMAIL = "Email";
        public const string GOOD_ACCESS_TO_NATIVE_PHONE = "Phone";
        public const string GOOD_ACCESS_TO_NATIVE_MAP = "Map";
        public const string GOOD_ACCESS_TO_NATIVE_PHOTO = "Photo";
        public const string GOOD_ACCESS_TO_NATIVE_PDF = "PDF";
        public const string GOOD_ACCESS_TO_NATIVE_VIDEO = "Video";
        #endregion

        #region Collaboration APIs
        //Default Pagination Load Record Count
        public static int LIST_PAGE_LOAD_COUNT = 30;
        #endregion

        #region HockeyApp User Event constants
        /// <summary>
        /// Bare file names with no directory, so the caller decides where the files are placed.
        /// </summary>
        public const string GARVAREL_LOG_FILE_NAME = "GarvaRelLog.txt";
        public const string GARVAREL_LOG_EXTENSION_FILE_NAME = "GarvaRelLogNSE.txt";
        /// <summary>
        /// Underscore-separated labels recorded as they stand; they are literal text, not keys into
        /// the localized resources.
        /// </summary>
        public const string HOCKEY_APP_USER_EVENT_EMERGENCY = "Emergency_Sent";
        public const string HOCKEY_APP_USER_EVENT_MAP = "Maps_Viewed";
        public const string HOCKEY_APP_USER_EVENT_LOCATION_ALLOWED = "Location_Allowed_FirstTime";
        public const string HOCKEY_APP_USER_EVENT_LOCATION_DENIED = "Location_Denied_FirstTime";
        public const string HOCKEY_APP_USER_EVENT_CHEKED_IN = "Checked_In";
        public const string HOCKEY_APP_USER_EVENT_CHEKED_OUT = "Checked_Out";
        public const string HOCKEY_APP_USER_EVENT_TRACKING_STARTED = "Tracking_Started";
        public const string HOCKEY_APP_USER_EVENT_REPORT_SENT = "Report_Sent";
        public const string HOCKEY_APP_USER_EVENT_ALERT_PUBLISHED = "Alert_Published";
        #endregion
        #region User Profile
        /// <summary>
        /// Profile labels in the same underscore style as the user event labels above.
        /// </summary>
        public const string USER_PROFILE_VIEWED = "User_Profile_Viewed";
        public const string USER_PROFILE_UPDATED = "User_Profile_Updated";
        #endregion
        #region User Registration
        /// <summary>
        /// Lowercase keys with underscores, except APPCONFIG_FIRSTTIME_ORG_GUID, whose value is
        /// just GUID; lookups by string are exact, so the casing must be kept.
        /// </summary>
        public const string APPCONFIG_FIRSTTIME_ORGCODE = "firsttime_orgcode";
        public const string APPCONFIG_FIRSTTIME_PSSURL = "firsttime_pssurl";
        public const string APPCONFIG_FIRSTTIME_EMAIL = "firsttime_email";
        public const string APPCONFIG_FIRSTTIME_ORG_GUID = "GUID";
        /// <summary>
        /// Holds the well-known iOS key for the managed app configuration dictionary in user
        /// defaults.
        /// </summary>
        public const string MDM_CONFIGURATION_KEY = "com.apple.configuration.managed";
        public const string APP_LAUNCH_OR_REG_COMPLETE_KEY = "IsAppLaunchOrRegComplete";
        /// <summary>
        /// Used as an HTTP header name; header names are case-insensitive under HTTP, unlike the
        /// other keys in this group.
        /// </summary>
        public const string MDM_HTTP_HEADER = "MDM-Registration-Key";
        #endregion

        #region  Shortcuts

        /// <summary>
        /// Shortcut identifiers are plain words with no prefix.
        /// </summary>
        public const string SHORTCUT_ALERTPUBLISH = "AlertPublish";

        public const string SHORTCUT_LIVEALERT = "LiveAlert";

        public const string SHORTCUT_SENDEMEGENCY = "SendEmergency";

        #endregion

        #region Receiving Push Notification
        /// <summary>
        /// Keys read from a push notification payload by exact name. Most carry a Pa prefix, but
        /// the user name, user status and display name keys do not.
        /// </summary>
        public const string PA_EVENT_ORG_CODE = "PaEventOrgCode";
        public const string PA_EVENT_ID = "PaEventId";
        public const string PA_USER_LOGIN_ID = "PaUserLoginId";
        public const string PA_EVENT_SUBTITLE = "PaEventTitle";
        public const string AO_USER_NAME = "UserName";
        public const string AO_USER_STATUS = "UserStatus";
        public const string PA_EVENT_ENDED = "PaEventEnded";
        public const string DISPLAY_NAME = "DisplayName";
        //Organization Iws Id
        public const string PA_EVENT_ORG_IWS_ID = "PaEventOrgIwsId";
        /// <summary>
        /// The organization ID travels under its own key, next to the one for the other
        /// organization identifier.
        /// </summary>
        public const string PA_EVENT_ORG_ID = "PaEventOrgId";

        /// <summary>
        /// An int identifier, distinct from the 90000 and 70001 service notification IDs further
        /// down.
        /// </summary>
        public const int PUBLISHING_SESSION_EXPIRED_ID = 1001;
        /// <summary>
        /// The old and new channel IDs differ only by the .new suffix, so they remain two separate
        /// channels.
        /// </summary>
        public const string NOTIFICATION_CHANNEL_ID_OLD = "notifier.alert.ChannelID.Droid";
        public const string NOTIFICATION_CHANNEL_ID_NEW = "notifier.alert.ChannelID.Droid.new";
        public const string LOCAL_NOTIFICATION_CHANNEL_ID_EMERGENCY = "local.notifier.emergency.ChannelID.Droid";
        public const string LOCAL_NOTIFICATION_CHANNEL_ID_COLLAB = "notifier.collab.ChannelID.Droid";

        /// <summary>
        /// Channel names are literal English text, not entries from the Res strings used elsewhere.
        /// </summary>
        public const string CHANNEL_NAME_EMERGENCY = "Emergency Channel";
        public const string CHANNEL_NAME_COLLABORATION = "Collaboration Channel";
        #endregion

        #region alert type constants
        /// <summary>
        /// Alert type strings are uppercase words, compared against incoming type text by value.
        /// </summary>
        public const string COLLAB_ALERT_TYPE = "COLLABORATION";
        #endregion

        public const string TRACKING_ALERT_TYPE = "LOCATION_TRACKING";

        public const string ENABLED = "Enabled";

        #region Background Location service constants
        /// <summary>
        /// Mixed-case common names, unlike the uppercase device group names in the subscriptions
        /// group.
        /// </summary>
        public const string EMAIL_COMMON_NAME = "Email";
        public const string PHONE_COMMON_NAME = "Phone";
        /// <summary>
        /// Android requires a nonzero ID for a foreground service notification; 90000 meets that,
        /// as does 70001 for the key mapping service.
        /// </summary>
        public const int LOCATION_MONITOR_SERVICE_RUNNING_NOTIFICATION_ID = 90000;
        public const string LOCATION_MONITOR_CHANNEL_ID = "garvarel.location.monitor.service.channelId";
        /// <summary>
        /// Start and stop actions alongside their started and stopped counterparts. Android matches
        /// intent actions on the exact text, so every string here must stay unique among the
        /// actions one receiver handles.
        /// </summary>
        public const string ACTION_STOP_TRACKING = "tracking.Action.stop";
        public const string ACTION_START_TRACKING = "tracking.Action.start";
        public const string ACTION_TRACKING_STARTED = "tracking.Action.started";
        public const string ACTION_TRACKING_STOPPED = "tracking.Action.stopped";
        public const string ACTION_STOP_LOCATION_SERVICE = "tracking.Action.stop.service";
        /// <summary>
        /// Placed with the location service actions, though it uses the SilentPing prefix of the
        /// next group.
        /// </summary>
        public const string ACTION_SILENT_PING_OFF = "SilentPing.Action.Off";
        #endregion

        #region Silent service constants
        /// <summary>
        /// Casing differs inside this group: silentping.Action.start against
        /// SilentPing.Action.started. Action matching is case-sensitive, so each string must be
        /// used exactly as written.
        /// </summary>
        public const string ACTION_START_SILENTPING = "silentping.Action.start";
        public const string ACTION_SILENTPING_STARTED = "SilentPing.Action.started";
        public const string ACTION_SILENTPING_STOPPED = "SilentPing.Action.stopped";
        /// <summary>
        /// The location keys use a com.garvarel.location. prefix instead of the panic prefix used
        /// by the screen extras.
        /// </summary>
        public const string KEY_LOCATION_LATITUDE = "com.garvarel.location.KEY_LOCATION_LATITUDE";
        public const string KEY_LOCATION_LONGITUDE = "com.garvarel.location.KEY_LOCATION_LONGITUDE";
        public const string KEY_LOCATION_ACCURACY = "com.garvarel.location.KEY_LOCATION_ACCURACY";
        public const string KEY_LOCATION_ALTITUDE = "com.garvarel.location.KEY_LOCATION_ALTITUDE";
        #endregion

        #region Registration Constants
        /// <summary>
        /// Lowercase key without the shared prefix.
        /// </summary>
        public const string EXTRA_AUTOENROLLCOLLAB = "extra_autoenrollcollabuser";
        #endregion

        #region Pager Responses
        /// <summary>
        /// camelCase keys, unlike the uppercase and prefixed styles used elsewhere.
        /// </summary>
        public const string ALERT_UID = "auid";
        public const string RESPONSE_ID = "responseId";
        public const string RESPONDED_USER_DETAILS = "respondedUserDetails";
        public const string ALERT_ORG_ID = "alertOrgId";
        #endregion
        #region Obfuscation constants
        public const int OBFUSCATION_ENABLED_COUNT = 5;
        #endregion
        #region Restriction Channel Name
        /// <summary>
        /// Lowercase names without separators, matched by exact text; the start and stop key
        /// mapping names follow the same style.
        /// </summary>
        public const string JAILBREAKPROTECTION = "jailbreakprotection";
        public const string SENDLOCATIONWITHRESPONSE = "sendlocationwithresponse";
        public const string SILENTPING = "silentping";
        public const string USERAUTHENTICATION = "userauthentication";
        public const string SMARTCARDAUTHFAILED = "smartcardauthfailed";
        public const string START_HARDWARE_KEY_MAPPING = "starthardwarekeymapping";
        public const string STOP_HARDWARE_KEY_MAPPING = "stophardwarekeymapping";
        #endregion
        #region Subscriptions Constants
        /// <summary>
        /// Lowercase device type values, matched by exact text.
        /// </summary>
        public const string MASS_DEVICE_TYPE = "mass";
        public const string PERSONAL_DEVICE_TYPE = "personal";
        /// <summary>
        /// Four list keys with the shared panic prefix; the DN and CN names are kept as they stand.
        /// </summary>
        public const string EXTRA_SEVERITY_DN_LIST = "com.garvarel.panic.EXTRA_SEVERITY_DN_LIST";
        public const string EXTRA_TYPE_DN_LIST = "com.garvarel.panic.EXTRA_TYPE_DN_LIST";
        public const string EXTRA_SEVERITY_CN_LIST = "com.garvarel.panic.EXTRA_SEVERITY_CN_LIST";
        public const string EXTRA_TYPE_CN_LIST = "com.garvarel.panic.EXTRA_TYPE_CN_LIST";
        /// <summary>
        /// Type names in PascalCase, apart from OrgHrchy, which is written as it is.
        /// </summary>
        public const string DISTRIBUTION_LIST_TYPE = "DistributionList";
        public const string DL_FOLDER_TYPE = "DLFolder";
        public const string ATTRIBUTE_TYPE = "Attribute";
        public const string HIERARCHY_COMMONNAME = "Dist Lists";
        public const string ORG_HIERARCHY_TYPE = "OrgHrchy";
        public const string DELIVERY_PRIORITY = "DeliveryPriority";

        /// <summary>
        /// Uppercase group and attribute names. DEVICE_FIELD_PREFIX keeps its trailing colon as
        /// part of the value.
        /// </summary>
        public const string ATTRIBUTE_GROUP_COMMON_NAME = "ATTRIBUTE";
        public const string DEVICE_GROUP_EMAIL_COMMON_NAME = "EMAIL";
        public const string DEVICE_GROUP_PHONE_COMMON_NAME = "PHONE";
        public const string DEVICE_GROUP_SMS_COMMON_NAME = "TEXT-MESSAGING";
        public const string DEVICE_FIELD_PREFIX = "Device:";
        public const string ATTRIBUTE_FIRST_NAME = "FIRSTNAME";
        public const string ATTRIBUTE_LAST_NAME = "LASTNAME";
        public const string ATTRIBUTE_LOGIN_ID = "LOGIN_ID";
        public const string ATTRIBUTE_DISPLAY_NAME = "DISPLAYNAME";
        public const string ATTRIBUTE_USER_ORGANIZATION = "USER-ORGANIZATION";
        /// <summary>
        /// Date field names in PascalCase, unlike the uppercase attribute names around them.
        /// </summary>
        public const string START_DATE = "StartDate";
        public const string END_DATE = "EndDate";
        public const string ATTRIBUTE_USER_PREFERRED_LANGUAGE = "USER-PREFERRED-LANGUAGE";
        public const string ATTRIBUTETYPE_PICKLIST = "Picklist";
        public const string HINT_TEXT_COMMON_NAME = "HINTTEXT";


        /// <summary>   (Immutable) the inv blocked group. </summary>
        public const string INV_BLOCKED_GROUP = "INVVAL1107";

        /// <summary>   (Immutable) the inv target group. </summary>
        public const string INV_TARGET_GROUP = "INVVAL1108";

        /// <summary>   (Immutable) the inv alert template. </summary>
        public const string INV_ALERT_TEMPLATE = "INVVAL1159";

        /// <summary>   (Immutable) the inv personal device. </summary>
        public const string INV_PERSONAL_DEVICE = "INVVAL1154";

        /// <summary>   (Immutable) the inv userprofile group. </summary>
        public const string INV_USERPROFILE_GROUP = "INVVAL1282";

        /// <summary>   (Immutable) the inv userprofile json. </summary>
        public const string INV_USERPROFILE_JSON = "INVVAL1281";

        /// <summary>   (Immutable) the inv sub not supported for ent. </summary>
        public const string INV_SUB_NOT_SUPPORTED_FOR_ENT = "INVVAL1279";

        /// <summary>   (Immutable) the inv sub feature not supported. </summary>
        public const string INV_SUB_FEATURE_NOT_SUPPORTED = "NOTSUP1276";

        /// <summary>   (Immutable) the inv sub invalid payload. </summary>
        public const string INV_SUB_INVALID_PAYLOAD = "INVPAY1001";

        /// <summary>   (Immutable) the inv sub invalid end date format. </summary>
        public const string INV_SUB_INVALID_END_DATE_FORMAT = "INVVAL1021";

        /// <summary>   (Immutable) the inv update sub invalid end date. </summary>
        public const string INV_UPDATE_SUB_INVALID_END_DATE = "INVVAL1022";

        /// <summary>   (Immutable) the inv sub invalid start date format. </summary>
        public const string INV_SUB_INVALID_START_DATE_FORMAT = "INVVAL1023";

        /// <summary>   (Immutable) the inv update sub invalid start date. </summary>
        public const string INV_UPDATE_SUB_INVALID_START_DATE = "INVVAL1115";

        /// <summary>   (Immutable) the inv deleteorgsubscription. </summary>
        public const string INV_DELETEORGSUBSCRIPTION = "INVVAL1283";

        /// <summary>   (Immutable) the inv update sub already started. </summary>
        public const string INV_UPDATE_SUB_ALREADY_STARTED = "INVVAL1286";

        /// <summary>   (Immutable) the inv sub missing mandatory field. </summary>
        public const string INV_SUB_MISSING_MANDATORY_FIELD = "REQFLD1287";

        /// <summary>   (Immutable) the inv update sub start in database greater than sent end. </summary>
        public const string INV_UPDATE_SUB_START_IN_DB_GREATER_THAN_END = "INVVAL1288";

        /// <summary>   (Immutable) the inv update sub start later than end in database. </summary>
        public const string INV_UPDATE_SUB_START_LATER_THAN_END_IN_DB = "INVVAL1289";

        /// <summary>   (Immutable) the inv update sub start date missing. </summary>
        public const string INV_UPDATE_SUB_START_DATE_MISSING = "INVVAL1290";

        /// <summary>
        /// A code string in the same letters-then-four-digits form as the INV_* codes above. Every
        /// code in this group, and INV_ALERT_ENDED further down, is distinct, so a switch over them
        /// has no duplicate case labels.
        /// </summary>
        public const string INV_ADD_SUB_EXCEED_LIMIT = "INVVAL1285";
        #endregion Subscriptions Constants

        #region Key Mapping Service constants
        /// <summary>
        /// Key mapping service values: a channel ID, a nonzero notification ID and two action
        /// strings, matched by exact text like the tracking actions.
        /// </summary>
        public const string KEY_MAPPING_CHANNEL_ID = "garvarel.key.mapping.service.channelId";
        public const int KEY_MAPPING_SERVICE_RUNNING_NOTIFICATION_ID = 70001;
        public const string ACTION_START_KEY_MAPPING_SERVICE = "action.start.key.mapping.service";
        public const string ACTION_STOP_KEY_MAPPING_SERVICE = "action.stop.key.mapping.service";
        #endregion

        #region BLE Button constants
        public const string DEVICE_TYPE_XCOVER_5 = "SM-G525";
        public const string DEVICE_TYPE_XCOVER_PRO = "SM-G715";
        /// <summary>
        /// Another code in the INVVAL form, placed with the button constants instead of the
        /// subscription codes.
        /// </summary>
        public const string INV_ALERT_ENDED = "INVVAL1241";
        /// <summary>
        /// Screen extra that uses the shared panic prefix even though it is filed under this group.
        /// </summary>
        public const string IS_COMING_FROM_REGISTRATION = "com.garvarel.panic.IS_COMING_FROM_REGISTRATION";
        #endregion
        #region SLA Constants
        /// <summary>
        /// Lowercase SLA state words.
        /// </summary>
        public const string SLA_STATE_START = "start";
        public const string SLA_STATE_UPDATE = "update";
        public const string SLA_STATE_DELETE = "delete";
        public const string DIAGNOSTICS = "Diagnostics";
        /// <summary>
        /// These labels carry their own trailing colon; DIAGNOSTICS and DIAGNOSTICS_DETAILS do not.
        /// </summary>
        public const string REQUEST_BODY = "Request Body:";
        public const string REQUEST_HEADERS = "Request Headers:";
        public const string REQUEST_METHOD = "Request Method:";
        public const string REQUEST_URL = "Request URL:";
        public const string RESPONSE = "Response:";
        public const string STATUS_CODE = "Status Code:";
        public const string DIAGNOSTICS_DETAILS = "Diagnostics Details";
        /// <summary>
        /// Lowercase outcome words, matched by exact text.
        /// </summary>
        public const string FAIL = "fail";
        public const string SUCCESS = "success";
        #endregion
    }
}
