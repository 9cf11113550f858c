/*
 * Runs a countdown that reports each remaining count to the view and then sends the primary
 * organization's emergency; the user can send early or cancel instead. A lock on gate guards the
 * token source and the sent flag, so a finishing countdown and a manual send result in one send
 * only. A send always ends by calling close, whether it succeeded or failed, and opens the
 * progress screen only when it succeeded.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ControlFailover;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// The countdown before an emergency is sent: it counts down once a second and sends when it
    /// reaches zero, unless the user sends at once or cancels. Sending opens the emergency's
    /// progress and closes the popup.
    /// </summary>
    public class EmergencyPopupViewModel : ViewModel
    {
        /// <summary>
        /// Number of view updates before the automatic send: with 5 the view sees 5, 4, 3, 2, 1,
        /// and the send follows about five seconds after the start.
        /// </summary>
        public const int CountdownSeconds = 5;

        private readonly Action<int> updateView;
        private readonly Action<int> openEmergencyProgress;
        private readonly Action close;
        private readonly object gate = new object();
        private CancellationTokenSource countdown;
        /// <summary>
        /// Set once a send has begun; only StartCounter clears it.
        /// </summary>
        private bool sent;

        public EmergencyPopupViewModel(Action<int> updateView, Action<int> openEmergencyProgress, Action close)
        {
            this.updateView = updateView;
            this.openEmergencyProgress = openEmergencyProgress;
            this.close = close;
        }

        public string Title => strings.initiating_emergency;

        public async void StartCounter()
        {
            CancellationToken token;
            lock (gate)
            {
                // Stops any countdown left from an earlier start, so two loops never count at
                // once.
                countdown?.Cancel();
                countdown = new CancellationTokenSource();
                token = countdown.Token;
                sent = false;
            }
            try
            {
                for (var count = CountdownSeconds; count > 0; count--)
                {
                    updateView?.Invoke(count);
                    // Cancel and Send both cancel this token, so the delay throws
                    // TaskCanceledException and the loop exits without sending.
                    await Task.Delay(TimeSpan.FromSeconds(1), token);
                }
                Send();
            }
            catch (TaskCanceledException)
            {
            }
        }

        public void Cancel()
        {
            lock (gate)
            {
                countdown?.Cancel();
            }
        }

        /// <summary>
        /// Sends the emergency of the primary organization once; the send goes on in the background.
        /// </summary>
        public async void Send()
        {
            lock (gate)
            {
                if (sent)
                {
                    return;
                }
                sent = true;
                // Ends a running countdown, which also stops further count updates to the view.
                countdown?.Cancel();
            }
            try
            {
                var connection = OrganizationConnection.Instance;
                var organization = connection.PrimaryOrganization;
                // EmergencyLocationTimeouts needs at least two entries, and entries 0 and 1 are
                // passed in that order. With fewer entries the indexer throws, and that exception
                // is logged below like any failed send.
                var locationRequest = new TimedLocationRequest(organization.EmergencyLocationDesiredAccuracy,
                    organization.EmergencyLocationTimeouts[0], organization.EmergencyLocationTimeouts[1]);
                var emergency = await new ReportSender(connection).SendEmergencyAsync(locationRequest, false);
                openEmergencyProgress?.Invoke(emergency.Id);
            }
            catch (Exception e)
            {
                Logger.Error("EmergencyPopupViewModel: sending the emergency failed: " + e.Message);
            }
            finally
            {
                close?.Invoke();
            }
        }
    }
}
