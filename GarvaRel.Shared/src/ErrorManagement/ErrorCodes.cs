/*
 * Maps each Error value to a short code string through one static table. The static constructor
 * fills the table once, and after that it is only read. Callers create an ErrorCodes instance and
 * index it with an Error. Every instance reads the same table, so the instance itself holds no
 * state. A value missing from the table makes the indexer throw rather than fall back to a default
 * code.
 */
using System.Collections.Generic;

namespace GarvaRel.Shared.ErrorManagement
{
    /// <summary>
    /// Instances are interchangeable because the class has no instance fields and the indexer is
    /// its only public member. "new ErrorCodes()[Error.NotFound]" returns "2A25" whichever instance
    /// is used.
    /// </summary>
    public class ErrorCodes
    {
        /// <summary>
        /// Shared by all instances and filled once. Nothing in the class adds, removes or replaces
        /// entries after the static constructor, so lookups see the same table for the lifetime of
        /// the process.
        /// </summary>
        private static readonly Dictionary<Error, string> errorCodes;

        /// <summary>
        /// Runs once, before the first instance is created or the indexer is first used. If
        /// InitErrorCodes throws here, for example because an Error key appears twice in the
        /// initializer, the runtime wraps the failure in a TypeInitializationException. Every later
        /// use of ErrorCodes in that process then fails the same way.
        /// </summary>
        static ErrorCodes()
        {
            errorCodes = InitErrorCodes();
        }

        /// <summary>
        /// Looks the error up in the shared table and returns its code string unchanged. For
        /// example, Error.CannotConnect yields "2623" and Error.UnknownGeneric yields "ZZZZ".
        /// </summary>
        public string this[Error errorType]
        {
            // The indexer has no setter, so a code can only change by editing InitErrorCodes.
            get
            {
                // Checked up front so the KeyNotFoundException names the missing Error value in
                // its message. A bare dictionary lookup would throw the same exception type
                // without saying which error was asked for. An Error value added without an entry
                // below therefore fails here at its first lookup, not at startup.
                if (!errorCodes.ContainsKey(errorType))
                {
                    throw new KeyNotFoundException($"No error code was found for error [{errorType}]");
                }
                // Reached only when the key is present, so this second lookup cannot throw.
                return errorCodes[errorType];
            }
        }

