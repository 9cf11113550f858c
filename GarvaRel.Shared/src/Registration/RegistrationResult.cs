/*
 * Outcomes of registration, including the case where the email is verified but registration is not
 * complete.
 */
namespace GarvaRel.Shared.Registration
{
    public enum RegistrationResult
    {
        Finished,
        Cancelled,
        Error,
        VerifiedButNotRegistered,
        Subscribe,
        Unknown
    }
}
