// Accessibility (content description) texts; the keys their callers use, values in accessibility.resx.
namespace Res {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class accessibility {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal accessibility() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Res.accessibility", typeof(accessibility).Assembly);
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
        
        public static string alert_reply_button_ack_auto {
            get {
                return ResourceManager.GetString("alert_reply_button_ack_auto", resourceCulture);
            }
        }
        
        public static string alert_reply_button_reply_auto {
            get {
                return ResourceManager.GetString("alert_reply_button_reply_auto", resourceCulture);
            }
        }
        
        public static string alert_type_image_desc {
            get {
                return ResourceManager.GetString("alert_type_image_desc", resourceCulture);
            }
        }
        
        public static string cbrne {
            get {
                return ResourceManager.GetString("cbrne", resourceCulture);
            }
        }
        
        public static string checkin_cell_cancel_button {
            get {
                return ResourceManager.GetString("checkin_cell_cancel_button", resourceCulture);
            }
        }
        
        public static string checkin_cell_user_image {
            get {
                return ResourceManager.GetString("checkin_cell_user_image", resourceCulture);
            }
        }
        
        public static string emergency_popup_cacnel_button {
            get {
                return ResourceManager.GetString("emergency_popup_cacnel_button", resourceCulture);
            }
        }
        
        public static string emergency_popup_send_button {
            get {
                return ResourceManager.GetString("emergency_popup_send_button", resourceCulture);
            }
        }
        
        public static string environmental {
            get {
                return ResourceManager.GetString("environmental", resourceCulture);
            }
        }
        
        public static string events_views_header_cancel_button {
            get {
                return ResourceManager.GetString("events_views_header_cancel_button", resourceCulture);
            }
        }
        
        public static string events_views_header_failed_image {
            get {
                return ResourceManager.GetString("events_views_header_failed_image", resourceCulture);
            }
        }
        
        public static string events_views_header_retry_button {
            get {
                return ResourceManager.GetString("events_views_header_retry_button", resourceCulture);
            }
        }
        
        public static string events_views_header_sending_image {
            get {
                return ResourceManager.GetString("events_views_header_sending_image", resourceCulture);
            }
        }
        
        public static string events_views_header_user_icon {
            get {
                return ResourceManager.GetString("events_views_header_user_icon", resourceCulture);
            }
        }
        
        public static string fire {
            get {
                return ResourceManager.GetString("fire", resourceCulture);
            }
        }
        
        public static string general_organization_logo {
            get {
                return ResourceManager.GetString("general_organization_logo", resourceCulture);
            }
        }
        
        public static string geophysical {
            get {
                return ResourceManager.GetString("geophysical", resourceCulture);
            }
        }
        
        public static string health {
            get {
                return ResourceManager.GetString("health", resourceCulture);
            }
        }
        
        public static string home_alert_camera_icon {
            get {
                return ResourceManager.GetString("home_alert_camera_icon", resourceCulture);
            }
        }
        
        public static string home_alert_map_icon {
            get {
                return ResourceManager.GetString("home_alert_map_icon", resourceCulture);
            }
        }
        
        public static string home_alert_severity {
            get {
                return ResourceManager.GetString("home_alert_severity", resourceCulture);
            }
        }
        
        public static string home_filter_button_all {
            get {
                return ResourceManager.GetString("home_filter_button_all", resourceCulture);
            }
        }
        
        public static string home_filter_button_inbox {
            get {
                return ResourceManager.GetString("home_filter_button_inbox", resourceCulture);
            }
        }
        
        public static string infrastructure {
            get {
                return ResourceManager.GetString("infrastructure", resourceCulture);
            }
        }
        
        public static string map_refresh_button {
            get {
                return ResourceManager.GetString("map_refresh_button", resourceCulture);
            }
        }
        
        public static string map_tracking_button {
            get {
                return ResourceManager.GetString("map_tracking_button", resourceCulture);
            }
        }
        
        public static string map_type_button {
            get {
                return ResourceManager.GetString("map_type_button", resourceCulture);
            }
        }
        
        public static string menu_terms_of_use_auto {
            get {
                return ResourceManager.GetString("menu_terms_of_use_auto", resourceCulture);
            }
        }
        
        public static string menu_about_us_auto {
            get {
                return ResourceManager.GetString("menu_about_us_auto", resourceCulture);
            }
        }
        
        public static string menu_alert_publish_auto {
            get {
                return ResourceManager.GetString("menu_alert_publish_auto", resourceCulture);
            }
        }
        
        public static string menu_faqs_auto {
            get {
                return ResourceManager.GetString("menu_faqs_auto", resourceCulture);
            }
        }
        
        public static string menu_logout {
            get {
                return ResourceManager.GetString("menu_logout", resourceCulture);
            }
        }
        
        public static string menu_my_profile_auto {
            get {
                return ResourceManager.GetString("menu_my_profile_auto", resourceCulture);
            }
        }
        
        public static string menu_paired_device_auto {
            get {
                return ResourceManager.GetString("menu_paired_device_auto", resourceCulture);
            }
        }
        
        public static string menu_send_admin_log_auto {
            get {
                return ResourceManager.GetString("menu_send_admin_log_auto", resourceCulture);
            }
        }
        
        public static string menu_send_feedback_auto {
            get {
                return ResourceManager.GetString("menu_send_feedback_auto", resourceCulture);
            }
        }
        
        public static string menu_subscriptions_auto {
            get {
                return ResourceManager.GetString("menu_subscriptions_auto", resourceCulture);
            }
        }
        
        public static string meteorological {
            get {
                return ResourceManager.GetString("meteorological", resourceCulture);
            }
        }
        
        public static string other {
            get {
                return ResourceManager.GetString("other", resourceCulture);
            }
        }
        
        public static string pa_manage_user_auto {
            get {
                return ResourceManager.GetString("pa_manage_user_auto", resourceCulture);
            }
        }
        
        public static string pa_update_status_auto {
            get {
                return ResourceManager.GetString("pa_update_status_auto", resourceCulture);
            }
        }
        
        public static string pa_view_user_auto {
            get {
                return ResourceManager.GetString("pa_view_user_auto", resourceCulture);
            }
        }
        
        public static string publish_alert_detials_response_option {
            get {
                return ResourceManager.GetString("publish_alert_detials_response_option", resourceCulture);
            }
        }
        
        public static string registration_switch_organization_cell_info_button {
            get {
                return ResourceManager.GetString("registration_switch_organization_cell_info_button", resourceCulture);
            }
        }
        
        public static string rescue {
            get {
                return ResourceManager.GetString("rescue", resourceCulture);
            }
        }
        
        public static string safety {
            get {
                return ResourceManager.GetString("safety", resourceCulture);
            }
        }
        
        public static string security {
            get {
                return ResourceManager.GetString("security", resourceCulture);
            }
        }
        
        public static string transportation {
            get {
                return ResourceManager.GetString("transportation", resourceCulture);
            }
        }
    }
}
