/*
 * Drives the screen shown after an organization connection. It picks which organization to
 * describe, can disconnect it when the user goes back, and otherwise hands off to the profile,
 * home, add-organization or public registration screens through callbacks the caller supplies. The
 * constructor chooses the organization once: the recently connected id in Settings if it is
 * positive, else the primary organization. Every later method reads that same field. Whether
 * success leads to the profile or to home depends on the organization both supporting the profile
 * and having its page enabled.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.Registration;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Res;

namespace Shared.ViewModel
{
    public class OrgConfirmationViewModel : RegistrationViewModel
    {
        private readonly Action openMyProfile;
        private readonly Action openFirstTimeRegistrationScreen;
        private readonly Action<Organization> openAddOrganizationScreen;
        private readonly Action<bool> openHomeScreen;
        private readonly Action OpenPublicRegistration;
        private Organization organization;
        public string NavigationTitle => strings.registration;
        public string SpinnerDisconnectingText => strings.disconnecting_from_organization;
        /// <summary>
        /// Formats the organization name into the localized description, so it relies on the
        /// constructor having found an organization.
        /// </summary>
        public String GetDescription() => string.Format(strings.org_confirm_org_name, organization.Name);

        /// <summary>
        /// Only an organization that both supports the profile and has its page enabled gets the
        /// review message; any other gets an empty string, so the view shows nothing.
        /// </summary>
        public String GetProfileReviewMessage()
        {

            if (organization.IsMyProfileSupported && organization.IsMyProfilePageEnabled)
                return strings.org_confirm_profile_review_message;
            return string.Empty;
        }

        public OrgConfirmationViewModel(object context, Action OpenMyProfile, Action OpenFirstTimeRegistrationScreen, Action<Organization> OpenAddOrganizationScreen, Action<bool> OpenHome, Action openPublicRegistration) : base(context)
        {
            openMyProfile = OpenMyProfile;
            openFirstTimeRegistrationScreen = OpenFirstTimeRegistrationScreen;
            openAddOrganizationScreen = OpenAddOrganizationScreen;
            openHomeScreen = OpenHome;
            OpenPublicRegistration = openPublicRegistration;

            // A positive id marks a fresh connection. DisconnectOrganization and
            // MyProfileViewModel.UpdateProfileVisitedFlag reset it to -1, after which this falls
            // back to the primary organization.
            if (Settings.Instance.RecentConnectedOrganizationId > 0)
            {
                organization = OrganizationConnection.Configurations[Settings.Instance.RecentConnectedOrganizationId];
            }
            else
            {
                organization = OrganizationConnection.Instance.PrimaryOrganization;
            }
        }

        public async Task ShowDialogOnBackButtonTap()
        {
            // Connectivity is checked before the dialog is offered, because the disconnect needs
            // the network. When offline the method reports CannotConnect and returns.
            if (!CrossConnectivity.Current.IsConnected)
            {
                ErrorHandler.Handle(Error.CannotConnect);
                return;
            }
            var result = await ShowDialogAsync(strings.org_confirm_back_btn_dialog_title,
                strings.org_confirm_back_btn_dialog_message,
                new string[] { strings.cancel, strings.org_confirm_back_btn_dialog_right_btn_title },
                null);
            // Only result 0 acts. Any other button leaves the screen unchanged.
            if (result == 0)
            {
                // Disconnecting is allowed only once collaboration init has completed; otherwise a
                // notice dialog is shown instead.
                if (IsCollabInitCompleted)
                {
                    // Goes to first-time registration only when the disconnect reports success. On
                    // failure the exception has already been logged and the user stays here.
                    if (await DisconnectOrganization())
                    {
                        openFirstTimeRegistrationScreen?.Invoke();
                    }
                }
                else
                {
                    ShowDialog(string.Empty, Res.strings.collaboration_init_completed,
                        Res.strings.OK);
                }
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it, and an exception after the first await
        /// does not reach the caller.
        /// </summary>
        public async void HandleContinueButtonClick()
        {
            Settings.Instance.IsMappedDomainWorkflow = false;

            // With a profile page and more than one connected organization, an informational
            // dialog naming the organization is shown before navigation. Its result is not used.
            if (organization.IsMyProfileSupported && organization.IsMyProfilePageEnabled
                && Settings.Instance.ConnectedOrganizations.Count > 1)
            {
                string title = string.Format(strings.add_another_organization_title, organization.Name);
                string message = string.Format(strings.add_another_organization_message, organization.Name);
                var result = await ShowDialogAsync(title, message, new string[] { strings.OK }, null);
            }


            OnRegistrationSuccess(false);
        }

        /// <summary>
        /// True always goes home and passes true along, even when the profile page exists. False
        /// goes to the profile when it is supported and enabled, else home with false. For example,
        /// the continue button passes false and a Finished registration passes true.
        /// </summary>
        private void OnRegistrationSuccess(bool screenRestartRequire)
        {
            if (organization.IsMyProfileSupported && organization.IsMyProfilePageEnabled && !screenRestartRequire)
            {
                openMyProfile?.Invoke();
            }
            else
            {
                openHomeScreen?.Invoke(screenRestartRequire);
            }
        }

        private async Task<bool> DisconnectOrganization()
        {
            // The using block disposes the busy indicator on both the success and failure paths.
            using (await CreateBusyIndicator(SpinnerDisconnectingText))
            {
                try
                {
                    await OrganizationConnection.DisconnectAsync(organization.Id, this);
                    // These settings are reset only after DisconnectAsync returns without
                    // throwing, so a failed disconnect keeps the recent id and the mapped-domain
                    // flag.
                    Settings.Instance.IsMappedDomainWorkflow = false;
                    Settings.Instance.RecentConnectedOrganizationId = -1;
                    return true;
                }
                catch (Exception ex)
                {
                    await SendLogErrorHandler.HandleAsync(ex);
                    return false;
                }
            }
        }

        public void OpenAddOrgScreen()
        {
            // Uses the same collaboration-init gate as the back button, and passes the current
            // organization to the add screen.
            if (IsCollabInitCompleted)
                openAddOrganizationScreen?.Invoke(organization);
            else
                ShowDialog(string.Empty, Res.strings.collaboration_init_completed,
                    Res.strings.OK);
        }

        /// <summary>
        /// Maps a registration flow outcome to navigation. Cancelled, Error and
        /// VerifiedButNotRegistered leave the screen as is, and any value not listed is logged and
        /// reported as an unknown error.
        /// </summary>
        public void HandleRegistrationResult(RegistrationResult result)
        {
            switch (result)
            {
                case RegistrationResult.Finished:
                    {
                        OnRegistrationSuccess(true);
                        break;
                    }
                case RegistrationResult.Cancelled:
                case RegistrationResult.Error:
                case RegistrationResult.VerifiedButNotRegistered:
                    break;
                case RegistrationResult.Subscribe:
                    {
                        // Called without the null-conditional operator used for the other
                        // callbacks, so this action must be supplied.
                        OpenPublicRegistration.Invoke();
                        break;
                    }
                default:
                    GarvaRel.Shared.Logger.Error("Unknown registration result value - " + result.ToString());
                    SendLogErrorHandler.Handle(Errors.UnknownError(errors.uncaught_exception_title));
                    break;
            }
        }
    }
}
