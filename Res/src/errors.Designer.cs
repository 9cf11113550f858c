// Error texts the shared and Android code look up; the keys their callers use, values in errors.resx.
namespace Res {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class errors {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal errors() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Res.errors", typeof(errors).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string biometric_auth_failed_message {
            get {
                return ResourceManager.GetString("biometric_auth_failed_message", resourceCulture);
            }
        }
        
        public static string biometric_auth_failed_title {
            get {
                return ResourceManager.GetString("biometric_auth_failed_title", resourceCulture);
            }
        }
        
        public static string ble_connect_failure_message {
            get {
                return ResourceManager.GetString("ble_connect_failure_message", resourceCulture);
            }
        }
        
        public static string ble_connect_failure_title {
            get {
                return ResourceManager.GetString("ble_connect_failure_title", resourceCulture);
            }
        }
        
        public static string ble_feature_not_supported_message {
            get {
                return ResourceManager.GetString("ble_feature_not_supported_message", resourceCulture);
            }
        }
        
        public static string ble_feature_not_supported_title {
            get {
                return ResourceManager.GetString("ble_feature_not_supported_title", resourceCulture);
            }
        }
        
        public static string ble_pair_failure_message {
            get {
                return ResourceManager.GetString("ble_pair_failure_message", resourceCulture);
            }
        }
        
        public static string ble_pair_failure_title {
            get {
                return ResourceManager.GetString("ble_pair_failure_title", resourceCulture);
            }
        }
        
        public static string cannot_connect_message {
            get {
                return ResourceManager.GetString("cannot_connect_message", resourceCulture);
            }
        }
        
        public static string cannot_connect_title {
            get {
                return ResourceManager.GetString("cannot_connect_title", resourceCulture);
            }
        }
        
        public static string collaboration_load_error_message {
            get {
                return ResourceManager.GetString("collaboration_load_error_message", resourceCulture);
            }
        }
        
        public static string collaboration_load_error_title {
            get {
                return ResourceManager.GetString("collaboration_load_error_title", resourceCulture);
            }
        }
        
        public static string failed_to_get_alert_message {
            get {
                return ResourceManager.GetString("failed_to_get_alert_message", resourceCulture);
            }
        }
        
        public static string failed_to_get_alert_title {
            get {
                return ResourceManager.GetString("failed_to_get_alert_title", resourceCulture);
            }
        }
        
        public static string file_already_exists_message {
            get {
                return ResourceManager.GetString("file_already_exists_message", resourceCulture);
            }
        }
        
        public static string file_already_exists_title {
            get {
                return ResourceManager.GetString("file_already_exists_title", resourceCulture);
            }
        }
        
        public static string infra_long_text_maximum_length_message {
            get {
                return ResourceManager.GetString("infra_long_text_maximum_length_message", resourceCulture);
            }
        }
        
        public static string infra_short_text_maximum_length_message {
            get {
                return ResourceManager.GetString("infra_short_text_maximum_length_message", resourceCulture);
            }
        }
        
        public static string iws_alert_already_ended_message {
            get {
                return ResourceManager.GetString("iws_alert_already_ended_message", resourceCulture);
            }
        }
        
        public static string iws_alert_already_ended_title {
            get {
                return ResourceManager.GetString("iws_alert_already_ended_title", resourceCulture);
            }
        }
        
        public static string iwsapi_retrieving_profile_data_failed_message {
            get {
                return ResourceManager.GetString("iwsapi_retrieving_profile_data_failed_message", resourceCulture);
            }
        }
        
        public static string iwsapi_retrieving_profile_data_failed_title {
            get {
                return ResourceManager.GetString("iwsapi_retrieving_profile_data_failed_title", resourceCulture);
            }
        }
        
        public static string location_access_denied_title {
            get {
                return ResourceManager.GetString("location_access_denied_title", resourceCulture);
            }
        }
        
        public static string location_services_disabled_title {
            get {
                return ResourceManager.GetString("location_services_disabled_title", resourceCulture);
            }
        }
        
        public static string mobile_file_downloading_error_message {
            get {
                return ResourceManager.GetString("mobile_file_downloading_error_message", resourceCulture);
            }
        }
        
        public static string mobile_file_downloading_error_title {
            get {
                return ResourceManager.GetString("mobile_file_downloading_error_title", resourceCulture);
            }
        }
        
        public static string pss_url_malformed {
            get {
                return ResourceManager.GetString("pss_url_malformed", resourceCulture);
            }
        }
        
        public static string publishing_short_title_message {
            get {
                return ResourceManager.GetString("publishing_short_title_message", resourceCulture);
            }
        }
        
        public static string send_log {
            get {
                return ResourceManager.GetString("send_log", resourceCulture);
            }
        }
        
        public static string unable_to_contact_format {
            get {
                return ResourceManager.GetString("unable_to_contact_format", resourceCulture);
            }
        }
        
        public static string uncaught_exception_title {
            get {
                return ResourceManager.GetString("uncaught_exception_title", resourceCulture);
            }
        }
        
        public static string unknown_error_happened {
            get {
                return ResourceManager.GetString("unknown_error_happened", resourceCulture);
            }
        }
    }
}
