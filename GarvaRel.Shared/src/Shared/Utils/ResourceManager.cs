/*
 * Exposes localized text from the TorbeNix resource classes as named static values for shared
 * code. Each field copies one TorbeNix.strings or TorbeNix.errors member once, when the class is
 * first initialized; a small dictionary does the same for four FAQ entries. Callers either read a
 * field directly or pass its exact name to GetErrorString. GetErrorString finds the field by
 * reflection and returns its text, or null for any name it cannot resolve.
 */
using System;
using Res;
using TorbeNix = Res.TorbeNix;
using System.Collections.Generic;

namespace Shared.Utils
{
    /// <summary>
    /// Static holder with no instances. Every public static field here can also be reached through
    /// GetErrorString by its declared name, so renaming a field changes what that lookup returns.
    /// </summary>
    public static class ResourceManager
    {
        /// <summary>
        /// Keys repeat the TorbeNix.faqs member names, so a caller uses a key such as
        /// "faq_answer_9" to get its text. Only the four listed keys exist, and the indexer throws
        /// KeyNotFoundException for any other, e.g. "faq_answer_8". Being declared first, it is
        /// filled before the string fields below, since static initializers run in textual order.
        /// </summary>
        public static readonly Dictionary<string, string> FAQs = new Dictionary<string, string>() {
            { "faq_answer_6",TorbeNix.faqs.faq_answer_6},
            { "faq_answer_7",TorbeNix.faqs.faq_answer_7},
            { "faq_question_9",TorbeNix.faqs.faq_question_9},
            { "faq_answer_9",TorbeNix.faqs.faq_answer_9}
        };
        /// <summary>
        /// Resolves a resource by field name. GetErrorString("not_found_message") finds the public
        /// static field, reads it and returns that text, while GetErrorString("unknown_key")
        /// returns null. Callers must handle null, which stands for unknown names, null values and
        /// any failure alike.
        /// </summary>
        public static string GetErrorString(string name)
        {
            try
            {
                // GetField with no binding flags matches only public fields, static or instance,
                // and matches case-sensitively, so "Not_Found_Message" misses and yields null. A
                // null name makes GetField throw, which the catch below turns into null.
                var field = typeof(ResourceManager).GetField(name);
                if (field == null)
                {
                    return null;
                }
                // The target is null because every field here is static; reading one can trigger
                // the class's static initialization if it has not run yet.
                var value = field.GetValue(null);
                // The ?. covers a field whose TorbeNix source was null. For the name "FAQs" the
                // result is the dictionary's ToString output, not an FAQ text.
                return value?.ToString();
            }
            catch (Exception)
            {
                // Any exception, including one raised while the static values are first
                // initialized, becomes a null result instead of reaching the caller.
                return null;
            }
        }

         /// <summary>
         /// Fields from here down to the first errors entry copy TorbeNix.strings members under the
         /// same names. Being static readonly, each keeps the text read at initialization for the
         /// rest of the process, even if TorbeNix would later return something else.
         /// </summary>
         public static readonly string app_name = TorbeNix.strings.app_name;


        public static readonly string please_register_email = TorbeNix.strings.please_register_email;


        public static readonly string detailed_email_instruction = TorbeNix.strings.detailed_email_instruction;


        public static readonly string register_new_email = TorbeNix.strings.register_new_email;


        public static readonly string registration_first_time_dialog_regular = TorbeNix.strings.registration_first_time_dialog_regular;


        public static readonly string where_to_find_organization_code = TorbeNix.strings.where_to_find_organization_code;


        public static readonly string about_us_website = TorbeNix.strings.about_us_website;


        /// <summary>
        /// Held as plain text like every other field here; a caller that needs a Uri must parse it.
        /// </summary>
        public static readonly string about_us_website_url = TorbeNix.strings.about_us_website_url;


        public static readonly string notifications_off_message = TorbeNix.strings.notifications_off_message;


