/*
 * Response to the verification check; a non-empty SignedAccessKey means the email is confirmed.
 */
namespace GarvaRel.Shared.Registration
{
    public class CheckOnEmail
    {
        public string SignedAccessDbKey { get; set; }
        public string SignedAccessKey { get; set; }
        public string TimeStamp { get; set; }
    }
}
