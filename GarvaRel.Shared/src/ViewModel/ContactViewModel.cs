/*
 * Shows emergency contact status text through the remainingTimeChange callback. Before an
 * emergency event exists it shows a connecting message. After that it shows a countdown of minutes
 * left in a one-hour window, refreshed every minute while the event can still be updated. When
 * updating ends, onUpdateTimeFinish fires. Cancel stops the loop through a token source created
 * once in the constructor.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Connectivity;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class ContactViewModel : ViewModel
    {
        private const int DelayTimeMs = 60000;
        private readonly Action<String> remainingTimeChange;
        private readonly Action OnUpdateTimeFinish;
        private readonly CancellationTokenSource tokenSource;
        private readonly OrganizationConnection orgConnection;
        public EmergencyEvent CurrentEmergencyEvent { get; set; }
        public ContactViewModel(Action<String> remainingTimeChange, Action onUpdateTimeFinish, OrganizationConnection org)
        {
            OnUpdateTimeFinish = onUpdateTimeFinish;
            this.remainingTimeChange = remainingTimeChange;
            this.tokenSource = new CancellationTokenSource();
            this.orgConnection = org;
        }
        /// <summary>
        /// True only when a current event exists and its Id equals eventId.
        /// </summary>
        public bool IsNewEvent(int eventId)
        {
            return CurrentEmergencyEvent == null ? false : CurrentEmergencyEvent.Id == eventId;
        }
        public async void ShowContactInfo()
        {
            if (CurrentEmergencyEvent == null)
            {
                remainingTimeChange(ConnectingText);
            }
            else
            {
                await RunCountdown(this.tokenSource.Token);
            }
        }
        public void Cancel()
        {
            if (tokenSource != null)
            {
                this.tokenSource.Cancel();
            }
        }
        /// <summary>
        /// Returns at once without the finish callback when the event already cannot update.
        /// Cancellation ends the loop silently, also without the finish callback, and other errors
        /// are logged.
        /// </summary>
        private async Task RunCountdown(CancellationToken token)
        {
            try
            {
                if (!this.CurrentEmergencyEvent.CanUpdate)
                {
                    return;
                }
                while (this.CurrentEmergencyEvent.CanUpdate)
                {
                    // Example: with 42 minutes 30 seconds passed, timeLeft is 17:30 and Minutes
                    // yields 17.
                    var timeLeft = TimeSpan.FromHours(1) - this.CurrentEmergencyEvent.TimePassed;
                    var timeLeftStr = String.Format(Res.strings.has_been_contacted_add_more_info_format, orgConnection.PrimaryOrganization.Name, timeLeft.Minutes.ToLocalizedNumber());
                    remainingTimeChange(timeLeftStr);
                    // Waits 60000 ms between refreshes; a Cancel during the wait throws
                    // OperationCanceledException out of the loop.
                    await Task.Delay(DelayTimeMs, token);
                }
                OnUpdateTimeFinish();
            }
            catch (OperationCanceledException ope) 
            {

            }
            catch(Exception e)
            {
                Logger.Error($"Error in Emergency contact countdown {e}");
            }
        }
        private string ConnectingText => String.Format(Res.strings.contacting_format, orgConnection.PrimaryOrganization.Name);

        public void SetConnectionErrorView()
        {
            remainingTimeChange(String.Format(Res.errors.unable_to_contact_format, orgConnection.PrimaryOrganization.Name));
        }
        //Condition to check app has network connection for making a phone call for emergency event.
        public bool IsPhoneCalValid()
        {
            return CrossConnectivity.Current.IsConnected;
        }
        public string PhoneDialogTitle => Res.strings.dial_emergency;
        public string PhoneDialogPhoneNumber => Settings.Instance.EmergencyNumber;
        public string PhoneDialogCancelTitle => Res.strings.cancel;
    }
}