        public static readonly string user_preference_title = TorbeNix.strings.user_preference_title;


        /// <summary>
        /// Each permission_required_header_ field holds the text for one capability: phone here,
        /// then photo, storage and microphone, with photo library further down.
        /// </summary>
        public static readonly string permission_required_header_phone = TorbeNix.strings.permission_required_header_phone;


        public static readonly string permission_required_header_photo = TorbeNix.strings.permission_required_header_photo;


        public static readonly string permission_required_header_storage = TorbeNix.strings.permission_required_header_storage;


        public static readonly string permission_required_header_microphone = TorbeNix.strings.permission_required_header_microphone;


        public static readonly string permission_required_registration_location_title = TorbeNix.strings.permission_required_registration_location_title;


        public static readonly string enable_app_location_permission = TorbeNix.strings.enable_app_location_permission;


        public static readonly string accountability_officer_response_dialog_bold = TorbeNix.strings.accountability_officer_response_dialog_bold;


        public static readonly string accountability_officer_response_dialog_button_title = TorbeNix.strings.accountability_officer_response_dialog_button_title;


        public static readonly string permission_required_header_photo_library = TorbeNix.strings.permission_required_header_photo_library;


        public static readonly string ble_device_bluetooth_ON_OFF_message = TorbeNix.strings.ble_device_bluetooth_ON_OFF_message;


        public static readonly string location_disclaimer_1 = TorbeNix.strings.location_disclaimer_1;


        public static readonly string os_security_compromised_message = TorbeNix.strings.os_security_compromised_message;


        public static readonly string biometric_authentication_title = TorbeNix.strings.biometric_authentication_title;


        /// <summary>
        /// These fields keep their resource names unchanged, including the lower-case k prefix of
        /// kTCCServiceMediaLibrary, so GetErrorString resolves them only by exactly those names.
        /// </summary>
        public static readonly string kTCCServiceMediaLibrary = TorbeNix.strings.kTCCServiceMediaLibrary;


        public static readonly string NSCameraUsageDescription = TorbeNix.strings.NSCameraUsageDescription;


        public static readonly string NSMicrophoneUsageDescription = TorbeNix.strings.NSMicrophoneUsageDescription;


        public static readonly string NSPhotoLibraryUsageDescription = TorbeNix.strings.NSPhotoLibraryUsageDescription;


        public static readonly string whats_new_account = TorbeNix.strings.whats_new_account;


        public static readonly string NSBluetoothAlwaysUsageDescription = TorbeNix.strings.NSBluetoothAlwaysUsageDescription;


        public static readonly string title_permission_required_for_bluetooth = TorbeNix.strings.title_permission_required_for_bluetooth;


        public static readonly string enable_location_permission_registration = TorbeNix.strings.enable_location_permission_registration;



        /// <summary>
        /// From here on, fields copy TorbeNix.errors members instead. GetErrorString finds them the
        /// same way as the strings above, e.g. GetErrorString("cannot_connect_to_garvarel_short")
        /// returns the text of the next field.
        /// </summary>
        public static readonly string cannot_connect_to_garvarel = TorbeNix.errors.cannot_connect_to_garvarel;


        public static readonly string cannot_connect_to_garvarel_short = TorbeNix.errors.cannot_connect_to_garvarel_short;


        public static readonly string failed_to_get_ssa_objects_message = TorbeNix.errors.failed_to_get_ssa_objects_message;


        public static readonly string failed_to_get_user_ssa_permission_message = TorbeNix.errors.failed_to_get_user_ssa_permission_message;


        public static readonly string internal_server_error_message = TorbeNix.errors.internal_server_error_message;


        public static readonly string iws_not_live_message = TorbeNix.errors.iws_not_live_message;


        public static readonly string iws_not_live_or_not_responsive_message = TorbeNix.errors.iws_not_live_or_not_responsive_message;


        public static readonly string not_found_message = TorbeNix.errors.not_found_message;


