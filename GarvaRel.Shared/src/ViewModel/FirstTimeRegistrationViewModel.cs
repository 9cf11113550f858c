/*
 * Drives first-time registration: it checks an email and an optional server URL, sends the email
 * to the registration service, saves the returned key, then hands control to the view through
 * callbacks. When an org code and GUID were read from app config, the send carries an MDM header
 * and success goes straight to home instead of the verify-email screen. The constructor reads app
 * config at most once per install flag, StartRegistration runs the checks and then fires the
 * asynchronous send, and every failure path calls onError as well as an error handler.
 * HandleRegistrationResult later maps the outcome of the following steps to navigation, and
 * OnCreate resumes a pending verification.
 */
using System.Collections.Specialized;
using System;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Network;
using System.Net;

using GarvaRel.Shared.Utils;

using System.Threading.Tasks;
using GarvaRel.Shared.ViewModel.Registration;
using Res;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using Shared.Interface;

using Plugin.Connectivity;

namespace GarvaRel.Shared.ViewModel {
	/// <summary>
	/// Registration view model.
	/// </summary>
	public class FirstTimeRegistrationViewModel : RegistrationViewModel
    {
        readonly Action<string> openVerifyEmail;
        readonly Action<string> setEmail;
        readonly Action<string> verifyEmailAndOpenHome;
        readonly Action<RegistrationResult> onError;
        /// <summary>
        /// Stays empty unless the constructor reads a value from app config.
        /// </summary>
        string emailIdInAppConfig = "";
        
        /// <summary>
        /// True only in a debug environment, where the server URL field can be shown.
        /// </summary>
        public bool IsPssUrlVisible => DiContainer.Default.Resolve<IEnvironment>().IsDEBUG ? true : false;
        public string LastPssUrlUsed
        {
            get
            {
                // In debug builds this shows the stored PssUrl, or a fixed fallback when none is
                // stored. Otherwise it shows PssUrlOrDefault.
                return DiContainer.Default.Resolve<IEnvironment>().IsDEBUG
                        ? (!string.IsNullOrEmpty(Settings.Instance.PssUrl) ? Settings.Instance.PssUrl : "https://mobile.pss.example") : Settings.Instance.PssUrlOrDefault;
            }

        }
        public string EmailIdInAppConfig { get => emailIdInAppConfig; }
        
        /// <summary>
        /// Set when an app-config URL was accepted. It is cleared before the single retry without
        /// that URL, so a second network failure does not retry again.
        /// </summary>
        public bool isPSSUrlReadFromAppConfig = false;
        /// <summary>
        /// Holds the email exactly as typed, before lowercasing and trimming, for the retry path.
        /// </summary>
        private string strEmail;
        public FirstTimeRegistrationViewModel (object context, Action<string> openVerifyEmail, Action<string> setEmail, Action<string> verifyEmailAndOpenHome, Action<RegistrationResult> onError = null) : base (context)
		{
			this.setEmail = setEmail;
			this.openVerifyEmail = openVerifyEmail;
            this.verifyEmailAndOpenHome = verifyEmailAndOpenHome;
            this.onError = onError;
            Settings.Instance.IsMappedDomainWorkflow = false;
            if (Settings.Instance.ShouldReadAppConfigurationPSSUrlAndEmail)
            {
                emailIdInAppConfig = ApplicationConfig.Instance.GetAppConfigValue("firsttime_email");
                orgCodeInAppConfig = ApplicationConfig.Instance.GetAppConfigValue("firsttime_orgcode");
                orgGUIDInAppConfig = ApplicationConfig.Instance.GetAppConfigValue("GUID");
                var pssUrlInAppConfig = ApplicationConfig.Instance.GetAppConfigValue("firsttime_pssurl");
                // The flag is cleared before the URL is checked, so app config is read once even
                // when its URL is rejected.
                Settings.Instance.ShouldReadAppConfigurationPSSUrlAndEmail = false;
                // An empty or malformed config URL is ignored, and any PssUrl already in Settings
                // stays.
                if (!string.IsNullOrEmpty(pssUrlInAppConfig) && VerifyPssUrl(pssUrlInAppConfig))
                {
                    Settings.Instance.PssUrl = pssUrlInAppConfig;
                    isPSSUrlReadFromAppConfig = true;
                    Logger.Info("PSS URL from App Config: " + pssUrlInAppConfig);
                }
            }

        }

