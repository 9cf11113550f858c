/*
 * Flat set of error codes shared across the app. They cover Pss and IWS server failures,
 * registration, publishing, media, location, biometrics, certificates and low-level network
 * exceptions. No member has an explicit value, so each equals its position counting from zero. Ok
 * is not the first member, so default(Error), or any field never assigned, reads as
 * PSSGetUserAccessCodeDbError rather than Ok.
 */
namespace GarvaRel.Shared.ErrorManagement
{
    public enum Error
    {
        /// <summary>
        /// Value 0, and therefore the value default(Error) produces.
        /// </summary>
        PSSGetUserAccessCodeDbError,
        PSSInvalidEmail,
        PSSInvalidEmailUdidHash,
        PssEmptyOrgToken,
        FailedToAuthenticate,
        PssDlvNonIntRecpientId,
        PssMisMatchRecipientId,
        PssDlvflowNullParams,
        Unauthorized,

        /// <summary>
        /// Blank lines only group members visually; numbering runs on without gaps, so this member
        /// is 9, directly after Unauthorized at 8.
        /// </summary>
        PssPostEventNullParams,
        EventGenericSendEmergency,
        EventEmergencyDial,
        MobileEventCheckInLocation,
        EventGenericCheckIn,

        EventTrackingBackgroundDenied,
        EventTrackingBackgroundRestricted,
        NotValidImage,
        LocationServicesDisabled,
        CannotConnect,
        PssInvalidResponse,

        PssPostEventFailure,
        ServiceUnavailable,
        IwsNotLive,
        IwsNotLiveOrNotResponsive,
        SystemError,
        PssRequestTimeout,
        VpsNotMappedInPss,
        LocationServicesUnknown,

        InfraLongTextMaximumLength,
        InfraShortTextMaximumLength,
        EmailNotConfigured,
        GoogleMapLoadError,
        FailedToGetUserSsaPermission,
        PssVpsMapUnavailable,
        NotAValidOperator,

        PSSEmptyAlertsJobParam,
        PSSGeneralRegisterError,
        PssOperatorMapUnavailable,
        PssAlertMapUnavailable,
        PSSAlertsRetrievalError,

        PssMissingContentType,
        PssPostMediaFailure,
        PssPostMediaFormFailure,
        NotFound,
        PssMissingMediaId,

        PssMissingMediaType,
        PssFailureAddMediaToEvent,
        PssFailureToAddMediaData,
        SystemErrorAtCheckMpnEnabledForVps,
        PssDlvUnauthorized,
        PssInvalidRespOption,
        PssInvalidEventId,
        PSSMpnNotEnabledOnIws,
        PublishingEmptyPassword,
        PublishingEmptyTitle,
        PublishingSessionExpired,
        PublishingAccountLocked,
        PublishingAccountSuspended,
        PublishingInvalidPassword,
        PublishingLoginAccountLocked,
        PublishingLoginInvalidPassword,
        PublishingUnknownError,
        PublishingUnknownLoginError,
        PublishingUserExpired,
        PublishingUsernameInvalid,
        PublishingDeliverySummarySessionExpired,
        PublishingGenericScenarioFetch,
        PublishingGenericScenarioListFetch,
        PublishingGenericScenarioPublish,
        /// <summary>
        /// Only this member among the publishing codes is scoped to delivery lists.
        /// </summary>
        PublishingDLErrorPublish, //Delivery list specific
        PublishingShortTitle,
        PSSNotSupportedDeviceType,
        PssMissingUdid,

        PSSFailedToRegisterDevice,
        PSSFailedToRegisterUnsupportedDtype, 
        PSSFailedToUnregisterDevice,

        RegistrationSendToContinue,
        RegistrationEmailEmpty,
        RegistrationEmailInvalid,
        PSSEmailTooLong,
        RegistrationInvalidAccessCodeReturned,
        RegistrationEmptyOrgCode,
        PssCouldNotVerifyEmailMsg,
        InvalidRegistrationOrgCode,
        PssVerificationExpiriationMessage,
        PssAccessCodeExpired,
        InvalidEmail,
        FailedToCheckEmail,
        InvalidCredentials,
        FailedToDiscoverPssUrlViaOrgCode,
        SystemErrorAtValidateUserWithVps,
        UserEmailNotUnique,
        UserNotActive,
        PSSMissingXGarvaRelClient,
        PSSFailedToAuthenticate,
        PssUnRecognizedEmailAddress,
        PSSCannotResolveEmailDomainToOrgCode,
        UserNotUnique,
        UserNotFound,
        GenericRegistrationError,
        GenericAddOrganizationError,
        IwsExceededMaxDeviceAllowed,
        GenericSwitchOrganizationError,
        GenericDisconnectOrganizationError,

