/*
 * Decides whether to show a version-expiry dialog and handles the user's choice. Show displays a
 * mandatory update dialog once the expiry date has passed. Otherwise it shows a reminder, but only
 * when fewer than 60 whole days remain and the stored remind-me date has passed. Snoozing moves
 * the remind-me date one day ahead, so the reminder is suppressed until then.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Res;
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.DialogViewModels
{
    public class VersionExpiryDialogViewModel : ViewModel
    {
        private readonly Action OpenStore;
        private readonly Action TerminateApplication;

        private Action SnoozReminder = () =>
        {
            Settings.Instance.VersionExpiryRemindMeDate = DateTime.Now.AddDays(1);
        };

        public VersionExpiryDialogViewModel(Action openStore, Action terminateApp)
        {
            OpenStore = openStore;
            TerminateApplication = terminateApp;
        }

        public async Task Show(DateTime expiryDate)
        {
            if (expiryDate < DateTime.Now)
            {
                await PopUpdateNowAlert();
                return;
            }

            // The cast truncates toward zero: 59.9 days becomes 59 and shows the reminder, while
            // 60.5 becomes 60 and does not.
            var remainingDays = (int)(expiryDate - DateTime.Now).TotalDays;

            if (Settings.Instance.VersionExpiryRemindMeDate < DateTime.Now && remainingDays < 60)
            {
                await PopVersionUpdateAlert(expiryDate);
            }
        }

        private async Task PopVersionUpdateAlert(DateTime expiry)
        {
            var localize = DiContainer.Default.Resolve<ILocalize>();
            // SnoozReminder is also passed to the dialog call, alongside the switch below.
            var result = await ShowDialogAsync(strings.expiration_alert_title,
                string.Format(strings.expiration_alert_message, localize.FormatUtcDate(expiry)),
                new string[] { strings.expiration_alert_upgrade_label, strings.expiration_alert_remind_me_later_label },
                SnoozReminder);

            // Result 1 opens the store, 0 or 101 snoozes for a day, and any other result throws.
            switch (result)
            {
                case 1:
                    OpenStore();
                    break;

                case 0:
                case 101:
                    SnoozReminder();
                    break;

                default:
                    throw new NotSupportedException("Unexpected result from Version Update Dialog.");
            }
        }

        private async Task PopUpdateNowAlert()
        {
            // Offers only the upgrade button; TerminateApplication is given to the dialog call.
            var result = await ShowDialogAsync(strings.version_expired_title, strings.version_expired_message, new string[] { strings.expiration_alert_upgrade_label }, TerminateApplication);

            // Result 0 opens the store, 101 terminates the application, and anything else throws.
            switch (result)
            {
                case 0:
                    OpenStore();
                    break;

                case 101:
                    TerminateApplication();
                    break;

                default:
                    throw new NotSupportedException("Unexpected result from Update Now Dialog.");
            }
        }
    }
}
