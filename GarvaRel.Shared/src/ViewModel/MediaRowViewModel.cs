/*
 * Declares an empty view model with only a parameterless constructor.
 */
namespace GarvaRel.Shared.ViewModel
{
    public class MediaRowViewModel
    {
        public MediaRowViewModel()
        {
        }
    }
}
