/*
 * Maps event data to the image names and localized texts the screens show. Type and severity
 * strings from the server are parsed into AlertCategory and AlertPriority, ignoring case, and then
 * switched to file names or Res.strings entries. Unknown text falls back to the "other" category
 * or the "unknown" severity. GetSLAState reads a schedule's state by running the JSON through the
 * ScheduleInfoJson setter of LocationTrackingEvent.
 */
using System;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// What the screens show for an event's category, severity and type: the image file names
    /// (drawable name plus ".png"; severity icons without extension, as callers add a size suffix)
    /// and the texts.
    /// </summary>
    public static class EventUtils
    {
        /// <summary>
        /// Severity and type lists come with the publishing API only.
        /// </summary>
        public static bool IsAlertSeverityTypeSupported(int organizationId)
        {
            // Returns true only when configurations are loaded, they include this organization,
            // and the platform reports publishing API support; it returns false when
            // configurations are null.
            return OrganizationConnection.Configurations != null
                && OrganizationConnection.Configurations.ContainsKey(organizationId)
                && DiContainer.Default.Resolve<IPlatformFeatures>().IsPublishingAPISupported();
        }

        public static AlertCategory GetAlertCategoryType(string type)
        {
            // Parsing ignores case, so "fire" and "FIRE" both give Fire; null, empty or unknown
            // text give Other.
            return Enum.TryParse(type, true, out AlertCategory category) ? category : AlertCategory.Other;
        }

        public static string GetCategoryIconResource(AlertCategory? category)
        {
            // A null category reaches the default case and gets the "other" icon.
            switch (category)
            {
                case AlertCategory.CBRNE: return "ic_type_cbrne.png";
                case AlertCategory.Env: return "ic_type_environmental.png";
                case AlertCategory.Fire: return "ic_type_fire.png";
                case AlertCategory.Geo: return "ic_type_geophysical.png";
                case AlertCategory.Health: return "ic_type_health.png";
                case AlertCategory.Infra: return "ic_type_infrastructure.png";
                case AlertCategory.Met: return "ic_type_weather.png";
                case AlertCategory.Rescue: return "ic_type_rescue.png";
                case AlertCategory.Safety: return "ic_type_safety.png";
                case AlertCategory.Security: return "ic_type_security.png";
                case AlertCategory.Transport: return "ic_type_transportation.png";
                default: return "ic_type_other.png";
            }
        }

        public static string GetCategoryTextFromResource(AlertCategory? category) => category.ToFriendlyString();

        /// <summary>
        /// For example, "Met" parses to Met and gives "ic_type_weather.png".
        /// </summary>
        public static string GetTypeIcon(string type) => GetCategoryIconResource(GetAlertCategoryType(type));

        public static string GetSeverityIconResource(AlertPriority? priority)
        {
            switch (priority)
            {
                // High and Severe share one icon, but GetSeverityTextFromResource gives them
                // different texts.
                case AlertPriority.High:
                case AlertPriority.Severe: return "ic_severity_high";
                case AlertPriority.Moderate: return "ic_severity_medium";
                case AlertPriority.Low: return "ic_severity_low";
                case AlertPriority.Informational: return "ic_severity_informational";
                default: return "ic_severity_unknown";
            }
        }

        public static string GetSeverityIcon(string severity)
        {
            // Text that is null or does not parse becomes a null priority, which gives
            // "ic_severity_unknown".
            return GetSeverityIconResource(Enum.TryParse(severity, true, out AlertPriority priority) ? priority : (AlertPriority?)null);
        }

        public static string GetSeverityTextFromResource(AlertPriority? priority)
        {
            switch (priority)
            {
                case AlertPriority.High: return Res.strings.high;
                case AlertPriority.Severe: return Res.strings.Severe;
                case AlertPriority.Moderate: return Res.strings.moderate;
                case AlertPriority.Low: return Res.strings.low;
                case AlertPriority.Informational: return Res.strings.informational;
                default: return Res.strings.unknown;
            }
        }

        /// <summary>
        /// The image of an event in the home list: an unread alert is highlighted, and the long form
        /// of an emergency is the alert button's.
        /// </summary>
        public static string GetHomeScreenImageForEvent(this EventType eventType, bool isRead, bool isLongform)
        {
            switch (eventType)
            {
                case EventType.Alert:
                case EventType.PersonnelAccountabilityEvent:
                    // Alert and accountability events share an icon; while unread they show the
                    // selected messages icon.
                    return isRead ? "ic_message_icon.png" : "bottom_bar_icon_messages_selected.png";
                case EventType.Emergency: return isLongform ? "vlart_button_img.png" : "press_button_img.png";
                case EventType.Checkin: return "titlebar_icon_check_in.png";
                case EventType.Checkout: return "titlebar_icon_check_out.png";
                case EventType.Report: return "message_icon_camera.png";
                default: return "ic_message_icon.png";
            }
        }

        /// <summary>
        /// Signal bars, 0 to 4, of the alert button from its RSSI in dBm.
        /// </summary>
        public static string GetAlertButtonSignalStrengthImage(string rssiText)
        {
            // A missing or non-numeric RSSI becomes int.MinValue, which falls through to 0 bars.
            var rssi = int.TryParse(rssiText, out var value) ? value : int.MinValue;
            // For example, -65 is below -60 but at least -70, so it gives 3 bars; -90 gives 1 bar,
            // and -91 gives 0.
            var bars = rssi >= -60 ? 4 : rssi >= -70 ? 3 : rssi >= -80 ? 2 : rssi >= -90 ? 1 : 0;
            return $"signal_strength_{bars}.png";
        }

        /// <summary>
        /// The state of a location tracking schedule a tracking notification carries.
        /// </summary>
        public static ScheduleState GetSLAState(string scheduleInfoJson)
        {
            try
            {
                // The setter fills ScheduleState from the JSON. Null or empty JSON returns early
                // and leaves the enum's default value.
                return new LocationTrackingEvent { ScheduleInfoJson = scheduleInfoJson }.ScheduleState;
            }
            catch (Exception e)
            {
                // Malformed JSON makes JsonConvert throw, and the state is then reported as
                // ScheduleState.None.
                Logger.Error("EventUtils: unreadable schedule: " + e.Message);
                return ScheduleState.None;
            }
        }
    }
}
