/*
 * Stores an email record that is unique by its lower-cased address, together with a registration
 * key, signed-access keys and a timestamp. The constructor copies the signed access key into Hash,
 * so the two hold the same value unless one is changed later.
 */
using SQLite;

namespace GarvaRel.Shared.Model
{
    /// <summary>
    /// Email verified if GetDataSecured sent a signed cookie (DoNetPortal) that matches GetDataVerified cookie .
    /// </summary>
    [Table( "verified_email" )]
    public class VerifiedEmail : Db.Entity
    {
        private string email;

        /// <summary>
        /// Lower-case value of email
        /// </summary>
        [Unique]
        public string Email
        {
            get
            {
                // Requires a value to have been set first; on a parameterless instance the backing
                // field is null and ToLower throws.
                return email.ToLower();
            }
            set
            {
                // The address is lower-cased on write, so the Unique constraint compares
                // lower-case values.
                email = value.ToLower();
            }
        }

        public VerifiedEmail( string email, string emailRegistrationKey, string signedAccessDbKey = null, string signedAccessKey = null, string timeStamp = null )
        {
            Email = email;
            EmailRegistrationKey = emailRegistrationKey;
            SignedAccessDbKey = signedAccessDbKey;
            SignedAccessKey = signedAccessKey;
            TimeStamp = timeStamp;
            // Hash starts out as a copy of signedAccessKey, including when that argument is null.
            Hash = signedAccessKey;
        }

        public VerifiedEmail()
        {
        }

        public string Hash { get; set; }
        public string EmailRegistrationKey { get; set; }
        public string SignedAccessDbKey { get; set; }
        public string SignedAccessKey { get; set; }
        public string TimeStamp { get; set; }
    }
}
