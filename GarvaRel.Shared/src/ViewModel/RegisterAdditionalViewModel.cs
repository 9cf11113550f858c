/*
 * Registers an additional organization starting from an email address. EmailEntered normalizes and
 * validates the address. ContinuePressed then looks for a stored VerifiedEmail that already has a
 * signed access key, and if one is found the organization-code screen opens. Otherwise
 * RegistrationService sends a registration email, the returned key is saved with the address, and
 * the verify screen opens. All navigation goes through the callbacks given to the constructor, and
 * OnCreate resumes a verification still pending in Settings.
 */
using System;
using System.Collections.Generic;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.Registration;
using Res;
using Shared.Interface;
using RegistrationResult = GarvaRel.Shared.Registration.RegistrationResult;

namespace GarvaRel.Shared.ViewModel
{
    public class RegisterAdditionalViewModel : RegistrationViewModel
    {
        readonly IDao dao;
        private readonly Action<string> openVerifyEmail;
        private readonly Action<VerifiedEmail> openOrgCode;
        private readonly Action<string> setEmail;
        private readonly Action<bool> openHome;
        private readonly Action openPublicRegistration;

        public RegisterAdditionalViewModel(object context, Action<string> openVerifyEmail, Action<VerifiedEmail> openOrgCode,
            Action<string> setEmail, Action<bool> openHome, Action openPublicRegistration) : base(context)
        {
            Settings.Instance.ShouldReadAppConfiguration = false;
            this.openHome = openHome;
            dao = DiContainer.Default.Resolve<IDao>();
            this.openVerifyEmail = openVerifyEmail;
            this.openOrgCode = openOrgCode;
            this.setEmail = setEmail;
            this.openPublicRegistration = openPublicRegistration;
        }
        
        public string ActionBarTitle => strings.registration;
        
        public void OnCreate()
        {
            // A non-null address means a verification was left unfinished, so the field is filled
            // and the verify screen opens at once.
            var emailUnderVerification = Settings.Instance.EmailUnderVerification;
            if (emailUnderVerification != null)
            {
                setEmail(emailUnderVerification);
                openVerifyEmail(emailUnderVerification);
                return;
            }
        }

        public async System.Threading.Tasks.Task<List<string>> GetDefaultEmailText()
        {
            // Sorting uses ordinal comparison, so case matters: "Zed@x" comes before "amy@x". The
            // list is empty when nothing is stored.
            List<VerifiedEmail> verifiedEmails = await dao.LoadAll<VerifiedEmail>();
            verifiedEmails.Sort(ByEmailText);
            List<string> emails = new List<string>();
            foreach (var verifiedEmail in verifiedEmails)
            {
                emails.Add(verifiedEmail.Email);
            }
            return emails;
        }

        public async void EmailEntered(string sourceEmail)
        {
            string email = sourceEmail.Trim().ToLower();
            Logger.Verbose(new LoggerParams().WithMessage("Adding Another Organization"));
            if (string.IsNullOrEmpty(email))
            {
                //empty email
                ErrorHandler.Handle(Errors.ByStatusCode(Error.RegistrationEmailEmpty));
                return;
            }

            // The checks run in order: empty, length, then format. The first failure is reported
            // and stops the flow.
            if (!VerifyEmailLength(email))
            {
                //email is too long
                ErrorHandler.Handle(Error.PSSEmailTooLong);
                return;
            }

            if (!VerifyEmail(email))
            {
                //email is not valid
                ErrorHandler.Handle(Errors.ByStatusCode(Error.RegistrationEmailInvalid));
                return;
            }
            ContinuePressed(email);
        }

        private async void SendEmailAndOpenVerify(string email)
        {
            try
            {
                RegistrationService registrationService = new RegistrationService("");
                string displayMessage = "";
                var env = DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>();
                // Only Android shows a message under the busy indicator.
                if (env.PlatformName().Equals("Android"))
                {
                    displayMessage = strings.email_confirmation_sending;
                }
                using (await CreateBusyIndicator(displayMessage)) {
                    string registrationKey = await registrationService.RegisterWithEmail(email,Settings.Instance.Udid);
                    // An empty key is turned into an exception, so the catch below reports it and
                    // the verify screen is not opened.
                    if (string.IsNullOrEmpty(registrationKey))
                    {
                        throw new InvalidOperationException("createemailwithaccesscode returned false");
                    }

                    // Saved inside the busy scope; the verify screen opens only after the save
                    // completes.
                    await SaveUserEmailAndRegistrationKey(registrationKey, email);
                }

                openVerifyEmail(email);
            }
            catch (Exception ex)
            {
                ErrorHandler.Handle(ex);
            }
        }

        private async System.Threading.Tasks.Task SaveUserEmailAndRegistrationKey(string registrationKey, string email)
        {
            VerifiedEmail userEmail = new VerifiedEmail();
            userEmail.Email = email;
            userEmail.EmailRegistrationKey = registrationKey;
            await dao.Insert(userEmail, ue => ue.Email.Equals(email));

        }

        public async void ContinuePressed(string email)
        {
            Logger.Verbose(new LoggerParams().WithMessage("Register Additional Organization"));
            // Only leading spaces are trimmed here; FindVerifiedEmail lowercases the address for
            // the lookup.
            var verifiedEmail = await FindVerifiedEmail(email.TrimStart());

            // Both a missing record and one without a signed access key come back as null and
            // trigger a new registration email.
            if (verifiedEmail == null)
            {
                SendEmailAndOpenVerify(email);
            }
            else
            {
                openOrgCode(verifiedEmail);
            }
        }

        private async System.Threading.Tasks.Task<VerifiedEmail> FindVerifiedEmail(string email)
        {
            var verifiedEmail = await dao.Find<VerifiedEmail>(x => x.Email.Equals(email.ToLower()));
            if (verifiedEmail != null)
            {
                // A record saved by SaveUserEmailAndRegistrationKey has only the registration key,
                // so it counts as unverified until a signed access key is stored.
                if (string.IsNullOrEmpty(verifiedEmail.SignedAccessKey))
                {
                    return null;
                }
                return verifiedEmail;
            }
            return null;
        }

        private bool VerifyEmailLength(string email)
        {
            return email.ValidateEmailLength();
        }
        
        private static bool VerifyEmail(string email)
        {
            return email.ValidateEmail();
        }

        private static int ByEmailText(VerifiedEmail email1, VerifiedEmail email2)
        {
            // Ordinal comparison of the stored addresses, used by the Sort in GetDefaultEmailText.
            return string.Compare(email1.Email,email2.Email, StringComparison.Ordinal);
        }

        public void HandleRegistrationResult(RegistrationResult result)
        {
            switch (result)
            {
                // Finished goes home with true, while Cancelled, Error and
                // VerifiedButNotRegistered leave the screen as it is. Any other value is logged
                // and reported as an unexpected error.
                case RegistrationResult.Finished :
                    openHome(true);
                    break;
                case RegistrationResult.Cancelled :
                case RegistrationResult.Error:
                case RegistrationResult.VerifiedButNotRegistered:
                    break;
                case RegistrationResult.Subscribe :
                    openPublicRegistration();
                    break;
                default :
                    Logger.Error("Unknown registration result value - " + result.ToString());
                    SendLogErrorHandler.Handle(Errors.UnknownError("Unexpected error"));
                    break;
            }
        }
    }
}