		public void StartRegistration(string email, string pssUrl)
		{
            strEmail = email; 
            email = email.ToLower();
            email = email.Trim();
            // Connectivity is checked first and reported through SendLogErrorHandler. The later
            // checks report through ErrorHandler.
            if (!CrossConnectivity.Current.IsConnected)
            {
                onError?.Invoke(RegistrationResult.Error);
                SendLogErrorHandler.Handle(Error.CannotConnect);
                return;
            }
            if (string.IsNullOrEmpty (email)) {
                onError?.Invoke(RegistrationResult.Error);
                ErrorHandler.Handle (Error.RegistrationEmailEmpty);
                return;
            }
            if(!VerifyEmailLength(email))
            {
                onError?.Invoke(RegistrationResult.Error);
                ErrorHandler.Handle(Error.PSSEmailTooLong);
                return;
            }
			// The checks run in this order: empty, length, then format. Each failure calls
			// onError, reports the error and stops.
			if(!VerifyEmail(email))
			{
                onError?.Invoke(RegistrationResult.Error);
                ErrorHandler.Handle (Error.RegistrationEmailInvalid);
				return;
			}
			// An empty URL passes this check and then clears the stored URL below.
			if (!VerifyPssUrl (pssUrl)) {
                onError?.Invoke(RegistrationResult.Error);
                ErrorHandler.Handle (Errors.UnknownError(errors.pss_url_malformed));
				return;
			}
            //In case someone enter a valid pss url and then later changed it to blank and again clicked the submit, clear the variable
            //else the wrong url keeps getting used and results in an error
            if (string.IsNullOrEmpty(pssUrl))
            {
                Settings.Instance.ClearPssUrl();
            }
            else
            {
                Settings.Instance.PssUrl = pssUrl;
            }


            // The send is async void and is not awaited, so this method returns before the network
            // call ends. Results arrive only through the callbacks.
            SendEmailAndOpenVerify (email);
		}

		async Task SaveUserEmailAndRegistrationKey(string registrationKey, string email)
		{
			var verifiedEmailDetails = new VerifiedEmail();
			verifiedEmailDetails.Email = email;
			verifiedEmailDetails.EmailRegistrationKey = registrationKey;
			// The DAO receives a predicate matching rows with the same email along with the new
			// record.
			await DiContainer.Default.Resolve<IDao>().Insert<VerifiedEmail>(verifiedEmailDetails, ue => ue.Email.Equals(email));
		}

