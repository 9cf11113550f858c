/*
 * Maps an alert priority to the file name of its severity icon, falling back to a default
 * organization icon for a null priority. AOIconImageFileName returns a fixed icon name.
 */
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.ViewModel
{
    public class OrgSeverityViewModel
    {
        public static string OrgSeverityIconImageFileName(AlertPriority? priority)
        {
            var IconImageFileName = "ic_default_org";
            if (priority != null)
            {
                // High and Severe share one icon, and any priority not listed here keeps the
                // default organization icon.
                switch (priority)
                {
                    case AlertPriority.High: IconImageFileName = "ic_severity_high"; break;
                    case AlertPriority.Low: IconImageFileName = "ic_severity_low"; break;
                    case AlertPriority.Moderate: IconImageFileName = "ic_severity_medium"; break;
                    case AlertPriority.Severe: IconImageFileName = "ic_severity_high"; break;
                    case AlertPriority.Unknown: IconImageFileName = "ic_severity_unknown"; break;
                    case AlertPriority.Informational: IconImageFileName = "ic_severity_informational"; break;
                }
            }
            return IconImageFileName;
        }

        public static string AOIconImageFileName()
        {
            return "ic_update_user_status";
        }
    }
}
