/*
 * The contact action a report view offers: none, call or email.
 */
namespace GarvaRel.Shared.ViewModel.Reporting
{
    public enum ViewType
    {
        NONE,
        CALL,
        EMAIL

    }
}