        private async void SendEmailAndOpenVerify(string email)
        {
            try
            {
                RegistrationService registrationService;
                // Both values are needed. For example, code "ABC" with GUID "g1" sends the header
                // value "ABC|g1".
                if (!string.IsNullOrEmpty(orgCodeInAppConfig) && !string.IsNullOrEmpty(orgGUIDInAppConfig))
                {
                    var header = new NameValueCollection();
                    header.Add("MDM-Registration-Key", orgCodeInAppConfig + "|" + orgGUIDInAppConfig);
                    registrationService = new RegistrationService(header);
                }
                else {
                    registrationService = new RegistrationService("");
                }

                string indicationMessage = "";
                // Only Android gets indicator text; other platforms show the busy indicator with
                // an empty message.
                if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("Android"))
                {
                    indicationMessage = Res.strings.email_confirmation_sending;
                }
                // The indicator is disposed when this block exits, on a throw too, before any
                // navigation runs.
                using (await CreateBusyIndicator(indicationMessage, null))
                {
                    var registrationKey = await registrationService.RegisterWithEmail(email, Settings.Instance.Udid);
                    // An empty key counts as failure and reaches the general catch, which reports
                    // it and calls onError.
                    if (string.IsNullOrEmpty(registrationKey))
                    {
                        throw new InvalidOperationException("createemailwithaccesscode returned false");
                    }

                    await SaveUserEmailAndRegistrationKey(registrationKey, email);
                }
                // The same org-code and GUID test as above picks the next screen, so
                // MDM-configured registration skips the verify-email step.
                if (!string.IsNullOrEmpty(orgCodeInAppConfig) && !string.IsNullOrEmpty(orgGUIDInAppConfig))
                {
                    verifyEmailAndOpenHome(email);
                }
                else
                {
                    openVerifyEmail(email);
                }
            }
            catch (RemoteReturnedNotOkException remoteCallError)
            {
                // A rejected MDM key is shown to the user as an inactive-user error.
                if (remoteCallError.Error == Error.InvalidMdmRegistrationKey)
                {
                    Logger.Info(string.Format("MDM Registration Key Invalid. Response from PSS: {0}", remoteCallError.Message));
                    ErrorHandler.Handle(Error.UserNotActive);
                }
                else
                {
                    Logger.Info(string.Format("Error while registration: {0}", remoteCallError.Message));
                    ErrorHandler.Handle(remoteCallError);
                }
                onError?.Invoke(RegistrationResult.Error);
            }
            catch (WebException exception)
            {
                ErrorHandler.Handle(exception);
                // Only a config-supplied URL gets a fallback. For these connection-level failures
                // the flag is cleared and registration restarts with an empty URL, which clears
                // the stored URL and falls back to the default. onError below still fires for this
                // first failure.
                if (isPSSUrlReadFromAppConfig)
                {
                    switch (exception.Status)
                    {
                        case WebExceptionStatus.ConnectFailure:
                        case WebExceptionStatus.SecureChannelFailure:
                        case WebExceptionStatus.UnknownError:
                        case WebExceptionStatus.NameResolutionFailure:
                            isPSSUrlReadFromAppConfig = false;
                            StartRegistration(strEmail, string.Empty);
                            break;
                        default:
                            break;
                    }
                }
                onError?.Invoke(RegistrationResult.Error);
            }
            catch (Exception exception)
            {
                ErrorHandler.Handle(exception);
                onError?.Invoke(RegistrationResult.Error);
            }
        }

        private bool VerifyEmailLength(string email) { return TextUtils.ValidateEmailLength(email); }
        public bool VerifyEmail (string email) { return TextUtils.ValidateEmail (email); }

        /// <summary>
        /// An empty or null URL counts as valid and means "use the default". Any other value must
        /// be a well-formed absolute URI.
        /// </summary>
        private bool VerifyPssUrl (string pssUrl)
		{
			if (string.IsNullOrEmpty (pssUrl)) {
				return true;
			}
            return Uri.IsWellFormedUriString(pssUrl, UriKind.Absolute);
		}

        public async void HandleRegistrationResult(RegistrationResult result, Action<bool> onSuccess, 
            Action openSwitchOrganization, Action openPublicRegistration) {
            switch (result) {
                case RegistrationResult.Finished:
                    onSuccess(true);
                    break;
                case RegistrationResult.Cancelled:
                case RegistrationResult.Error:
                    // Cancelled and Error share this branch, and the verified email is deleted
                    // only in the new MDM flow.
                    if (IsNewMDMFlow)
                    {
                        await DeleteVerifiedEmailAsync();
                    }
                    break;
                case RegistrationResult.VerifiedButNotRegistered:
                    openSwitchOrganization();
                    break;
                case RegistrationResult.Subscribe:
                    openPublicRegistration();
                    break;
                default:
                    // Values not handled above are logged and reported instead of being ignored.
                    Logger.Error("Unknown RegistrationResult value - " + result.ToString());
                    SendLogErrorHandler.Handle(Errors.UnknownError(errors.unknown_error_happened));
                    break;                    
            }
        }

        public void OnCreate() {
            var emailUnderVerification = Settings.Instance.EmailUnderVerification;
            // A pending verification restores the email and reopens the verify screen. It returns
            // before the first-time message key is cleared.
            if (emailUnderVerification != null) {
                setEmail(emailUnderVerification);
                openVerifyEmail(emailUnderVerification);
                return;
            }
            if(Settings.Instance.IsFirstTimeMessageKeyPresent())
            {
                Settings.Instance.RemoveFirstTimeMessagePopUpKey();
            }
            
        }
        public string TermsOfServiceURL
        {
            get { return "http://legal.vendor.example/solution-license-agreement.html"; }
        }
        public string PrivacyNoticeURL
        {
            get { return "https://www.vendor.example/us/en/legal/privacy-notice"; }
        }

    }
}
