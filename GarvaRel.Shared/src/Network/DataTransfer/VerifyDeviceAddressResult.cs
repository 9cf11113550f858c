/*
 * Result of verifying a device address, holding the auth token, operator details, pin, user and
 * VPS ids, and a numeric status.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class VerifyDeviceAddressResult
    {
        public enum ResultStatus
        {
            /// <summary>
            /// Members are numbered implicitly from zero in this order, so Default is 0 and
            /// FoundUser is 1. Inserting or reordering members changes each member's number.
            /// </summary>
            Default,
            FoundUser,
            LoginFailed,
            InvalidVerificationCode,
            InvalidOrganizationToken,
            UserNotUnique,
            UserNotFound,
            InvalidDeviceAddress,
            DeviceTypeNotSupport,
            EmptyEmail,
            EmptyUdid,
            EmptyEmailAndUdid
        }

        public string AuthToken { get; set; }

        public bool IsOperator { get; set; }

        public long OperatorId { get; set; }

        public string OperatorUsername { get; set; }

        public string Pin { get; set; }

        public string UserId { get; set; }

        public string VpsId { get; set; }

        public int Status { get; set; }
    }
}
