/*
 * Backs the organization-switch screen. Its title and back button depend only on whether an
 * OrganizationConnection was passed in. The add-organization flow asks for two confirmations in
 * turn. After both, it either runs the callback or explains with a dialog that collaboration setup
 * has not finished.
 */
using System;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    public class SwitchOrganizationViewModel : ViewModel
    {
        private readonly Action onAddOrganizationPressed;

        private OrganizationConnection OrganizationConnection;
        
        public SwitchOrganizationViewModel(Action onAddOrganizationPressed, OrganizationConnection organizationConnection = null)
        {
            this.onAddOrganizationPressed = onAddOrganizationPressed;
            OrganizationConnection = organizationConnection;
        }
        public string NotConnectedToastText { get { return strings.no_active_organization; } }
        public string SelectOrganizationMessage { get { return strings.select_organization_header; } }

        public string ActionBarTitle { get { return IsConnectedToOrg ? strings.manage_organization : strings.select_organization; } }

        public bool IsBackEnabled { get { return IsConnectedToOrg; } }       

        /// <summary>
        /// Null, including the constructor's default, counts as not connected: back is disabled and
        /// the title reads "select organization".
        /// </summary>
        public bool IsConnectedToOrg { get { return OrganizationConnection != null; } }

        /// <summary>
        /// With an email still under verification, the screen jumps straight to the
        /// add-organization flow.
        /// </summary>
        public void OnCreate()
        {
            if (Settings.Instance.EmailUnderVerification != null)
            {
                onAddOrganizationPressed();
                return;
            }
        }

        /// <summary>
        /// async void. Both confirmation dialogs must return true; declining the first skips the
        /// second. When isCollabInitCompleted is false, a dialog is shown instead of the callback.
        /// </summary>
        public async void AddOrganizationPressed(bool isCollabInitCompleted)
        {
            if (await LocationTrackingConfirmationDialogBeforeChangePrimaryOrgAsync())
            {
                if (await SLAConfirmationDialogBeforeChangePrimaryOrgAsync())
                {
                    if (isCollabInitCompleted)
                        onAddOrganizationPressed();
                    else
                        ShowDialog("", strings.collaboration_init_completed, strings.OK);
                }
            }
        }
    }
}
