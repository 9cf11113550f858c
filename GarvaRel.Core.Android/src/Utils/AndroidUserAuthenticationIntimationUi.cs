/*
 * Adapts authentication prompts to Android by forwarding them to a UserAuthenticationViewModel
 * that it creates and registers with itself in the constructor. ContextObject resolves the current
 * activity from the container on each access, and RunOnUiThread posts onto that activity.
 */
using System.Threading.Tasks;
using Android.App;
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.ViewModel;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class AndroidUserAuthenticationIntimationUi : IUserAuthenticationIntimationUi, IView
    {
        private readonly UserAuthenticationViewModel viewModel;

        public AndroidUserAuthenticationIntimationUi()
        {
            viewModel = new UserAuthenticationViewModel();
            this.Register(viewModel);
        }
        public object ContextObject
        {
            get { return DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity; }
        }
        public void RunOnUiThread(System.Action action)
        {
            ((Activity)ContextObject).RunOnUiThread(action);
        }

        /// <summary>
        /// Returns the view model's integer result unchanged for the given organization id.
        /// </summary>
        public async Task<int> ShowAuthFailureDialogAsync(int orgId)
        {
            return await viewModel.ShowAuthFailureDialogAsync(orgId);
        }

        public async Task ShowDialogAsync(Organization organization)
        {
            await viewModel.ShowAsync(organization);
        }
    }
}
