/*
 * Lists the users who gave one response to a reported alert, with a search filter.
 * GetAlertSummaryUsersDetailsAsync first fetches the organization's devices to build the user
 * properties to request, then fetches the response summary and stores its text, count and full
 * user list. The initial load and each search change both rebuild WorkingUserList and call the
 * success callback so the view can redraw; a failure at either step goes to the error callback
 * with its status code.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Interface.Reporting;
using GarvaRel.Shared.Model.Reporting;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Services.Reporting;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.Reporting
{
    public class AlertSummaryUsersListViewModel : ViewModel
    {
        private Action OnSuccessHandler;
        private Action<Error> OnErrorHandler;
        public List<RespondedUser> WorkingUserList { get; private set; }
        private IAlertReportingService alertReportingService;
        private string responseText;
        private int count;
        /// <summary>
        /// The full list from the server; every search filters this list, so clearing the search
        /// brings back every user.
        /// </summary>
        private List<RespondedUser> users = new List<RespondedUser>();
        private string searchString = string.Empty;
        private int organizationId;

        /// <summary>
        /// Built from the server's text and count, e.g. "Yes (12)"; the count does not change with
        /// filtering.
        /// </summary>
        public string ActionBarTitle
        {
            get { return responseText + " (" + count.ToString() + ")"; }
        }

        public AlertSummaryUsersListViewModel(int organizationId, Action onSuccessHandler, Action<Error> onErrorHandler)
        {
            this.organizationId = organizationId;
            OnSuccessHandler = onSuccessHandler;
            OnErrorHandler = onErrorHandler;
            // The reporting service is bound to this organization's configuration for the life of
            // the view model.
            alertReportingService = new APIAlertReportingService(OrganizationConnection.Configurations[organizationId]);
        }

        private void WorkingUserListOfRespondedUser(List<RespondedUser> searchResult)
        {
            // A new list is built each time, so a list the view read earlier is left unchanged.
            WorkingUserList = null;
            WorkingUserList = new List<RespondedUser>();
            WorkingUserList.AddRange(searchResult);

            OnSuccessHandler?.Invoke();
        }
        
        public string SearchString
        {
            get { return searchString; }
            set
            {
                // Setting the same value again does not rerun the filter or the callback.
                if (searchString != value)
                {
                    searchString = value;
                    UpdateUIWithSearchResult();
                }
            }
        }

        private void UpdateUIWithSearchResult()
        {
            // Case-insensitive substring match on the display name using the trimmed term; an
            // empty or blank term matches every user.
            var searchResult = users.Where(l => l.DisplayName.ToLower().Contains(searchString.ToLower().Trim())).ToList();
            WorkingUserListOfRespondedUser(searchResult);
        }

        /// <summary>
        /// Passed to the reporting service as its error callback: shows the error and returns true.
        /// </summary>
        public async Task<bool> ExecuteOnError(Error error)
        {
            await ErrorHandler.HandleAsync(error);
            return true;
        }

        public async Task GetAlertSummaryUsersDetailsAsync(string alertUID, string responseId)
        {
            using (await CreateBusyIndicator(Res.strings.getting_user_list))
            {
                RemoteIWSAPIResponse<List<Model.Common.Devices>> deviceResultSet = await alertReportingService.GetOrgDevicesDetailAsync(organizationId, ExecuteOnError);
                // The user query needs the device list, so the second call runs only when the
                // first succeeds.
                if (deviceResultSet.IsResponseSuccess())
                {
                    string userProperty = GetUserPropertyParamaters(deviceResultSet.Result);
                    RemoteIWSAPIResponse<AlertReportSummaryUsersDetails> remoteResult = await alertReportingService.GetAlertReportSummaryUsersDetailsAsync(organizationId, alertUID, responseId, userProperty, ExecuteOnError);
                    if (remoteResult.IsResponseSuccess())
                    {
                        responseText = remoteResult.Result.ResponseText;
                        count = remoteResult.Result.ResponseCount;
                        users = remoteResult.Result.Users;
                        WorkingUserListOfRespondedUser(users);
                    }
                    else
                    {
                        OnErrorHandler?.Invoke(remoteResult.ErrorStatusCode);
                        return;
                    }
                }
                else
                {
                    OnErrorHandler?.Invoke(deviceResultSet.ErrorStatusCode);
                    return;
                }
            }
        }

        /// <summary>
        /// Produces a comma-separated list that starts with DisplayName and adds each device's
        /// CommonName: devices named SMS and Email give "DisplayName,SMS,Email". A null list gives
        /// an empty string and an empty list gives just "DisplayName".
        /// </summary>
        private string GetUserPropertyParamaters(List<Model.Common.Devices> deviceDetailModel)
        {
            if (deviceDetailModel == null)
                return string.Empty;
            string userProperty = "DisplayName";
            foreach (var item in deviceDetailModel)
                userProperty = string.Format(userProperty + ",{0}", item.CommonName);
            return userProperty;
        }

        /// <summary>
        /// Returns a new list sorted by display name, leaving WorkingUserList in its filtered
        /// order.
        /// </summary>
        public List<RespondedUser> GetUserList()
        {
            return WorkingUserList.OrderBy(o => o.DisplayName).ToList();
        }

        public string GetResponseText()
        {
            return responseText;
        }

        public int GetCount()
        {
            return count;
        }
    }
}