        PssPostUserTrackingFail,
        PssPostUserTrackingNullParams,
        PssFailToTrackResponse,
        PssFailUserResponse,
        PssFailureDlvTrack,
        PssInvalidGeolocatoin,

        VideoCapture,
        VideoCompression,
        VideoFFMPEG,
        VideoReadInformation,
        VideoTryingToPlay,
        NotValidVideo,
        VideoFileSize,
        UncaughtException,//uncaught exception

        PssMissedResponseCache,

        InternalServerError, //Internal Server Error  

        PSSInternalErrorWithExceptionMsg,
        /// <summary>
        /// Ok sits mid-list with value 121, counting every member above it from zero. Code testing
        /// for success has to compare with Error.Ok by name, never with 0.
        /// </summary>
        Ok,
        PssDlvStatusFailure,
        PssInvalidDlvTaskid,

        PssMediaUnavailable,
        PssMediaIdCannotBeEmpty,
        PssGetUpdatesOutFail,
        PSSInternalError,

        /// <summary>
        /// These members name exception kinds, from HTTP response and protocol failures through
        /// timeouts and I/O to a generic throwable, plus JSON and URL encoding failures.
        /// </summary>
        HTTPResponseException,
        ClientProtocolException,
        ConnectionTimeoutException,
        SocketTimeoutException,
        IOException,
        ThrowableException,
        APIInvalidJSON,
        URLEncodingError,
        MobileNotifierGenericAlertsFetch,
        MobilePDFDownloadingError,
        MobilePDFReaderError,
        ApplicationWillExpire,
        ApplicationExpired,

        FailedToDiscoverPssUrlViaMappedDomain,
        UnknownGeneric,
        PublishingInvalidPermission,
        InfraCharLongTextMaximumLength,
        Forbidden,
        AudioTryingToPlay,
        PublishingAPISessionExpired,
        MediaAttachmentError,

        #region --- IWS API ---
        /// <summary>
        /// The region markers only fold the editor view; these members number on from
        /// MediaAttachmentError like every other member.
        /// </summary>
        IWSAPIAuthenticationSuccess,
        IWSAPIResponseSuccess,
        IWSAPICancelled,
        IWSAPICannotSaveTokensInDb,
        IWSAPIErrorUnauthorized,
        IWSAPIErrorForbidden,
        #endregion --- IWS API ---

        CollaborationLoadError,
        CollaborationAttachmentError,

        BiometricAuthFailed,
        BiometricUICancelledBySystem,
        BiometricTooManyAttempts,
        BiometricAuthCancelledByUser,
        UnableToGetMobileConfiguration,
        MobileFileDownloadingError,
        FileAlreadyExists,
        CertificateAuthenticationFails,
        LocationPermissionDenied,
        LocationNotFound,
        CertificateInvalidRedirectUri,
        CertificateInvalidOrgCode,
        CertificateMTLSNotConfigured,
        CertificateInvalid,
        CertificateUserNotFound,
        CertificateUserNotActive,
        CertificateServiceError,
        CertificateAuthCancelled,
        IWSAPIInvalidBlockedGroup,
        IWSAPIInvalidTargetGroup,
        IWSAPIInvalidAlertTemplate,
        IWSAPIInvalidPersonalDevice,
        IWSAPIGenericPublishFailed,
        IWSAPIAccountStatusUpdateFailed,
        PSSCrossProductRegistrationError,
        IWSAPIRetrievingProfileDataFailed,
        IWSAPIInvalidAccessToken,
        IWSAPIUpdateUserProfileFailed,
        IWSAPIOrgSubscriptionFailed,
        IWSAPIDeleteOrgSubscriptionFailed,
        IWSAPIUpdateOrgSubscriptionFailed,
        IWSAlertAlreadyEnded,
        /// <summary>
        /// Last member. Only codes appended after it leave every existing numeric value unchanged;
        /// inserting one higher up shifts all values below it by one, which matters wherever these
        /// values are stored or compared as numbers.
        /// </summary>
        InvalidMdmRegistrationKey
    }
}
