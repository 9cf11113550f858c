/*
 * How a target is given: base, specified or detailed.
 */
namespace GarvaRel.Shared.ViewModel.PublishAlert
{
    public enum TargetType
    {
        Base,
        Specified,
        Detailed
    }
}
