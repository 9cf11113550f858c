/*
 * Adapts the consent prompt for sending location with an alert response to Android. It creates a
 * UserConsentDialogViewModel with a user action callback, registers it with itself, and forwards
 * ShowAsync to it for the given organization; ContextObject resolves the current activity on each
 * access.
 */
using System.Threading.Tasks;

using Android.App;

using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.DialogViewModels;

namespace GarvaRel.Core.Android.Source.Utils
{
    public class UserConsentForAlertResponse : ISendLocationWithResponseUi, IView
    {
        private readonly UserConsentDialogViewModel viewModel;
        public object ContextObject
        {
            get { return DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity; }
        }
        public UserConsentForAlertResponse()
        {
            viewModel = new UserConsentDialogViewModel(UserPerformedAction);
            this.Register(viewModel);
        }
        
        public void RunOnUiThread(System.Action action)
        {
            ((Activity)ContextObject).RunOnUiThread(action);
        }

        /// <summary>
        /// Completes when the view model's ShowAsync task for this organization completes.
        /// </summary>
        public async Task ShowAsync(Organization organization)
        {
            await viewModel.ShowAsync(organization);
        }
        private void UserPerformedAction(bool isAllow)
        {
        }

    }
}
