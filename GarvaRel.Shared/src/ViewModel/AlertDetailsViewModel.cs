/*
 * Drives the alert details screen. On creation it marks the alert as read. On reply it may run a
 * device-location dialog first, then either hands alerts with response options to a popup callback
 * or acknowledges them directly. A chosen option comes back through ResponseSelected. Both paths
 * build a SingleLocationRequest, store it in a field and send through SendResponse, which shows a
 * busy indicator, routes errors to ErrorHandler and refreshes the view on the UI thread in its
 * finally block. Two cancellation sources are shared: one for the server calls and one for the
 * location lookup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Plugin.Geolocator.Abstractions;

using Res;
using Shared.Interface;
using GarvaRel.Source.Utils;

namespace GarvaRel.Shared.ViewModel
{
    public class AlertDetailsViewModel : BaseEventDetailViewModel<Alert>
    {
        /// <summary>
        /// Its token is passed to AcknowledgeAsync and RespondAsync, and Dismiss cancels it
        /// unconditionally.
        /// </summary>
        readonly CancellationTokenSource observeCancelSource = new CancellationTokenSource();
        /// <summary>
        /// Its token goes into every SingleLocationRequest built by CreateLocationRequest. Dismiss
        /// cancels it only when no response is being sent, so a reply already in flight keeps its
        /// location lookup.
        /// </summary>
        readonly CancellationTokenSource locationRequestCancelSource = new CancellationTokenSource();

        private readonly AlertUpdater updater;
        private readonly Action<Alert> popResponsesPopup;
        private readonly Action closeResponsesPopup;
        private readonly Action updateView;
        private readonly Action updateReplyInProgress;
        /// <summary>
        /// Set by ReplyClicked and ResponseSelected just before sending. SendResponse passes this
        /// field, not an argument, to the send action.
        /// </summary>
        private SingleLocationRequest locationRequest = null;
        private bool isShow = false;
        public string SystemName { get; private set; }
        public string Title { get; private set; }
        public string LocalTime { get; private set; }
        public string Body { get; private set; }
        public string PAEventOrgCode { get; private set; }
        public string AccessiblityLabelReply { get; set; }
        public Organization AlertOrganization { get; private set; }

        /// <summary>
        /// The organization is looked up by the alert's OrganizationId in
        /// OrganizationConnection.Configurations. The three trailing callbacks are replaced by
        /// no-op lambdas when null, so later calls need no null checks.
        /// </summary>
        public AlertDetailsViewModel(Alert ev, Action<Alert> popResponsesPopup, Action closeResponsesPopup, Action updateView =null,Action updateReplyInProgress =null) : base(ev)
        {
            AlertOrganization = OrganizationConnection.Configurations[ev.OrganizationId];
            updater = new AlertUpdater(OrganizationConnection.Instance, ev, AlertOrganization);
            this.popResponsesPopup = popResponsesPopup;
            this.closeResponsesPopup = closeResponsesPopup ?? (() => { });
            this.updateView = updateView ?? (() => { });
            this.updateReplyInProgress = updateReplyInProgress ?? (() => { });
            SystemName = ev.SystemName;
            Title = ev.Title;
            LocalTime = ev.Start.ToLocalizedString();
            Body = ev.Body.Trim();
            PAEventOrgCode = ev.OrgCode;
        }


        public void OnCreate()
        {
            MarkAlertAsRead();
        }

        /// <summary>
        /// Replaces the wrapped event; the as cast yields null when the given IEvent is not an
        /// Alert.
        /// </summary>
        public void UpdateEvent(IEvent ev)
        {
            this.ev = ev as Alert;
        }

        /// <summary>
        /// This is an async void method, so awaited exceptions are caught and logged here and a
        /// failed mark-as-read never reaches the caller.
        /// </summary>
        protected virtual async void MarkAlertAsRead()
        {
            try
            {
                await updater.MarkAsReadAsync();
            }
            catch (Exception exception)
            {
                Logger.Error(new LoggerParams().WithMessage($"Failed to update isRead alert").WithExcpetion(exception));
            }
        }

        /// <summary>
        /// The getter also sets AccessiblityLabelReply as a side effect, so that label is only
        /// current after this property has been read.
        /// </summary>
        public virtual string ReplyButtonText
        {
            get
            {
                this.AccessiblityLabelReply = ev.HasResponseOptions ? accessibility.alert_reply_button_reply_auto : accessibility.alert_reply_button_ack_auto;
                return ev.HasResponseOptions ? strings.reply : strings.acknowledge;
            }
        }

        public void Dismiss()
        {
            observeCancelSource.Cancel();
            if (!CurrentAlert.IsSendingResponse)
            {
                locationRequestCancelSource.Cancel();
            }
        }

        public string AlertStateText => ev.HasEnded ? strings.ended : strings.active;

        public virtual bool ShouldShowReplyButton => !ev.IsSendingResponse && !ev.HasReplied && !ev.HasEnded;

        /// <summary>
        /// Personnel accountability events with options show updating_status, and other alerts with
        /// options show responding_to_alert. Any event without options shows acknowledging_alert.
        /// </summary>
        public string AlertReplySendingInProcessText => ev is PersonnelAccountabilityEvent ?
            (ev.HasResponseOptions ? strings.updating_status : strings.acknowledging_alert) :
            (ev.HasResponseOptions ? strings.responding_to_alert : strings.acknowledging_alert);

        public Alert CurrentAlert => ev;

        /// <summary>
        /// On Android the location dialog runs only while Settings.Instance.canShowDevicePopUp is
        /// set, and that flag is cleared after the first run, so later Android clicks pass straight
        /// through. Other platforms run the dialog on every click. A false result, which is
        /// returned after settings were opened, stops the reply.
        /// </summary>
        public virtual async void ReplyClicked()
        {
            IEnvironment environment = DiContainer.Default.Resolve<IEnvironment>();
            if (environment.PlatformName().Equals("Android"))
            {
                if (Settings.Instance.canShowDevicePopUp)
                {
                    isShow = await locationDisabledSettingsDialog();
                    Settings.Instance.canShowDevicePopUp = false;
                }
                else
                {
                    isShow = true;
                }
            }
            else
            {
                isShow = await locationDisabledSettingsDialog();
            }
            if (!isShow)
            {
                return;
            }

            // Replied or ended alerts stop here. Alerts with options open the popup, and their
            // send happens later in ResponseSelected.
            if (ev.HasReplied || ev.HasEnded) return;
            if (ev.HasResponseOptions)
            {
                PopResponseOptionsPopup(ev);
                return;
            }
            locationRequest = CreateLocationRequest();
            // Introducing delay in Acknowledge/Reply button click to show location permission bottom sheet on Android
            if (environment.PlatformName().Equals("Android"))
            {
                await Task.Delay(250);
            }
            // The lambda parameter shadows the field but receives the same value, because
            // SendResponse passes the field in.
            await SendResponse(async locationRequest =>
            {
                await updater.AcknowledgeAsync(locationRequest, observeCancelSource.Token);
            });
            // This runs after SendResponse returns, including when it swallowed a cancellation or
            // an error.
            AlertOrganization.isSettingsClicked = false;
            Settings.Instance.isShownOsNeverAskAgainPopUp = true;
        }

        /// <summary>
        /// Returns false only when all of these hold: location services are off, the organization
        /// still wants the device-location dialog, a reply is still possible,
        /// UserLocationPreference is on, and the dialog returns 0; in that case settings are
        /// opened. The flag is persisted as false before the dialog shows, so it appears once until
        /// location is seen enabled. Seeing location enabled resets the flag and persists it as
        /// true.
        /// </summary>
        public async Task<bool> locationDisabledSettingsDialog()
        {
            var geolocator = new GeolocatorWrapper();
            if (!geolocator.IsGeolocationEnabled)
            {
                if (AlertOrganization.ShowDeviceLocationDialog && ShouldShowReplyButton && AlertOrganization.UserLocationPreference)
                {
                    await MarkDeviceLocationDialogFlagAsync(false);
                    AlertOrganization.ShowDeviceLocationDialog = false;
                    var result = await ShowLocationDisabledDialogAsync();
                    if (result == 0)
                    {
                        showSettingsDialog();
                        AlertOrganization.isSettingsClicked = true;
                        return false;
                    }
                }
            }
            else
            {
                AlertOrganization.ShowDeviceLocationDialog = true;
                await MarkDeviceLocationDialogFlagAsync(true);
            }
            return true;
        }

        protected void PopResponseOptionsPopup(Alert ev)
        {
            popResponsesPopup(ev);
        }

        public void ReplyCancelled()
        {
            closeResponsesPopup();
        }

        /// <summary>
        /// updateReplyInProgress runs first. The action runs inside the busy indicator's using
        /// scope, so the indicator is disposed whether the send ends or throws.
        /// OperationCanceledException, as raised when Dismiss cancels the tokens, is only logged
        /// verbosely; other exceptions go to ErrorHandler as PssFailUserResponse.
        /// </summary>
        public async Task SendResponse(Func<SingleLocationRequest, Task> sendResponseAction)
        {
            try
            {
                updateReplyInProgress();
                using (await CreateBusyIndicator(AlertReplySendingInProcessText))
                {
                    await sendResponseAction(locationRequest);
                }
            }
            catch (OperationCanceledException)
            {
                Logger.Verbose("Cancelled alert response");
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e, Error.PssFailUserResponse);
            }
            finally
            {
                RunOnUiThread(updateView);
            }
        }

        /// <summary>
        /// Closes the popup and finds the option by Id in ev.Responses. It then sends that option
        /// with the same location request and Android delay as the acknowledge path. Only Alert and
        /// PersonnelAccountabilityEvent types get a log line.
        /// </summary>
        public async Task ResponseSelected(int responseId)
        {
            try
            {
                closeResponsesPopup();

                var response = ev.Responses.Find(x => x.Id == responseId);

                if (ev.Type == EventType.Alert)
                {
                    Logger.Info("Response selected in alert with Alert ID: " + ev.RemoteId + " and Response Option: " + response.RemoteId);
                }
                else if (ev.Type == EventType.PersonnelAccountabilityEvent)
                {
                    Logger.Info("Response selected in PA with Alert ID: " + ev.RemoteId + " and Response Option: " + response.RemoteId);
                }
                
                locationRequest = CreateLocationRequest();

                // Introducing delay in Acknowledge/Reply button click to show location permission bottom sheet on Android
                if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("Android"))
                {
                    await Task.Delay(250);
                }

                await SendResponse(async locationRequest =>
                {
                    await updater.RespondAsync(response, locationRequest, observeCancelSource.Token);
                });

                AlertOrganization.isSettingsClicked = false;
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e, Error.PssFailUserResponse);
            }
        }

        /// <summary>
        /// Returns null when a reply is no longer possible or the organization's
        /// UserLocationPreference is off. Otherwise accuracy and timeout come from the
        /// organization's alert response settings.
        /// </summary>
        SingleLocationRequest CreateLocationRequest()
        {
            return ShouldShowReplyButton && AlertOrganization.UserLocationPreference ?
                new SingleLocationRequest(
                    AlertOrganization.AlertResponseLocationDesiredAccuracy,
                    AlertOrganization.AlertResponseLocationTimeout,
                    locationRequestCancelSource.Token) : null;
        }

        /// <summary>
        /// Sets the flag on the shared Organization object and saves it through the IDao resolved
        /// from the container, so the choice persists between sessions.
        /// </summary>
        private async Task MarkDeviceLocationDialogFlagAsync(bool DeviceLocationDialogFlag)
        {
            var dao = DiContainer.Default.Resolve<Interface.IDao>();
            AlertOrganization.ShowDeviceLocationDialog = DeviceLocationDialogFlag;
            await dao.Update(AlertOrganization);
            Logger.Info($"MarkDeviceLocationDialogFlagAsync Inserted Value : " + AlertOrganization.ShowDeviceLocationDialog + "DeviceLocationDialogFlag: " + DeviceLocationDialogFlag);
        } 
    }
}
