/*
 * Supplies the text for a dialog that offers to switch to a newly added organization: a fixed
 * title, a message naming both organizations, and cancel and switch button labels. Every value is
 * computed once in the constructor, and OnClose is always null.
 */
using System;
using GarvaRel.Shared.Utils;


namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// This is used to present a DialogView with customized layout
    /// </summary>
    public class SwitchOrganizationDialogModel : IDialogModel
    {
        private readonly string title;

        private readonly string message;

        private readonly string[] buttonLabels;

        public string Title { get { return title; } }

        public string Message { get { return message; } }

        /// <summary>
        /// Returns the same array on every call, with cancel at index 0 and switch at index 1.
        /// </summary>
        public string[] ButtonLabels { get { return buttonLabels; } }

        public Action OnClose
        {
            // There is no close callback.
            get { return null; }
        }

        /// <summary>
        /// Switch Organization Dialog Constructor 
        /// </summary>
        public SwitchOrganizationDialogModel( String currentOrgName, String newOrgName )
        {
            // Check for BLE Device Paired
            if ( PairedDeviceViewModel.Instance.ConnectedBLEDevice != null )
            {
                // A connected BLE device selects a different message template. Both templates take
                // the current organization name first and the new one second.
                message = string.Format( Res.strings.add_additional_organization_and_unpair_button_message , currentOrgName , newOrgName );
            }
            else
            {
                // Message
                message = string.Format( Res.strings.add_additional_organization_message, currentOrgName, newOrgName );
            }

            // Title
            title = Res.strings.switch_to_the_new_organization;

            // Button Labels
            buttonLabels = new[]{ Res.strings.cancel, Res.strings.switch_label } ;
        }
    }
}