        /// <summary>
        /// The pss_ entries keep their resource names verbatim, including spellings such as
        /// recpient and mis_match. A lookup string must copy the declared name character for
        /// character, or it returns null.
        /// </summary>
        public static readonly string pss_access_code_expired_message = TorbeNix.errors.pss_access_code_expired_message;


        public static readonly string pss_alert_map_unavailable_message = TorbeNix.errors.pss_alert_map_unavailable_message;


        public static readonly string pss_alerts_retrieval_error_message = TorbeNix.errors.pss_alerts_retrieval_error_message;


        public static readonly string pss_could_not_verify_email_msg_message = TorbeNix.errors.pss_could_not_verify_email_msg_message;


        public static readonly string pss_dlvflow_null_params_message = TorbeNix.errors.pss_dlvflow_null_params_message;


        public static readonly string pss_dlv_non_int_recpient_id_message = TorbeNix.errors.pss_dlv_non_int_recpient_id_message;


        public static readonly string pss_dlv_status_failure_message = TorbeNix.errors.pss_dlv_status_failure_message;


        public static readonly string pss_dlv_unauthorized_message = TorbeNix.errors.pss_dlv_unauthorized_message;


        public static readonly string pss_empty_alerts_job_param_message = TorbeNix.errors.pss_empty_alerts_job_param_message;


        public static readonly string pss_empty_org_token_message = TorbeNix.errors.pss_empty_org_token_message;


        public static readonly string pss_failed_to_authenticate_message = TorbeNix.errors.pss_failed_to_authenticate_message;


        public static readonly string pss_failed_to_register_device_message = TorbeNix.errors.pss_failed_to_register_device_message;


        public static readonly string pss_failed_to_register_unsupported_dtype_message = TorbeNix.errors.pss_failed_to_register_unsupported_dtype_message;


        public static readonly string pss_failed_to_unregister_message = TorbeNix.errors.pss_failed_to_unregister_message;


        public static readonly string pss_failure_add_media_to_event_message = TorbeNix.errors.pss_failure_add_media_to_event_message;


        public static readonly string pss_failure_dlv_track_message = TorbeNix.errors.pss_failure_dlv_track_message;


        public static readonly string pss_failure_to_add_media_data_message = TorbeNix.errors.pss_failure_to_add_media_data_message;


        public static readonly string pss_fail_to_track_response_message = TorbeNix.errors.pss_fail_to_track_response_message;


        public static readonly string pss_fail_user_response_message = TorbeNix.errors.pss_fail_user_response_message;


        public static readonly string pss_general_register_error_message = TorbeNix.errors.pss_general_register_error_message;


        public static readonly string pss_get_updates_out_fail_message = TorbeNix.errors.pss_get_updates_out_fail_message;


        public static readonly string pss_get_user_access_code_db_error_message = TorbeNix.errors.pss_get_user_access_code_db_error_message;


        public static readonly string pss_internal_error_message = TorbeNix.errors.pss_internal_error_message;


        public static readonly string pss_internal_error_with_exception_msg_message = TorbeNix.errors.pss_internal_error_with_exception_msg_message;


        public static readonly string pss_invalid_dlv_taskid_message = TorbeNix.errors.pss_invalid_dlv_taskid_message;


        public static readonly string pss_invalid_email_udid_hash_message = TorbeNix.errors.pss_invalid_email_udid_hash_message;


        public static readonly string pss_invalid_event_id_message = TorbeNix.errors.pss_invalid_event_id_message;


        public static readonly string pss_invalid_geolocation_message = TorbeNix.errors.pss_invalid_geolocation_message;


        public static readonly string pss_invalid_response_message = TorbeNix.errors.pss_invalid_response_message;


        public static readonly string pss_invalid_resp_option_message = TorbeNix.errors.pss_invalid_resp_option_message;


        public static readonly string pss_media_unavailable_message = TorbeNix.errors.pss_media_unavailable_message;


