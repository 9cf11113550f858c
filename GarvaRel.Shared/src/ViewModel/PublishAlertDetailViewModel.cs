/*
 * Shows the delivery summary of a published alert and lets its publisher end it. GetInitAsync
 * checks connectivity and, when the reporting API is available, authenticates; it then resets the
 * counts to "?" and calls GetSummaryAsync. A successful summary fills the count strings and starts
 * a 30-second timer. Each tick goes through PeriodicRefresh and RefreshAsync, which cancel the
 * pending request and stop the timer before fetching again, so every successful fetch builds a
 * fresh timer. Failures reach the view through the OnErrorHandler callback, and ExecuteOnError
 * goes to the reporting service for errors during a request.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Interface.Reporting;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Res;
using Error = GarvaRel.Shared.ErrorManagement.Error;
using Timer = System.Timers.Timer;

namespace GarvaRel.Shared.ViewModel
{
    public class PublishAlertDetailViewModel : ViewModel
    {
        private PublishEvent ev;
        /// <summary>
        /// Timer interval in milliseconds: 30000 gives one summary refresh every 30 seconds.
        /// </summary>
        private const int DelayTimeMs = 30000;
        private Action OnRefreshSuccess;
        /// <summary>
        /// Replaced by each EndAlertAsync and GetSummaryAsync call, so Cancel acts only on the most
        /// recent one.
        /// </summary>
        private CancellationTokenSource tokenSource;

        private Timer timer;
        /// <summary>
        /// Set while GetSummaryAsync is fetching and cleared on each exit path after it is set, so
        /// an overlapping call returns early instead of sending a second request.
        /// </summary>
        public bool IsFetchingData = false;

        public List<ResponseCount> ResponsesList { get; private set; }

        public bool IsPullToRefreshEnabled { get; private set; }
        public string Originator => ev.OriginatorText;

        public string Headline => string.Format(strings.published_an_alert_title_format, ev.Title);

        public string TitleLabel => strings.published_an_alert_title;
        public string TitleValue => ev.Title;

        public string Time => ev.Start.ToLocalizedString();

        public string Body => ev.Body;

        public string Url => ev.Url;

        /// <summary>
        /// False when the list is null, because a lifted comparison of null with 0 yields false.
        /// </summary>
        public bool HasResponses => ResponsesList?.Count > 0;

        public bool HasAdditionalInfo => !string.IsNullOrEmpty(Url);

        public string TypeLabel => Res.strings.type;

        public string SeverityLabel => Res.strings.severity;

        public string Type => ev.AlertType;

        public string Severity => ev.Severity;

        public bool IsDisclosureIconFeatureSupported => ev.IsReportingApiSupported();

        /// <summary>
        /// With reporting API support the alert is addressed by Auid, otherwise by AlertId. An
        /// empty result makes GetSummaryAsync stop with an error dialog.
        /// </summary>
        public string AlertId => ev.IsReportingApiSupported() ? ev.Auid : ev.AlertId;

        public string TargetedCount { get; private set; }

        public string SentCount { get; private set; }

        public string RespondedCount { get; private set; }

        public string NotRespondedCount { get; private set; }
        private Action<Error> OnErrorHandler;
        private Action HandleNavigationItems;
        private Action NavigateToHome;
        private Action ClosePopUp;
        /// <summary>
        /// True only while authentication runs in GetInitAsync; RefreshAsync does nothing while it
        /// is set.
        /// </summary>
        private bool blsAuthenticationInProgress = false;

        public PublishAlertDetailViewModel(PublishEvent ev, Action onRefreshSuccess, Action<Error> onErrorHandler, Action handleNavigationItems, Action navigateToHome, Action closePopup = null)
        {
            OnRefreshSuccess = onRefreshSuccess;
            this.OnErrorHandler = onErrorHandler;
            this.NavigateToHome = navigateToHome;
            this.ClosePopUp = closePopup;
            this.ev = ev;
            HandleNavigationItems = handleNavigationItems;
        }

        public void SetPublishEvent(PublishEvent ev)
        {
            this.ev = ev;
        }

        private async Task<bool> HandleCertAuthErrorAsync()
        {
            return await CheckFallbackAuthenticationPrefAsync(ev.OrganizationId);
        }

        public async Task<bool> ExecuteOnError(Error error)
        {
            var env = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>();
            // The timer is stopped first, so no periodic refresh fires while the error is handled.
            StopTimer();
            if (env.PlatformName().Equals("iOS")) // iOS has transition animations that take time after pop
            {
                await Task.Delay(250);
            }
            ClosePopUp?.Invoke();
            HandleNavigationItems?.Invoke();
            // A failed certificate authentication returns the outcome of the
            // fallback-authentication check instead of showing an error. Every other error is
            // shown and true is returned.
            if (error == Error.CertificateAuthenticationFails)
            {
                return await HandleCertAuthErrorAsync();
            }
            await ErrorHandler.HandleAsync(error);
            return true;
        }

        public async Task GetInitAsync()
        {
            // With no configuration for the event's organization, nothing is fetched and no error
            // is reported.
            if(!OrganizationConnection.Configurations.TryGetValue(ev.OrganizationId, out var organization))
            {
                return;
            }
            var orgCode = organization.Code;

            // Starts as success, so when the reporting API is unavailable, authentication is
            // skipped and the summary is still requested.
            Error error = Error.IWSAPIAuthenticationSuccess;
            if (!CrossConnectivity.Current.IsConnected)
            {
                Logger.Verbose("Device is not connected, skipping Authentication request");
                OnErrorHandler(Error.CannotConnect);
                return;
            }
            bool isAPIAvailable = await APIContext.Instance.IsAPIAvailable(organization);
            if (isAPIAvailable)
            {
                blsAuthenticationInProgress = true;
                UserAuthenticationService userAuthentication = new UserAuthenticationService();
                error = await userAuthentication.PerformAuthenticationIfNeededAsync(organization.Id, orgCode, CheckBiometricUserPrefAsync, CheckFallbackAuthenticationPrefAsync,true);
                blsAuthenticationInProgress = false;
            }

            if (error != Error.IWSAPIAuthenticationSuccess)
            {
                OnErrorHandler?.Invoke(error);
            }
            else
            {
                // Placeholders shown until GetSummaryAsync replaces them; after a failed fetch
                // they stay "?".
                TargetedCount = "?";
                SentCount = "?";
                RespondedCount = "?";
                NotRespondedCount = "?";
                ResponsesList?.Clear();
                await GetSummaryAsync();
            }
        }
        public async Task<bool> IsAPIAvailable(Organization organization)
        {
            return await APIContext.Instance.IsAPIAvailable(organization);
        }

        public async Task EndAlertAsync()
        {
            var alertReportingService = await OrganizationConnection.Instance.GetAlertReportingService(ev);

            if (alertReportingService == null)
            {
                OnErrorHandler?.Invoke(Error.IWSAPICancelled);
                return;
            }

            tokenSource = new CancellationTokenSource();

            RemoteIWSAPIResponse<IWSAPIErrorModel> response;
            // Checked after the token is created. An unknown organization returns without calling
            // the service or showing anything.
            if (!OrganizationConnection.Configurations.TryGetValue(ev.OrganizationId, out var organization))
            {
                return;
            }
            // The busy indicator covers only the request; the dialogs below appear after it is
            // gone.
            using (await CreateBusyIndicator(strings.ending_alert))
            {
                response = await alertReportingService.PutEndAlert(ev.OrganizationId, AlertId, "0.5",
                    ExecuteOnError, tokenSource.Token);
            }
            if (response.IsResponseSuccess())
            {
                await ShowDialogAsync(new DialogModel("", strings.alert_ended_successfully, new[] { strings.OK }));
                await UpdatePublishedEvent();
                NavigateToHome?.Invoke();
            }
            else if (response.ErrorStatusCode == Error.IWSAlertAlreadyEnded)
            {
                // An alert that had already ended is handled like a success: the event is stored
                // as ended and the view goes home, here also through the dialog's own callback.
                await ShowDialogAsync(new DialogModel(errors.iws_alert_already_ended_title, errors.iws_alert_already_ended_message, new[] { strings.dismiss }, () => NavigateToHome?.Invoke()));
                await UpdatePublishedEvent();
                NavigateToHome?.Invoke();
            }
            else
            {
                // Any other status is handed to the view without updating the stored event.
                OnErrorHandler?.Invoke(response.ErrorStatusCode);
            }
        }

        private async Task UpdatePublishedEvent()
        {
            // Changes the same event object that the properties read, then persists it through
            // IDao.
            ev.HasEnded = true;
            IDao dao = DiContainer.Default.Resolve<IDao>();
            await dao.Update(ev);
        }

        public async Task GetSummaryAsync()
        {
            // An overlapping call also stops the timer. The running fetch starts a new timer if it
            // succeeds.
            if (IsFetchingData)
            {
                StopTimer();
                return;
            }
            IsFetchingData = true;
            // Checked before connectivity, so a missing id shows a dialog even when offline.
            if (string.IsNullOrWhiteSpace(AlertId))
            {
                IsFetchingData = false;
                ShowErrorDialog(errors.failed_to_get_alert_title, errors.failed_to_get_alert_message, strings.dismiss);
                return;
            }
            if (!CrossConnectivity.Current.IsConnected)
            {
                Logger.Verbose("Device is not connected, skipping Get Summary request");
                IsFetchingData = false;
                OnErrorHandler.Invoke(Error.CannotConnect);
                return;
            }

            var alertReportingService = await OrganizationConnection.Instance.GetAlertReportingService(ev);

            if (alertReportingService == null)
            {
                IsFetchingData = false;
                OnErrorHandler?.Invoke(Error.IWSAPICancelled);
                return;
            }

            tokenSource = new CancellationTokenSource();

            RemoteIWSAPIResponse<DeliverySummary> response;
            string displayMessage = "";
            var env = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>();
            // Only Android gets a busy message; other platforms show the indicator with an empty
            // string.
            if (env.PlatformName().Equals("Android"))
            {
                displayMessage = strings.alert_sending;
            }

            try
            {
                using (await CreateBusyIndicator(displayMessage))
                {
                    response = await alertReportingService.GetAlertReportSummaryAsync(ev.OrganizationId, AlertId,
                        ExecuteOnError, tokenSource.Token);
                }
            }
            catch
            {
                // Resets the flag so later refreshes are not blocked, then rethrows for
                // RefreshAsync or the caller to handle.
                IsFetchingData = false;
                throw;
            }

            if (response.IsResponseSuccess())
            {
                var deliverySummary = response.Result;
                TargetedCount = deliverySummary.Targeted.ToLocalizedNumber();
                SentCount = deliverySummary.Sent.ToLocalizedNumber();
                NotRespondedCount = deliverySummary.NoResponse.ToLocalizedNumber();
                // ResponsesList takes the service's list object directly, so HasResponses follows
                // its count.
                ResponsesList = deliverySummary.ResponseCounts;
                RespondedCount = deliverySummary.Responded.ToLocalizedNumber();
                OnRefreshSuccess?.Invoke();
                // Periodic refresh is re-armed only after success; a failure calls Cancel, which
                // stops the timer.
                StartTimer();

            }
            else
            {
                Cancel();
                OnErrorHandler?.Invoke(response.ErrorStatusCode);
            }
            // Reached after both success and failure; when the request throws, the flag is reset
            // in the catch above.
            IsFetchingData = false;
        }

        private void ShowErrorDialog(string errorTitle, string errorMessage, string dismissButtonTitle)
        {
            ShowDialog(errorTitle, errorMessage, dismissButtonTitle);
            // OnRefreshSuccess fires even though no data arrived, and the periodic refresh stops.
            OnRefreshSuccess?.Invoke();
            StopTimer();
        }

        public async Task RefreshAsync()
        {
            try
            {
                if (!blsAuthenticationInProgress)
                {
                    // Cancel aborts the previous request's token and stops the timer before the
                    // fetch. On a timer tick, this disposes the timer that fired, and
                    // GetSummaryAsync creates a new one on success.
                    Cancel();
                    await GetSummaryAsync();
                }
            }
            catch (Exception ex)
            {
                Cancel();
                ErrorHandler.Handle(ex);
            }
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread. Being async void, it catches
        /// every exception itself and only logs it.
        /// </summary>
        async void PeriodicRefresh(object sender, System.Timers.ElapsedEventArgs args)
        {
            try
            {
                // While the security dialog is up, the refresh is cancelled and the timer stopped.
                // Nothing here restarts it; a later RefreshAsync or GetSummaryAsync call does.
                if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
                {
                    Cancel();
                    return;
                }

                await RefreshAsync();
            }
            catch(Exception ex)
            {
                GarvaRel.Shared.ErrorManagement.ErrorHandler.LoggingErrorHandler.Handle(ex);
            }
        }

        public void Cancel()
        {
            // Null until the first request, so a Cancel before any fetch only stops the timer.
            if(tokenSource != null)
                tokenSource.Cancel();
            StopTimer();
        }
        
        private void StartTimer()
        {
            // A new timer is built after each StopTimer. AutoReset keeps it firing every
            // DelayTimeMs until it is stopped.
            if (timer == null)
            {
                timer = new Timer();
                timer.Elapsed += PeriodicRefresh;
            }
            timer.Interval = DelayTimeMs;
            timer.Enabled = true;
            timer.AutoReset = true;
        }
        private void StopTimer()
        {
            if(timer != null)
            {
                // Unsubscribing, disabling, disposing and nulling together leave StartTimer to
                // build a fresh timer next time.
                timer.Elapsed -= PeriodicRefresh;
                timer.Enabled = false;
                timer.Dispose();
                timer = null;
            }
        }
    }
}
