/*
 * Dialogs for user authentication; the failure dialog returns an int result for the given
 * organization id.
 */
using System.Threading.Tasks;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Utils
{
    public interface IUserAuthenticationIntimationUi
    {
        Task ShowDialogAsync(Organization organization);
        Task<int> ShowAuthFailureDialogAsync(int orgId);
    }
}
