/*
 * Shows the details of a personnel accountability event on top of the base alert-details
 * behaviour. Whether the user is the officer, decided from the event's target, controls the reply
 * button text and its accessibility label, the related-messages line and the manage-users link. A
 * reply on Android first waits for a location-settings dialog. Opening the user list first
 * requires authentication for the event's organization.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Services.AuthService;
using System;
using System.Collections.Generic;
using GarvaRel.Shared.ViewModel;
using static GarvaRel.Shared.ErrorManagement.ErrorHandler;

using Res;
using global::Shared.Interface;

namespace GarvaRel.Shared.ViewModel
{
    public class PersonnelAccountabilityDetailsViewModel : AlertDetailsViewModel
    {
        private PersonnelAccountabilityEvent paEvent;
        bool isShow;

        public PersonnelAccountabilityDetailsViewModel(PersonnelAccountabilityEvent ev, Action<Alert> popResponsesPopup, Action closeResponsesPopup, Action updateView, Action updateReplyInProgress)
            : base(ev, popResponsesPopup, closeResponsesPopup, updateView, updateReplyInProgress)
        {
            paEvent = ev;
        }

        public IReadOnlyList<GarvaRel.Shared.Model.PersonnelAccountability.PersonnelAccountabilityInfo> Reminders { get { return paEvent.Reminders; } }

        /// <summary>
        /// The target is compared in lower case, so "OPR" or "Opr" also counts as the officer.
        /// </summary>
        public bool IsPersonnelAccountabilityOfficer => paEvent.PersonnelAccountabilityInfo.Target.ToLower().Equals("opr") ? true : false;

        /// <summary>
        /// Only an officer can see this as true: it is true when the info type is "close" in any
        /// case, or when the event has ended.
        /// </summary>
        public bool IsPaOfficerEventEnded
        {
            get
            {
                //if target ended or type close
                if (IsPersonnelAccountabilityOfficer)
                {
                    if (paEvent.PersonnelAccountabilityInfo.Type.ToLower().Equals("close") || paEvent.HasEnded)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Each call also sets AccessiblityLabelReply, so the label matches the returned text. For
        /// an officer the checks run in order: ended, then unanswered response options, then manage
        /// users.
        /// </summary>
        public override string ReplyButtonText
        {
            get
            {
                if (IsPersonnelAccountabilityOfficer)
                {
                    if (IsPaOfficerEventEnded)
                    {
                        AccessiblityLabelReply = Res.accessibility.pa_view_user_auto;
                        return Res.strings.view_users_status;
                    }
                    if (paEvent.HasResponseOptions && !paEvent.HasReplied)
                    {
                        AccessiblityLabelReply = Res.accessibility.alert_reply_button_reply_auto;
                        return Res.strings.reply;
                    }
                    AccessiblityLabelReply = Res.accessibility.pa_manage_user_auto;
                    return Res.strings.update_users_status.ToUpperInvariant();
                }
                AccessiblityLabelReply = Res.accessibility.pa_update_status_auto;
                return Res.strings.update_status;
            }
        }

        public string RelatedMessages
        {
            get
            {
                if (!IsPersonnelAccountabilityOfficer)
                {
                    // Only non-officers see this line, which formats the reminder count. For
                    // example, three reminders give the format filled with 3.
                    return string.Format(Res.strings.related_messages_format, Reminders.Count);
                }
                return string.Empty;
            }
        }

        public string ManageUsersLink
        {
            get
            {
                if (IsPersonnelAccountabilityOfficer)
                {
                    return paEvent.Url;
                }
                return string.Empty;
            }
        }

        protected async override void MarkAlertAsRead()
        {
            try
            {
                await OrganizationConnection.Instance.Events.MarkAlertAsReadAsync(paEvent);
            }
            catch (Exception ex)
            {
                LoggingErrorHandler.Handle("Mark alert as read", ex);
            }
        }

        /// <summary>
        /// Depends only on whether the event has ended, not on the officer role.
        /// </summary>
        public override bool ShouldShowReplyButton => !ev.HasEnded;

        public string GetPAEventID
        {
            get
            {
                return (ev as PersonnelAccountabilityEvent).PersonnelAccountabilityInfo.RemoteId;
            }
        }

        /// <summary>
        /// The platform name must equal "Android" exactly. There the dialog's result decides
        /// whether options are shown and the device pop-up flag is cleared; on other platforms the
        /// options are always shown.
        /// </summary>
        public async override void ReplyClicked()
        {
            if (ev.HasEnded)
            {
                return;
            }
          
            if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("Android"))
            {
                isShow = await locationDisabledSettingsDialog();
                Settings.Instance.canShowDevicePopUp = false;
            }
            else
                isShow = true;

          
            if (isShow)
                PopResponseOptionsPopup(ev);

        }

        /// <summary>
        /// Authenticates for the event's organization on each call. Only
        /// IWSAPIAuthenticationSuccess opens the list; any other Error goes to onError.
        /// </summary>
        public async void LaunchUserList(Action OpenUsersList, Action<Error> onError)
        {
            UserAuthenticationService ua = new UserAuthenticationService();

            Error result = await ua.PerformAuthenticationIfNeededAsync(paEvent.OrganizationId, PAEventOrgCode, null, CheckFallbackAuthenticationPrefAsync,false);

            if (result == Error.IWSAPIAuthenticationSuccess)
            {
                OpenUsersList?.Invoke();
            }
            else
            {
                onError?.Invoke(result);
            }
        }
    }
}
