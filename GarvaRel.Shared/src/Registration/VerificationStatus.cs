/*
 * Status reported while waiting for email verification: started, stopped or interrupted.
 */
namespace GarvaRel.Shared.Registration
{
    public enum VerificationStatus
    {
        Started,
        Stopped,
        Interrupted
    }
}
