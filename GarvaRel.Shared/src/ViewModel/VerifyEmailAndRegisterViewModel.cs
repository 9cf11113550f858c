/*
 * Drives email verification followed by organization registration and connection.
 * VerifyAndRegister starts a background task, which in the MDM flow with a configured first-time
 * org code is wrapped in a busy indicator. VerifyAndRegisterAsync verifies the email.
 * TryToConnectAsync then registers by email, falls back once to the app-config org code, connects
 * the organization and makes it primary. Results go back through callbacks run on the UI thread.
 * Cancel and Pause share tokenSource, and IsRegistrationSucceeded blocks later attempts after an
 * unrecoverable error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.Registration;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    public class VerifyEmailAndRegisterViewModel : RegistrationViewModel
    {
        private readonly IEmailVerifier emailVerifier;
        /// <summary>
        /// Shared by every registration call; Pause replaces it so that later calls start
        /// uncancelled.
        /// </summary>
        private CancellationTokenSource tokenSource;
        private bool IsRegistrationSucceeded = true; // will be set to false if registration fails, in this case we'll not try to re-register again.
        /// <summary>
        /// Receives both verifier status events and the Interrupted status set on a verification
        /// error.
        /// </summary>
        private Action<VerificationStatus> OnWaitingforVerification;
       
        public string Title => strings.email_verification;

        /// <summary>
        /// The verifier's status events are not forwarded until RegisterEventHandlers is called.
        /// </summary>
        public VerifyEmailAndRegisterViewModel(object context, string email, Action<VerificationStatus> onWaitingforVerification) : base(context)
        {
            OnWaitingforVerification=onWaitingforVerification;
            emailVerifier = CreateEmailVerifier(email);
            tokenSource = new CancellationTokenSource();
            
        }

        public static IEmailVerifier CreateEmailVerifier(string email)
        {
            if (AutomationEmailVerifier.HasEmail(email))
            {
                return new AutomationEmailVerifier(email);
            }
            return new EmailVerifier(email);
        }

        /// <summary>
        /// An organization is connected only when one is found. The order is: registration by
        /// email; then the app-config code while ShouldReadAppConfiguration is set. When neither
        /// yields one, the caller is asked for an organization token, and in the new MDM flow
        /// UserNotActive is reported too. The organization is connected before it is set as
        /// primary.
        /// </summary>
        private async Task TryToConnectAsync(Action onRegistered, Action<VerifiedEmail> onNeedOrganizationToken, VerifiedEmail verifiedEmail)
        {
            Organization org = await Organization.RegisterAsync(verifiedEmail, tokenSource.Token);

            // In case IT3130 success giving empty orgCode, in this case command line value for orgcode picked and org registration is done.
            // In case IT3130 success giving orgCode, in this case if API returned success then orgCode picked from API result else from earlier stored in db.
            if(org == null)
            {
                if(Settings.Instance.ShouldReadAppConfiguration)
                    org = await AppConfigOrgCode(verifiedEmail);
                if (org == null)
                {
                    RunOnUiThread(() =>
                    {
                        onNeedOrganizationToken(verifiedEmail);
                    });

                    if (IsNewMDMFlow)//Need to throw error in case of no matching organization in new MDM flow. This is later used by auto test cases
                    {
                        await ErrorHandler.HandleAsync(Error.UserNotActive);
                    }
                    return;
                }

            }

            await OrganizationConnection.ConnectAsync(org);
            OrganizationConnection.SetOrganizationAsPrimary(org);

            // track recent connected organization
            Settings.Instance.RecentConnectedOrganizationId = org.Id;
            // Showing Connecting to org... dialog
            if (Settings.Instance.IsOrgCodeReadFromAppConfig)
            {                
                // The connecting dialog appears only when the org code came from app config; the
                // caller clears that flag after this returns.
                await ShowConnectingToOrgDialog();
            }           
            RunOnUiThread(onRegistered);
        }

        /// <summary>
        /// ShouldReadAppConfiguration is cleared whether or not a code exists, so this fallback
        /// runs at most once until something sets the flag again. A null or empty code returns null
        /// without registering.
        /// </summary>
        private async Task<Organization> AppConfigOrgCode(VerifiedEmail verifiedEmail)
        { 
            // read the organization code from application configuration.
            string orgCode = ApplicationConfig.Instance.GetAppConfigValue("firsttime_orgcode");
            Logger.Verbose("firsttime_orgcode: " + orgCode);
            Settings.Instance.ShouldReadAppConfiguration = false;
            if (!String.IsNullOrEmpty(orgCode))
            {
                Settings.Instance.IsOrgCodeReadFromAppConfig = true;
                Logger.Info("Org code is avilable from app config");
                return await Organization.RegisterAsync(verifiedEmail, orgCode, tokenSource.Token);
            }

            return null;
        }
            
        public void VerifyNow()
        {
            emailVerifier.VerifyNow();
        }

        /// <summary>
        /// A cancelled verification is only logged and calls no callback. Any other verification
        /// error reports Interrupted, sends the log and blocks further attempts. It then reports
        /// Error to the caller.
        /// </summary>
        private async Task VerifyAndRegisterAsync(Action onRegistered, Action<VerifiedEmail> onNeedOrganizationToken, Action<RegistrationResult> onInterrupted)
        {
            // do not retry registration if we had an unrecoverable error before
            if (!IsRegistrationSucceeded)
                return;
            
            VerifiedEmail verifiedEmail;
            try
            {
                verifiedEmail = await VerifyEmail();
            }
            catch (OperationCanceledException)
            {
                Logger.Info("Email verification cancelled by user");
                return;
            }
            catch (Exception ex)
            {
                OnWaitingforVerification?.Invoke(VerificationStatus.Interrupted);
                await SendLogErrorHandler.HandleAsync(ex, Error.GenericRegistrationError);
                IsRegistrationSucceeded = false;//Send Log Need Check Internet so status not updated in Account Verificatiion Content 
                RunOnUiThread(() =>
                {
                    onInterrupted(RegistrationResult.Error);
                });
                return;
            }


            // The busy indicator covers registration and connection only, not the email
            // verification above.
            using (await CreateBusyIndicator(strings.connecting_to_organization))
            {
                try
                {
                    await TryToConnectAsync(onRegistered, onNeedOrganizationToken, verifiedEmail);
                    // Reached after a successful connection, and also when no organization was
                    // found.
                    Settings.Instance.IsOrgCodeReadFromAppConfig = false;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation during registration does not set the failure flag, so a later
                    // attempt can still run; the caller is told the email was verified but not
                    // registered.
                    Logger.Info("Email verification cancelled by user");
                    RunOnUiThread(() =>
                    {
                        onInterrupted(RegistrationResult.VerifiedButNotRegistered);
                    });
                }
                catch (Exception ex)
                {
                    // In the new MDM flow the verified email is deleted before the error is shown.
                    // The caller is then sent to enter an organization token, and further attempts
                    // are blocked.
                    if(IsNewMDMFlow)
                    {
                        await DeleteVerifiedEmailAsync();
                    }
                    await ErrorHandler.HandleAsync(ex);
                    IsRegistrationSucceeded = false;
                    Settings.Instance.IsOrgCodeReadFromAppConfig = false;
                    RunOnUiThread(() =>
                    {
                        onNeedOrganizationToken(verifiedEmail);
                    });
                }
            }
        }

        /// <summary>
        /// Returns at once while the work runs on a thread-pool task. The &amp; evaluates both
        /// operands, so the app-config value is read even for the manual flow. The busy message is
        /// empty except on Android.
        /// </summary>
        public void VerifyAndRegister(Action onRegistered, Action<VerifiedEmail> onNeedOrganizationToken, Action<RegistrationResult> onInterrupted, bool fromMDMFlow = false)
        {
            _ = System.Threading.Tasks.Task.Run(async () =>
            {
                if (!String.IsNullOrEmpty(ApplicationConfig.Instance.GetAppConfigValue("firsttime_orgcode")) & fromMDMFlow)//fromMDMFlow==false for manual flow. Else it's true
                {
                    string message = "";
                    if (DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName().Equals("Android"))
                    {
                        message = strings.email_confirmation_sending;
                    }

                    using (await CreateBusyIndicator(message))
                    {
                        await VerifyAndRegisterAsync(onRegistered, onNeedOrganizationToken, onInterrupted);
                    }
                }
                else
                {
                    await VerifyAndRegisterAsync(onRegistered, onNeedOrganizationToken, onInterrupted);
                }
            });
        }

        /// <summary>
        /// Unlike Pause, the token source is not replaced, so it stays cancelled for the rest of
        /// this instance's life.
        /// </summary>
        public void Cancel()
        {
            emailVerifier.Cancel();
            tokenSource.Cancel();
        }

        public void Pause()
        {
            emailVerifier.Pause();
            // Pause cancels the calls in progress, then gives later registrations a fresh token.
            tokenSource.Cancel();
            tokenSource = new CancellationTokenSource();
        }

        private async Task<VerifiedEmail> VerifyEmail()
        {
            return await emailVerifier.Verify();
        }

        /// <summary>
        /// Pair with UnregisterEventHandlers; each call adds another subscription, and each one
        /// invokes the status callback.
        /// </summary>
        public void RegisterEventHandlers()
        {
            emailVerifier.WaitingforVerification += WaitingforVerification;
        }

        public void UnregisterEventHandlers()
        {
            emailVerifier.WaitingforVerification -= WaitingforVerification;
        }

        private void WaitingforVerification(object sender, VerificationStatus status)
        {
            OnWaitingforVerification?.Invoke(status);
        }

    }
}