        /// <summary>
        /// Builds a fresh dictionary from Error values to code strings and is called only from the
        /// static constructor. The collection initializer adds entries one by one, so their order
        /// does not affect lookups, but a repeated key throws ArgumentException and aborts type
        /// initialization. Values, unlike keys, may repeat: "2D32" is listed for both
        /// PSSCannotResolveEmailDomainToOrgCode and FailedToDiscoverPssUrlViaMappedDomain, so a
        /// code string cannot always be turned back into a single Error.
        /// </summary>
        private static Dictionary<Error, string> InitErrorCodes()
        {
            // Codes are strings, not numbers, and most have four characters while the "INVVAL"
            // ones are longer. Those longer strings are the codes
            // IWSAPIException.GetErrorToBeProcessed switches on, so server code "INVVAL1107"
            // becomes IWSAPIInvalidBlockedGroup, whose code here is again "INVVAL1107";
            // "INVVAL1241" round-trips the same way through IWSAlertAlreadyEnded. An Error that
            // several server codes collapse into gets its own code instead, such as "222I" for
            // IWSAPIUpdateOrgSubscriptionFailed, which covers eleven server codes.
            // IWSAPIGenericPublishFailed, the fallback for unmatched codes, gets "INVVALGENERIC".
            return new Dictionary<Error, string>
            {
                { Error.PSSGetUserAccessCodeDbError, "2222" },
                { Error.PSSInvalidEmail, "2223" },
                { Error.PSSInvalidEmailUdidHash, "2224" },
                { Error.PssEmptyOrgToken, "2225" },
                { Error.FailedToAuthenticate, "2226" },
                { Error.PssDlvNonIntRecpientId, "2227" },
                { Error.PssMisMatchRecipientId, "222A" },
                { Error.PssDlvflowNullParams, "222B" },
                { Error.Unauthorized, "2422" },
                { Error.PssPostEventNullParams, "2423" },
                { Error.EventGenericSendEmergency, "2424" },
                { Error.EventEmergencyDial, "2425" },
                { Error.MobileEventCheckInLocation, "2426" },
                { Error.EventGenericCheckIn, "2427" },
                { Error.EventTrackingBackgroundDenied, "242A" },
                { Error.EventTrackingBackgroundRestricted, "242B" },
                { Error.NotValidImage, "2522" },
                { Error.LocationServicesDisabled, "2622" },
                { Error.CannotConnect, "2623" },
                { Error.PssInvalidResponse, "2624" },
                { Error.PssPostEventFailure, "2625" },
                { Error.ServiceUnavailable, "2626" },
                { Error.IwsNotLive, "2627" },
                { Error.IwsNotLiveOrNotResponsive, "262A" },
                { Error.SystemError, "262B" },
                { Error.PssRequestTimeout, "262C" },
                { Error.VpsNotMappedInPss, "262D" },
                { Error.LocationServicesUnknown, "262E" },
                { Error.InfraLongTextMaximumLength, "262F" },
                { Error.InfraShortTextMaximumLength, "262G" },
                { Error.EmailNotConfigured, "262H" },
                { Error.GoogleMapLoadError, "2722" },
                { Error.FailedToGetUserSsaPermission, "2724" },
                { Error.PssVpsMapUnavailable, "2725" },
                { Error.NotAValidOperator, "2726" },
                { Error.PSSEmptyAlertsJobParam, "2727" },
                { Error.PSSGeneralRegisterError, "272A" },
                { Error.PssOperatorMapUnavailable, "272B" },
                { Error.PssAlertMapUnavailable, "272C" },
                { Error.PSSAlertsRetrievalError, "272D" },
                { Error.PssMissingContentType, "2A22" },
                { Error.PssPostMediaFailure, "2A23" },
                { Error.PssPostMediaFormFailure, "2A24" },
                { Error.NotFound, "2A25" },
                { Error.PssMissingMediaId, "2A26" },
                { Error.PssMissingMediaType, "2A27" },
                { Error.PssFailureAddMediaToEvent, "2A2A" },
                { Error.PssFailureToAddMediaData, "2A2B" },
                { Error.MobilePDFDownloadingError, "2A2D" },
                { Error.MobilePDFReaderError, "2A2E" },
                { Error.SystemErrorAtCheckMpnEnabledForVps, "2B22" },
                { Error.PssDlvUnauthorized, "2B24" },
                { Error.PssInvalidRespOption, "2B25" },
                { Error.PssInvalidEventId, "2B26" },
                { Error.PSSMpnNotEnabledOnIws, "2B27" },
                { Error.MobileNotifierGenericAlertsFetch, "2B2B" },
                { Error.PublishingEmptyPassword, "2C22" },
                { Error.PublishingEmptyTitle, "2C23" },
                { Error.PublishingSessionExpired, "2C24" },
                { Error.PublishingAccountLocked, "2C25" },
                { Error.PublishingAccountSuspended, "2C26" },
                { Error.PublishingInvalidPassword, "2C27" },
                { Error.PublishingLoginAccountLocked, "2C2A" },
                { Error.PublishingLoginInvalidPassword, "2C2B" },
                { Error.PublishingUnknownError, "2C2C" },
                { Error.PublishingUnknownLoginError, "2C2D" },
                { Error.PublishingUserExpired, "2C2E" },
                { Error.PublishingUsernameInvalid, "2C2F" },
                { Error.PublishingDeliverySummarySessionExpired, "2C2G" },
                { Error.PublishingGenericScenarioFetch, "2C2H" },
                { Error.PublishingGenericScenarioListFetch, "2C2I" },
                { Error.PublishingGenericScenarioPublish, "2C2J" },
                { Error.PublishingShortTitle, "2C2K" },
                { Error.PSSNotSupportedDeviceType, "2D22" },
                { Error.PssMissingUdid, "2D23" },
                { Error.PSSFailedToRegisterDevice, "2D24" },
                { Error.PSSFailedToRegisterUnsupportedDtype, "2D25" },
                { Error.PSSFailedToUnregisterDevice, "2D26" },
                { Error.RegistrationSendToContinue, "2D27" },
                { Error.RegistrationEmailEmpty, "2D2A" },
                { Error.RegistrationEmailInvalid, "2D2B" },
                { Error.PSSEmailTooLong, "2D3C" },
                { Error.RegistrationInvalidAccessCodeReturned, "2D2C" },
                { Error.RegistrationEmptyOrgCode, "2D2D" },
                { Error.PssCouldNotVerifyEmailMsg, "2D2E" },
                { Error.InvalidRegistrationOrgCode, "2D2F" },
                { Error.PssVerificationExpiriationMessage, "2D2H" },
                { Error.PssAccessCodeExpired, "2D2N" },
                { Error.InvalidEmail, "2D2O" },
                { Error.FailedToCheckEmail, "2D2Q" },
                { Error.InvalidCredentials, "2D2R" },
                { Error.FailedToDiscoverPssUrlViaOrgCode, "2D2S" },
                { Error.SystemErrorAtValidateUserWithVps, "2D2T" },
                { Error.UserEmailNotUnique, "2D2U" },
                { Error.UserNotActive, "2D2W" },
                { Error.PSSMissingXGarvaRelClient, "2D2X" },
                { Error.PSSFailedToAuthenticate, "2D2Y" },
                { Error.PssUnRecognizedEmailAddress, "2D2Z" },
                { Error.PSSCannotResolveEmailDomainToOrgCode, "2D32" },
                { Error.FailedToDiscoverPssUrlViaMappedDomain, "2D32" },
                { Error.UserNotUnique, "2D33" },
                { Error.UserNotFound, "2D34" },
                { Error.GenericRegistrationError, "2D35" },
                { Error.GenericAddOrganizationError, "2D36" },
                { Error.IwsExceededMaxDeviceAllowed, "2D37" },
                { Error.GenericSwitchOrganizationError, "2D3A" },
                { Error.GenericDisconnectOrganizationError, "2D3B" },
                { Error.PssPostUserTrackingFail, "2E22" },
                { Error.PssPostUserTrackingNullParams, "2E23" },
                { Error.PssFailToTrackResponse, "2E24" },
                { Error.PssFailUserResponse, "2E25" },
                { Error.PssFailureDlvTrack, "2E26" },
                { Error.PssInvalidGeolocatoin, "2E27" },
                { Error.VideoCapture, "2F22" },
                { Error.VideoCompression, "2F23" },
                { Error.VideoFFMPEG, "2F24" },
                { Error.VideoReadInformation, "2F25" },
                { Error.VideoTryingToPlay, "2F26" },
                { Error.NotValidVideo, "2F27" },
                { Error.VideoFileSize, "2F28" },
                { Error.UncaughtException, "ZZ22" },
                { Error.PssMissedResponseCache, "ZZ23" },
                { Error.InternalServerError, "ZZ24" },
                { Error.PSSInternalErrorWithExceptionMsg, "ZZ25" },
                { Error.Ok, "ZZ2A" },
                { Error.PssDlvStatusFailure, "ZZ2B" },
                { Error.PssInvalidDlvTaskid, "ZZ2C" },
                { Error.PssMediaUnavailable, "ZZ2D" },
                { Error.PssMediaIdCannotBeEmpty, "ZZ2E" },
                { Error.PssGetUpdatesOutFail, "ZZ2F" },
                { Error.PSSInternalError, "ZZ2G" },
                { Error.HTTPResponseException, "ZZ2H" },
                { Error.ClientProtocolException, "ZZ2I" },
                { Error.ConnectionTimeoutException, "ZZ2J" },
                { Error.SocketTimeoutException, "ZZ2K" },
                { Error.IOException, "ZZ2L" },
                { Error.ThrowableException, "ZZ2M" },
                { Error.APIInvalidJSON, "ZZ2O" },
                { Error.URLEncodingError, "ZZ2R" },
                { Error.ApplicationWillExpire, "ZZ2S" },
                { Error.ApplicationExpired, "ZZ2T" },
                { Error.UnknownGeneric, "ZZZZ" },
                { Error.PublishingInvalidPermission, "2C2L" },
                { Error.InfraCharLongTextMaximumLength, "262I" },
                { Error.Forbidden, "2A28" },
                { Error.PublishingDLErrorPublish, "2C2M" },
                { Error.AudioTryingToPlay, "2F29" },
                { Error.PublishingAPISessionExpired, "2C2N" },
                { Error.MediaAttachmentError, "2F30" },
                { Error.IWSAPICancelled, "2C2O" },
                { Error.IWSAPIResponseSuccess, "2C2P" },
                { Error.IWSAPIAuthenticationSuccess, "2C2Q" },
                { Error.IWSAPICannotSaveTokensInDb, "2C2R" },
                { Error.IWSAPIErrorUnauthorized, "2C2S" },
                { Error.IWSAPIErrorForbidden, "2C2T" },
                { Error.CollaborationLoadError, "2C2U" },
                { Error.CollaborationAttachmentError, "2C2V" },
                { Error.BiometricAuthFailed, "2C2W" },
                { Error.BiometricUICancelledBySystem, "2C2X" },
                { Error.BiometricTooManyAttempts, "2C2Y" },
                { Error.BiometricAuthCancelledByUser, "2C2z" },
                { Error.UnableToGetMobileConfiguration, "2C3A" },
                { Error.MobileFileDownloadingError, "2A2F" },
                { Error.FileAlreadyExists, "2A2G" },
                { Error.CertificateAuthenticationFails, "2A2H" },
                { Error.LocationPermissionDenied, "2822" },
                { Error.LocationNotFound, "2823" },
                { Error.CertificateInvalidRedirectUri, "1020" },
                { Error.CertificateInvalidOrgCode, "1030" },
                { Error.CertificateMTLSNotConfigured, "2010" },
                { Error.CertificateInvalid, "2030" },
                { Error.CertificateUserNotFound, "3010" },
                { Error.CertificateUserNotActive, "3020" },
                { Error.CertificateServiceError, "4010" },
                { Error.CertificateAuthCancelled, "1040" },
                { Error.IWSAPIInvalidBlockedGroup, "INVVAL1107" },
                { Error.IWSAPIInvalidTargetGroup, "INVVAL1108" },
                { Error.IWSAPIInvalidAlertTemplate, "INVVAL1159" },
                { Error.IWSAPIInvalidPersonalDevice, "INVVAL1154" },
                { Error.IWSAPIGenericPublishFailed, "INVVALGENERIC" },
                { Error.IWSAPIAccountStatusUpdateFailed, "2824" },
                { Error.PSSCrossProductRegistrationError, "222C" },
                { Error.IWSAPIRetrievingProfileDataFailed, "222D" },
                { Error.IWSAPIInvalidAccessToken, "222E" },
                { Error.IWSAPIUpdateUserProfileFailed, "222F" },
                { Error.IWSAPIOrgSubscriptionFailed, "222G" },
                { Error.IWSAPIDeleteOrgSubscriptionFailed, "222H" },
                { Error.IWSAPIUpdateOrgSubscriptionFailed, "222I" },
                { Error.IWSAlertAlreadyEnded, "INVVAL1241" },
                { Error.InvalidMdmRegistrationKey, "222J" }
            };
        }
    }
}
