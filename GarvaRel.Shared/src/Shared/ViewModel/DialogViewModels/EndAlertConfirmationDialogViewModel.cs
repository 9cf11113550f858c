/*
 * Builds the end-alert confirmation dialog by passing fixed Res.strings title, body and button
 * texts to TwoButtonDialogViewModel, optionally attaching the right- and left-button actions.
 */
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using System;
using Res;

namespace Shared.ViewModel.DialogViewModels
{
    public class EndAlertConfirmationDialogViewModel : TwoButtonDialogViewModel
    {
        public EndAlertConfirmationDialogViewModel() : base(Res.strings.end_alert_title, Res.strings.end_alert_body, Res.strings.no_do_not_end, Res.strings.yes_end_Alert) { }

        /// <summary>
        /// Runs the parameterless constructor first to set the texts, then stores the actions; an
        /// omitted action stays null.
        /// </summary>
        public EndAlertConfirmationDialogViewModel(Action RightButtonAction = null, Action leftButtonAction = null) : this()
        {
            this.RightButtonAction = RightButtonAction;
            this.LeftButtonAction  = leftButtonAction;
        }
    }
}
