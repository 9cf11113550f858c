using System;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Res;

namespace GarvaRel.Shared.ViewModel.DialogViewModels
{
    /// <summary>
    /// Tells the user, when the organization turns it on, that the location is sent with alert
    /// responses; when the organization leaves the choice to the user, asks to allow it. The
    /// outcome is kept as the organization's location preference.
    /// </summary>
    public class UserConsentDialogViewModel : ViewModel
    {
        private readonly Action<bool> userPerformedAction;

        public UserConsentDialogViewModel(Action<bool> userPerformedAction)
        {
            this.userPerformedAction = userPerformedAction;
        }

        public async Task ShowAsync(Organization organization)
        {
            var sendLocation = organization.ShouldSendLocationWithResponse;
            var changed = sendLocation != organization.PrevSendLocationWithResponse;
            organization.PrevSendLocationWithResponse = sendLocation;
            if (!changed)
            {
                return;
            }

            var allow = sendLocation;
            if (sendLocation)
            {
                var buttons = organization.UserChoice ? new[] { strings.DENY, strings.OK } : new[] { strings.OK };
                var pressed = await ShowDialogAsync(strings.location_access_sending_with_alert_response_title, strings.location_access_sending_with_alert_response_message, buttons);
                // A two-button dialog returns 0 for its right button (the second label, OK).
                allow = !organization.UserChoice || pressed == DialogModel.FirstButtonPressed;
            }
            organization.UserLocationPreference = allow;
            await DiContainer.Default.Resolve<IDao>().Update(organization);
            userPerformedAction?.Invoke(allow);
        }
    }
}