        public static readonly string pss_mis_match_recipient_id_message = TorbeNix.errors.pss_mis_match_recipient_id_message;


        public static readonly string pss_missed_response_cache_message = TorbeNix.errors.pss_missed_response_cache_message;


        public static readonly string pss_missing_content_type_message = TorbeNix.errors.pss_missing_content_type_message;


        public static readonly string pss_missing_media_id_message = TorbeNix.errors.pss_missing_media_id_message;


        public static readonly string pss_missing_media_type_message = TorbeNix.errors.pss_missing_media_type_message;


        public static readonly string pss_missing_udid_message = TorbeNix.errors.pss_missing_udid_message;


        public static readonly string pss_missing_x_garvarel_client_message = TorbeNix.errors.pss_missing_x_garvarel_client_message;


        public static readonly string pss_operator_map_unavailable_message = TorbeNix.errors.pss_operator_map_unavailable_message;


        public static readonly string pss_post_event_failure_message = TorbeNix.errors.pss_post_event_failure_message;


        public static readonly string pss_post_event_null_params_message = TorbeNix.errors.pss_post_event_null_params_message;


        public static readonly string pss_post_media_failure_message = TorbeNix.errors.pss_post_media_failure_message;


        public static readonly string pss_post_media_form_failure_message = TorbeNix.errors.pss_post_media_form_failure_message;


        public static readonly string pss_post_user_tracking_fail_message = TorbeNix.errors.pss_post_user_tracking_fail_message;


        public static readonly string pss_post_user_tracking_null_params_message = TorbeNix.errors.pss_post_user_tracking_null_params_message;


        public static readonly string pss_request_timeout_message = TorbeNix.errors.pss_request_timeout_message;


        public static readonly string pss_vps_map_unavailable_message = TorbeNix.errors.pss_vps_map_unavailable_message;


        /// <summary>
        /// system_error_message and the longer system_error_at_ variant below are separate fields;
        /// a lookup for one never falls back to the other, because GetField needs an exact match.
        /// </summary>
        public static readonly string system_error_message = TorbeNix.errors.system_error_message;


        public static readonly string system_error_at_check_mpn_enabled_for_vps_message = TorbeNix.errors.system_error_at_check_mpn_enabled_for_vps_message;


        public static readonly string user_not_active_message = TorbeNix.errors.user_not_active_message;


        public static readonly string uncaught_exception_message = TorbeNix.errors.uncaught_exception_message;


        public static readonly string url_encoding_message = TorbeNix.errors.url_encoding_message;


        /// <summary>
        /// The location, event, mobile and certificate entries from here on follow the same
        /// pattern; their order has no effect on lookups, only on the order in which TorbeNix
        /// members are read during initialization.
        /// </summary>
        public static readonly string location_services_disabled_message = TorbeNix.errors.location_services_disabled_message;


        public static readonly string event_check_in_location_message = TorbeNix.errors.event_check_in_location_message;


        public static readonly string event_generic_send_emergency_message = TorbeNix.errors.event_generic_send_emergency_message;


        public static readonly string mobile_pdf_downloading_error_message = TorbeNix.errors.mobile_pdf_downloading_error_message;


        public static readonly string mobile_notifier_generic_alerts_fetch_message = TorbeNix.errors.mobile_notifier_generic_alerts_fetch_message;


        public static readonly string location_access_denied_message = TorbeNix.errors.location_access_denied_message;


        public static readonly string certificate_user_not_active_message = TorbeNix.errors.certificate_user_not_active_message;


        public static readonly string certificate_user_not_found_message = TorbeNix.errors.certificate_user_not_found_message;


        /// <summary>
        /// Last field to be initialized. A new error text needs a field with the exact name callers
        /// will pass, since GetErrorString reads nothing but the fields of this class.
        /// </summary>
        public static readonly string pss_cross_product_registration_error_message = TorbeNix.errors.pss_cross_product_registration_error_message;


    }
}
