/*
 * Receives hardware-key report broadcasts and turns key presses into key events for the
 * organization connection: one key code sends an XCover key event, another a Top key event.
 * Releases are only logged, and nothing is handled while the security configuration dialog is
 * showing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Core.Android.Source.Utils
{
    /// <summary>
    /// Exported so a broadcast from outside the app can reach it; the filter admits only the
    /// hard-key report action.
    /// </summary>
    [BroadcastReceiver(Exported = true)]
    [IntentFilter(new[] { "com.samsung.android.knox.intent.action.HARD_KEY_REPORT"})]
    public class XCoverKeyMappingReceiver : BroadcastReceiver
    {
        // Android gives each user a block of 100,000 uids, so uid 1010123 maps to user 10.
        private readonly int PER_USER_RANGE = 100000;

        private int GetUserId(int uid)
        {
            return uid / PER_USER_RANGE;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // Key reports are dropped entirely while the security dialog is up, with nothing
            // logged.
            if(ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }

            if (intent != null && "com.samsung.android.knox.intent.action.HARD_KEY_REPORT".Equals(intent.Action))
            {
                // Absent extras read as -1 and are left out of the log line.
                int keyCode = intent.GetIntExtra("com.samsung.android.knox.intent.extra.KEY_CODE", -1);
                int unManageReportType = intent.GetIntExtra("com.samsung.android.knox.intent.extra.KEY_REPORT_TYPE", -1);
                int manageReportType = intent.GetIntExtra("com.samsung.android.knox.intent.extra.KEY_REPORT_TYPE_NEW", -1);
                Logger.Info("XCoverKeyMapping :: Broadcast is Received via HW Key, uid: " + GetUserId(global::Android.OS.Binder.CallingUid) +
                    (keyCode != -1 ? ", Key Code: " + keyCode : "") +
                    (manageReportType != -1 ? ", Manage Report Type: " + manageReportType : "") +
                    (unManageReportType != -1 ? ", Unmanage Report Type: " + unManageReportType : "")
                    );
                if (keyCode == 1015)
                {
                    // Either report-type extra may carry the value; 1 is handled as a press and 2
                    // as a release.
                    if (unManageReportType == 1 || manageReportType == 1)
                    {
                        Logger.Info("XCoverKeyMapping :: XCover key pressed, initiate checkin/checkout event");
                        // The event is dropped if no organization connection exists yet.
                        if (OrganizationConnection.Instance != null)
                        {
                            OrganizationConnection.Instance.KnoxKeyDetector.PumpKeyEvent(KeyType.XCover);
                        }
                    }
                    else if (unManageReportType == 2 || manageReportType == 2)
                    {
                        Logger.Verbose("XCoverKeyMapping :: XCover key released");
                    }
                }
                else if (keyCode == 1079)
                {
                    if (unManageReportType == 1 || manageReportType == 1)
                    {
                        Logger.Info("XCoverKeyMapping :: Top key pressed, send emergency event");
                        if (OrganizationConnection.Instance != null)
                        {
                            OrganizationConnection.Instance.KnoxKeyDetector.PumpKeyEvent(KeyType.Top);
                        }
                    }
                    else if (unManageReportType == 2 || manageReportType == 2)
                    {
                        Logger.Verbose("XCoverKeyMapping :: Top key released");
                    }
                }
            }
        }
    }
}
