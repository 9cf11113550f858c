/*
 * Shows the screen for sending a location with a response, for one organization.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Utils
{
    public interface ISendLocationWithResponseUi
    {
        Task ShowAsync(Organization organization);
    }
}
