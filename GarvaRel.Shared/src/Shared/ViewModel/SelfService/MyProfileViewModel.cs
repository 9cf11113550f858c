/*
 * Loads, edits and saves the user's self-service profile for one organization, reporting outcomes
 * through callbacks supplied by the view. The constructor fixes the organization from the given
 * id, or uses the primary organization when the id is not positive. GetSelfServiceProfileAsync
 * must succeed before ProfileData, validation or saving are used, since they read the loaded
 * profile. Each exit to home first marks the profile as visited, which also clears the recent
 * connected organization id in Settings. Connection errors, API field errors and other failures
 * each go to a different handler or dialog.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.ViewModel.Registration;
using Newtonsoft.Json;
using Res;
using Shared.Model.SelfService;
using Shared.Network.SelfService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static GarvaRel.Shared.ErrorManagement.Error;

namespace Shared.ViewModel.SelfService
{
    public class MyProfileViewModel : GarvaRel.Shared.ViewModel.ViewModel
    {
        private readonly Action onListReady;
        private readonly Action<Error> OnErrorHandler;
        private readonly Action<List<IWSAPIError>> OnProfileUpdateErrorHandler;
        private OrganizationConnection organizationConnection;
        private Action openHome;
        private Action onSuccess;
        /// <summary>
        /// Null until a fetch succeeds. IsEdited's getter and IsSelfServiceProfileDataAvailable
        /// check for null; ProfileData and the IsEdited setter do not.
        /// </summary>
        SelfServiceProfile selfServiceProfile { get; set; }

        private Organization organization;
        /// <summary>
        /// Wraps the name in square brackets, e.g. "[Name]". A null organization yields "[]".
        /// </summary>
        public string MyProfileNavigationTitle { get => $"[{organization?.Name}]"; }

        public string MyProfileNavigationSubTitle { get => strings.my_profile; }
        public MyProfileViewModel(Action onListReady, Action<Error> onErrorHandler, Action<List<IWSAPIError>> onProfileUpdateErrorHandler, OrganizationConnection organizationConnection,
            Action openHome, Action onSuccess, int orgId)
        {
            this.onListReady = onListReady;
            this.OnErrorHandler = onErrorHandler;
            this.OnProfileUpdateErrorHandler = onProfileUpdateErrorHandler;
            this.organizationConnection = organizationConnection;
            this.openHome = openHome;
            this.onSuccess = onSuccess;
            // A positive orgId must be a key in Configurations; zero or a negative value picks the
            // primary organization.
            organization = orgId > 0 ? OrganizationConnection.Configurations[orgId] : OrganizationConnection.Instance.PrimaryOrganization;
        }

        public async Task GetSelfServiceProfileAsync()
        {
            SelfServiceAPIServices selfServiceAPIService = new SelfServiceAPIServices(organizationConnection, organization);
            GarvaRel.Shared.Network.IWSAPI.RemoteIWSAPIResponse<SelfServiceProfile> result;
            using (await CreateBusyIndicator(strings.getting_user_profile_details))
            {
                // ExecuteOnError is handed to the service as its error callback.
                result = await (selfServiceAPIService.GetSelfServiceProfileAsync(ExecuteOnError, organization.Code));
            }

            if (result.IsResponseSuccess())
            {
                // The analytics event is sent only for a successful fetch, before the view is told
                // the list is ready.
                DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("User_Profile_Viewed");
                selfServiceProfile = result.Result;
                onListReady?.Invoke();
            }
            else if (result.ErrorStatusCode == Error.CannotConnect)
            {
                OnErrorHandler?.Invoke(result.ErrorStatusCode);
            }
            else
            {
                // Dialog result 0 clears the organization's self-service cache and fetches again
                // by recursion, one nested call per retry. Any other result marks the profile
                // visited and goes home.
                int dialogResult = await ShowDialogAsync(errors.iwsapi_retrieving_profile_data_failed_title, errors.iwsapi_retrieving_profile_data_failed_message,
               new string[] { Res.strings.OK, Res.strings.try_again });
                if (dialogResult == 0)
                {
                    organization.SelfServiceCache.Clear();
                    await GetSelfServiceProfileAsync();
                }
                else
                {
                    await UpdateProfileVisitedFlag(true);
                    openHome?.Invoke();
                }
            }
        }

        public async Task UpdateSelfServiceProfileAsync()
        {
            // The visited flag is set before sending, so it is recorded even when the update
            // fails.
            await UpdateProfileVisitedFlag(true);
            SelfServiceAPIServices selfServiceAPIService = new SelfServiceAPIServices(organizationConnection, organization);
            GarvaRel.Shared.Network.IWSAPI.RemoteIWSAPIResponse<Dictionary<string, string>> result;
            using (await CreateBusyIndicator(strings.updating_user_profile_details))
            {
                result = await (selfServiceAPIService.UpdateSelfServiceProfileAsync(ExecuteOnError, organization.Code, ProfileData));
            }

            if (result.IsResponseSuccess())
            {
                // Edit marks are cleared and onSuccess runs before the confirmation dialog. Home
                // opens only when that dialog returns 0.
                HandleIsEditedInProfileItemPostSuccess();
                onSuccess?.Invoke();
                DiContainer.Default.Resolve<IAppCenter>().SendAnalyticsEvent("User_Profile_Updated");
                int dialogResult = await ShowDialogAsync(strings.my_profile, strings.user_profile_changes_saved,
                           new string[] { Res.strings.OK });
                if (dialogResult == 0)
                {
                    openHome?.Invoke();
                }


            }
            else
            {
                if (result.ErrorStatusCode == IWSAPIUpdateUserProfileFailed)
                {
                    // Only the first API error is read, so the list is expected to hold at least
                    // one entry here. Code INVVAL1281 shows that error's message in a dialog; any
                    // other code passes the whole list to the view's handler.
                    if (result.APIErrorsList[0].Code == "INVVAL1281")
                    {
                        await ShowDialogAsync(strings.invalid_payload, result.APIErrorsList[0].Message, new string[] { strings.dismiss });

                    }
                    else
                    {
                        OnProfileUpdateErrorHandler?.Invoke(result.APIErrorsList);
                    }

                }
                else
                {

                    // Status codes other than a profile update failure go to the general
                    // ErrorHandler.
                    await ErrorHandler.HandleAsync(result.ErrorStatusCode);
                }

            }
        }

        private void HandleIsEditedInProfileItemPostSuccess()
        {
            foreach (var item in ProfileData)
            {
                item.IsEdited = false;
            }
        }

        public async Task UpdateProfileVisitedFlag(bool value)
        {
            // Writes only when the organization is still configured and not yet marked. Once the
            // flag is set, later calls change neither Settings nor the stored record.
            if (OrganizationConnection.Configurations.ContainsKey(organization.Id))
            {
                var org = OrganizationConnection.Configurations[organization.Id];
                if (!org.ProfileVisitedAfterRegistration)
                {
                    org.ProfileVisitedAfterRegistration = value;
                    Settings.Instance.RecentConnectedOrganizationId = -1;
                    await DiContainer.Default.Resolve<IDao>().Update(org);
                }
            }
        }

        /// <summary>
        /// Returns false at the first item whose validator rejects its value; an empty list counts
        /// as valid.
        /// </summary>
        public bool ValidateUpdatedRecords()
        {
            foreach (var item in ProfileData)
            {
                if (!item.validator.Validate(item.Value).IsValid)
                { return false; }
            }
            return true;
        }

        /// <summary>
        /// Looks for any item with a non-empty PickerValues list, without checking which field that
        /// item is.
        /// </summary>
        public bool IsPreferredLanguageListAvailable()
        {
            foreach (var item in ProfileData)
            {
                if (item.PickerValues != null && item.PickerValues.Count > 0)
                { return true; }
            }
            return false;
        }

        public async Task<bool> ExecuteOnError(Error error)
        {
            await ErrorHandler.HandleAsync(error);
            // Returns true once the error has been handled.
            return true;
        }

        public List<ProfileItem> ProfileData => selfServiceProfile.ProfileItems;
        public bool IsEdited
        {
            get
            {
                if (selfServiceProfile == null) return false;
                return selfServiceProfile.IsEdited;
            }
            set
            {
                selfServiceProfile.IsEdited = value;
            }
        }

        public bool IsSelfServiceProfileDataAvailable => selfServiceProfile != null;

        public async Task ShowDialogOnBackButtonTap()
        {
            // With unsaved edits, only dialog result 0 leaves; any other choice keeps the user on
            // the screen. Without edits it leaves at once, and both exits set the visited flag
            // first.
            if (IsEdited)
            {
                var resultCode = await ShowDialogAsync(Res.strings.user_profile_unsaved_changes_title, Res.strings.user_profile_unsaved_changes_message,

                    new string[] { Res.strings.cancel, Res.strings.continue_word });
                if (resultCode == 0)
                {
                    await UpdateProfileVisitedFlag(true);
                    openHome?.Invoke();
                }
            }
            else
            {
                await UpdateProfileVisitedFlag(true);
                openHome?.Invoke();
            }
        }
    }
}
