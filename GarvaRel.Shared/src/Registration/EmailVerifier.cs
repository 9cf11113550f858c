/*
 * Registers an email with the server, then polls until the user confirms it, and saves the result
 * as a VerifiedEmail. SendEmailAsync obtains a registration key and stores it. Verify marks the
 * email as under verification and runs a loop that queries the server with that key every 20
 * seconds, raising WaitingforVerification Started and Stopped around each wait. VerifyNow and
 * Cancel wake that wait through one AutoResetEvent. Cancel and Pause also end the loop through the
 * shared cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Registration
{
    public class EmailVerifier : IEmailVerifier
    {
        public static readonly TimeSpan EmailVerificationInterval = TimeSpan.FromSeconds(20);

        public string Email
        {
            get { return email; }
        }

        public event EventHandler<VerificationStatus> WaitingforVerification;
        private readonly string email;
        private string registrationKey;
        /// <summary>
        /// This event is shared by the poll wait, VerifyNow and Cancel. A Set made while no wait is
        /// pending stays signalled, so the next wait returns at once.
        /// </summary>
        readonly AutoResetEvent resetEvent = new AutoResetEvent(false);

        private readonly string udid;
        private readonly RegistrationService registrationService = new RegistrationService("");
        /// <summary>
        /// The token source is never replaced. After Cancel or Pause, a later Verify call on this
        /// instance fails with cancellation, at the latest after its first wait.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        private CancellationToken token;
        
        /// <summary>
        /// Pause sets this to false so that Verify's finally keeps Settings.EmailUnderVerification.
        /// A plain Cancel leaves it true, so the setting is cleared.
        /// </summary>
        private bool shouldClearVerifyingFlag = true;

        public EmailVerifier(string email)
        {
            this.email = email;
            udid = Settings.Instance.Udid;
            token = tokenSource.Token;

            if (!string.IsNullOrEmpty(email))
            {
                // The lookup is started without being awaited. registrationKey stays null until
                // the database lookup finishes, and the poll loop skips the server call while it
                // is null.
                GetRegistrationKey().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Get the registration key for this email
        /// </summary>
        /// <returns></returns>
        private async Task<string> GetRegistrationKey()
        {
            var verifiedEmail = await DiContainer.Default.Resolve<IDao>().Find<VerifiedEmail>(ue => ue.Email.Equals(email));

            if (verifiedEmail != null)
            {
                registrationKey = verifiedEmail.EmailRegistrationKey;
                return verifiedEmail.EmailRegistrationKey;
            }

            return null;
        }

        public void Cancel()
        {
            tokenSource.Cancel();
            resetEvent.Set();
            WaitingforVerification?.Invoke(this, VerificationStatus.Stopped);
        }

        public void Pause()
        {
            // Returning early here stops a Pause that follows Cancel from switching
            // shouldClearVerifyingFlag off.
            if (tokenSource.IsCancellationRequested)
            {
                return;
            }

            shouldClearVerifyingFlag = false;
            Cancel();
        }

        private async Task SaveUserEmailAndRegistrationKey(string newRegistrationKey, string newEmail)
        {
            var verifiedEmail = new VerifiedEmail();
            verifiedEmail.Email = newEmail;
            verifiedEmail.EmailRegistrationKey = newRegistrationKey;

            var dao = DiContainer.Default.Resolve<IDao>();

            await dao.Insert(verifiedEmail, ue => ue.Email.Equals(newEmail));
        }

        /// <summary>
        /// Contacts the server and sends an email with registration instructions to the user.
        /// </summary>
        /// <returns></returns>
        private async Task SendEmailAsync()
        {
            if (!TextUtils.ValidateEmail(email))
            {
                throw new InvalidEmailException($"[{email}] is not a valid email address");
            }

            var configuredPssUrl = Settings.Instance.PssUrl;

            // An empty PssUrl is accepted; only a non-empty value has to be an absolute URI.
            if (!string.IsNullOrEmpty(configuredPssUrl) && !Uri.IsWellFormedUriString(configuredPssUrl, UriKind.Absolute))
            {
                throw new InvalidPssUrlException($"[{configuredPssUrl}] is not a valid PSS url");
            }

            var newRegistrationKey = await registrationService.RegisterWithEmail(email, udid, token);
            // The key is assigned before the empty check, so a failed call still overwrites the
            // field with null or empty.
            registrationKey = newRegistrationKey;

            if (string.IsNullOrEmpty(newRegistrationKey))
            {
                throw new InvalidOperationException("createemail returned null");
            }

            // The key is persisted by email, so a later EmailVerifier for the same address loads
            // it in its constructor.
            await SaveUserEmailAndRegistrationKey(newRegistrationKey, email);
        }

        public async Task SendAnotherEmailAsync()
        {
            await SendEmailAsync();
        }

        public void VerifyNow()
        {
            resetEvent.Set();
        }


        public async Task<VerifiedEmail> Verify()
        {
            try
            {
                if (!email.Equals(Settings.Instance.EmailUnderVerification))
                {
                    Settings.Instance.EmailUnderVerification = email;
                }

                    
                    
                return await VerifyEmail();
            }
            finally
            {
                // The flag is cleared whether verification succeeded, threw or was cancelled,
                // unless Pause ran.
                if (shouldClearVerifyingFlag)
                {
                    Settings.Instance.ClearVerifyingEmail();
                }
            }
        }

        private async Task SaveUserEmail(VerifiedEmail verifiedEmail)
        {
            await DiContainer.Default.Resolve<IDao>().Insert(verifiedEmail, ue => ue.Email.Equals(email));
        }

        private async Task<VerifiedEmail> VerifyEmail()
        {
            CheckOnEmail verifyEmailResponse = null;
            // The loop ends only through the break on a non-empty SignedAccessKey or through an
            // exception.
            while (verifyEmailResponse == null || string.IsNullOrEmpty(verifyEmailResponse.SignedAccessKey))
            {
                try
                {
                    if (registrationKey != null)
                    {
                        verifyEmailResponse = await registrationService.VerifyEmail(email, registrationKey,token);
                    }

                    if (verifyEmailResponse != null)
                    {
                        if (!string.IsNullOrEmpty(verifyEmailResponse.SignedAccessKey))
                        {
                            WaitingforVerification?.Invoke(this, VerificationStatus.Stopped);
                            Logger.Info($"SignedAccessKey Is recieved Move to next Step...........");
                            break;
                        }
                    }
                }
                catch (RemoteReturnedNotOkException e)
                {
                    //user has not yet got or responded to our email. It's likely still in transit.
                    if (e.Error != Error.InvalidCredentials)
                    {
                        // Any other server error stops polling and propagates to the caller of
                        // Verify.
                        throw e;
                    }
                    Logger.Info($"User did not verify email, waiting for {EmailVerificationInterval.TotalSeconds} seconds before trying again.");
                }
                // Started and Stopped bracket each wait. Listeners also get one more Stopped when
                // the key arrives.
                WaitingforVerification?.Invoke(this, VerificationStatus.Started);
                // Waits off the calling thread for up to 20 seconds unless VerifyNow or Cancel sets
                // the event.
                await Task.Run(() => resetEvent.WaitOne(EmailVerificationInterval));
                WaitingforVerification?.Invoke(this, VerificationStatus.Stopped);
                // Cancel sets the event as well, so the wait ends early and this line throws
                // OperationCanceledException out of Verify.
                token.ThrowIfCancellationRequested();
            }
            // The registration key is saved together with the signed keys and timestamp that
            // OrganizationUser.Login later sends to the server.
            var verifiedEmail = new VerifiedEmail(email, registrationKey, verifyEmailResponse.SignedAccessDbKey, verifyEmailResponse.SignedAccessKey, verifyEmailResponse.TimeStamp);
            Logger.Info("Email Verification Success");
            await SaveUserEmail(verifiedEmail);
            return verifiedEmail;
        }
    }
}
