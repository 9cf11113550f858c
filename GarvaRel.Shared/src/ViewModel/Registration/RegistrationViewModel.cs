/*
 * Supports the registration screen: it tells whether app configuration supplies both an
 * organization code and GUID, shows an error dialog that offers to email the log, tells the user
 * about a newly added organization, and removes a stored verified email. Errors routed through
 * SendLogErrorHandler reach ShowErrorDialogWithSendLogAsync, which either sends the log or calls
 * CancelAction.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.Registration
{
    public class RegistrationViewModel : ViewModel
    {
        private readonly IExternalAppServices appServices;
        private readonly object context;
        public string orgGUIDInAppConfig = "";
        public string orgCodeInAppConfig = "";
        private readonly ErrorHandler sendLogErrorHandler;
        public ErrorHandler SendLogErrorHandler => sendLogErrorHandler;

        public Action<bool> CancelAction { get; set; }
        public string OrgGUIDInAppConfig => orgGUIDInAppConfig;
        public string OrgCodeInAppConfig => orgCodeInAppConfig; 
        /// <summary>
        /// True only when both the organization code and the GUID from app configuration are
        /// non-empty; one alone is not enough.
        /// </summary>
        public bool IsNewMDMFlow
        {
            get
            {
                if (!string.IsNullOrEmpty(orgCodeInAppConfig) && !string.IsNullOrEmpty(orgGUIDInAppConfig))
                {
                    return true;
                }

                return false;
            }
        }


        public RegistrationViewModel(object context)
        {
            this.context = context;
            appServices = DiContainer.Default.Resolve<IExternalAppServices>();
            sendLogErrorHandler = new ErrorHandler(ShowErrorDialogWithSendLogAsync);
        }
        /// <summary>
        /// The error first goes to the logging handler, then is shown with a send-log option.
        /// Choosing the first button (index 0) emails the log; any other choice calls CancelAction
        /// with true when no organization is connected.
        /// </summary>
        private async Task ShowErrorDialogWithSendLogAsync(ErrorInfo errorInfo)
        {
            await ErrorHandler.LoggingErrorHandler.HandleAsync(errorInfo);
            var dialogModel = new DialogModel(errorInfo, Res.errors.send_log);

            if (await ShowDialogAsync(dialogModel) == 0)            
                await SendLogAsync();
            else             
                CancelAction?.Invoke(!Settings.Instance.IsOrganizationConnected);
        }



        protected async Task SendLogAsync()
        {
            // The subject joins the localized subject, the version label and the version-and-build
            // string; the saved log's path is passed to the email service with the context given
            // to the constructor.
            var subject = Res.strings.admin_log_email_subject + Res.strings.version + ": " + Settings.Instance.VersionAndBuild;
            var path = await FileLogger.SaveLogInPath();
            await appServices.SendEmailAsync(context, "", subject, Res.strings.admin_log_email_message, path);
        }

        public async Task ShowConnectingToOrgDialog()
        {
            // Show dialog to tell user what happened
            int orgId = Settings.Instance.RecentConnectedOrganizationId;
            // The dialog appears only for a known recent organization with a positive id whose
            // profile page is supported and enabled, and only when more than one organization is
            // connected.
            if (orgId > 0 && OrganizationConnection.Configurations.TryGetValue(orgId, out Organization org))
            {
                if (org.IsMyProfileSupported && org.IsMyProfilePageEnabled && Settings.Instance.ConnectedOrganizations.Count > 1)
                {
                    string title = string.Format(Res.strings.add_another_organization_title, org.Name);
                    string message = string.Format(Res.strings.add_another_organization_message, org.Name);
                    await ShowDialogAsync(title, message, new string[] { Res.strings.OK }, null);
                }
            }
        }
        public async Task DeleteVerifiedEmailAsync()
        {
            // The flag is set before the lookup, so it stays set even when no record is found.
            Settings.Instance.ShouldReadAppConfiguration = true;
            IDao dao = DiContainer.Default.Resolve<IDao>();
            // Find returns one record holding an access key or a hash; only that record is
            // deleted.
            VerifiedEmail obj = await dao.Find<VerifiedEmail>(ue => ue.SignedAccessKey != null || ue.Hash != null);
            if (obj != null)
            {
                await dao.Delete(obj);
            }
        }
    }
}
