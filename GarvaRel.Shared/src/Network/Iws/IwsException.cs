/*
 * Turns an error response from the remote service into an application exception. The constructor
 * maps the response's description, and for login failures its extra data, onto an Error code
 * passed to the base exception. It also keeps the response's id and extra data for ToString. The
 * mapping checks run in a fixed order and the first match wins, so the exact suffix tests come
 * before the broader substring tests.
 */
using DSoft.Messaging;
using GarvaRel.Shared.ErrorManagement;
using System;
using GarvaRel.Shared.Network.DataTransfer.Iws;

namespace GarvaRel.Shared.Network.Iws
{
	public class IwsException : GarvaRelException
    {
        public string MoreData { get { return moreData; } }
        public int Id { get { return id; } }

        private readonly string moreData;
        private readonly int id;

        /// <summary>
        /// The first suffix checks are case-sensitive; the later ones lower-case the description.
        /// Example: a description ending in "UserExpired" matches the third check and never reaches
        /// the general "expired" test below, which would map it to a session expiry instead.
        /// </summary>
        private static Error TranslateIwsError(ErrorResponse error, Error defaultError)
        {
            if (error.Description.EndsWith("AccountLocked", StringComparison.Ordinal))
                return Error.PublishingAccountLocked;
            if (error.Description.EndsWith("AccountSuspended", StringComparison.Ordinal))
                return Error.PublishingAccountSuspended;
            if (error.Description.EndsWith("UserExpired", StringComparison.Ordinal))
                return Error.PublishingUserExpired;
            if (error.Description.EndsWith("UsernameInvalid", StringComparison.Ordinal))
                return Error.PublishingUsernameInvalid;
            if (error.Description.EndsWith("PasswordInvalid", StringComparison.Ordinal))
                return Error.PublishingInvalidPassword;
            // For a generic login failure the extra data picks the code: a disabled or unknown
            // user and an unauthorized SDK user each get their own code. Anything else counts as a
            // wrong password.
            if (error.Description.EndsWith("Invalid Login", StringComparison.Ordinal))
            {
                if (error.MoreData.ToLower().Contains("is disabled") ||
                    error.MoreData.ToLower().Contains("not a valid user"))
                    return Error.PublishingUnknownLoginError;
                if (error.MoreData.ToLower().Contains("sdk user is not authorized for organization"))
                    return Error.PublishingInvalidPermission;

                return Error.PublishingLoginInvalidPassword;
            }
            // Lower-casing both sides makes this suffix test case-insensitive, unlike the ones
            // above.
            if (error.Description.ToLower().EndsWith("OperationNotPermitted".ToLower()))
                return Error.UserNotActive;

            if (error.Description.ToLowerInvariant().Contains("expired"))
                return Error.PublishingSessionExpired;

            if (error.Description.ToLower().Contains("invalid permissions"))
                return Error.PublishingInvalidPermission;

            if (error.Description.ToLower().Contains("invalid distribution list"))
                return Error.PublishingDLErrorPublish;

            if (error.Description.ToLower().Contains("auth token is invalid"))
                return Error.PublishingAPISessionExpired;
            // No rule matched, so the caller's fallback is used, which is PublishingUnknownError
            // unless the constructor is given another.
            return defaultError;
        }

		/// <summary>
		/// Translation runs inside the base constructor call, before the fields are set, so it has
		/// to be a static method.
		/// </summary>
		public IwsException
			(ErrorResponse errorResponse, Error defaultError = Error.PublishingUnknownError
		) :
            base(TranslateIwsError(errorResponse, defaultError))
        {
            this.moreData = errorResponse.MoreData;
            this.id = errorResponse.Id;
        }

        public override string ToString()
        {
            string baseToString = base.ToString();
            return string.Format("[IwsException: Id={0}, MoreData={1}, Base={2}]", id, MoreData, baseToString);
        }
    }
}
