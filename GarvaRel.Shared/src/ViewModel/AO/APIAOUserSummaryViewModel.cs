/*
 * Loads an event's status summary, then the users for one selected status page by page, and keeps
 * that list refreshed while the event is live. RefreshAsync saves its arguments for the timer,
 * cancels any earlier load, fetches the summary, then calls GetAOUserListAsync from page zero.
 * That method appends each page, calls OnSuccessHandler and recurses until the status's user count
 * is reached, then starts a 60-second timer that replays RefreshAsync. The isUserListFetching flag
 * and the shared CancellationTokenSource coordinate overlapping loads.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.AO;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Services.AO;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Timer = System.Timers.Timer;

namespace GarvaRel.Shared.ViewModel.AO
{
    public class APIAOUserSummaryViewModel : ViewModel
    {
        public string EventId { get; private set; }
        private Action OnSuccessHandler;
        private Action<Error> OnErrorHandler;
        public APIEventSummaryModel eventSummaryModel;
        public APIUserListModel eventUserListModel;
        public APIEventSummary SelectedStatus { get; private set; }
        /// <summary>
        /// Shared by every user list request. CancelRequest cancels it only while further pages are
        /// loading, and it is replaced once the cancellation has been seen, since a cancelled
        /// source cannot be reused.
        /// </summary>
        private System.Threading.CancellationTokenSource cancellationToken = new CancellationTokenSource();
        private bool isLoadingMoreRecords;
        /// <summary>
        /// Value sent as the page argument; it starts at 0, grows by 50 for each further request,
        /// and ClearUsersData sets it back to 0.
        /// </summary>
        private int UserListPage;
        private Action StopLoadingSpinner;
        private Action StartLoadingSpinner;
        public bool SessionExpiredMessage = false;
        private Timer timer;
        /// <summary>
        /// Update Alert user list after every 1 mintutes if alert is live.
        /// </summary>
        private const int DelayTimeMs = 60000;
        private string EventOrgCode;
        private string EventIwsID;
        private bool IsEventEnded { get; set; }
        private int OrgId;
        /// <summary>
        /// Makes GetAOUserListAsync return at once while a load runs. It is cleared on error, on
        /// cancel, before each recursive page load and at the end of RefreshAsync.
        /// </summary>
        private bool isUserListFetching = false;
        /// <summary>
        /// -1 stands for the All entry built by GetEventSummaryItem; other values index the summary
        /// list.
        /// </summary>
        private int SelectedIndex = -1;
        public bool isEventRefreshInProcess = false;
        private OrganizationConnection organizationConnection;
        private int organizationId;

        public APIAOUserSummaryViewModel(OrganizationConnection organizationConnection, int orgId, Action startLoadingSpinner, Action stopLoadingSpinner, Action onSuccessHandler, Action<Error> onErrorHandler)
        {
            this.organizationConnection = organizationConnection;
            StartLoadingSpinner = startLoadingSpinner;
            StopLoadingSpinner = stopLoadingSpinner;
            OnSuccessHandler = onSuccessHandler;
            OnErrorHandler = onErrorHandler;
            organizationId = orgId;
        }

        private async Task<APIUsersSummaryService> GetAOAPIService(int orgId)
        {
            return await organizationConnection.GetAOAPIService(orgId);
        }

        private async Task<bool> HandleCertAuthErrorAsync()
        {
            return await CheckFallbackAuthenticationPrefAsync(organizationId);
        }

        /// <summary>
        /// Also the service's error callback. It stops the spinner and clears the fetching guard so
        /// a later load is not blocked. A certificate failure returns the fallback authentication
        /// result; other errors are shown and return true.
        /// </summary>
        public async Task<bool> ExecuteOnError(Error error)
        {
            bool retry = false;
            StopLoadingSpinner?.Invoke();
            if (error == Error.CertificateAuthenticationFails)
            {
                retry = await HandleCertAuthErrorAsync();
            }
            else
            {
                await ErrorHandler.HandleAsync(error);
                retry = true;
            }
            isUserListFetching = false;
            return retry;
        }

        private async Task<bool> GetAOUsersStatusSummaryAsync(string eventOrgCode, string eventId, string eventIwsId)
        {
            APIUsersSummaryService userSummaryService = await GetAOAPIService(organizationId);
            RemoteIWSAPIResponse<APIEventSummaryModel> apiResponse = await userSummaryService.GetUsersSummaryAsync(organizationId, ExecuteOnError, eventOrgCode, eventId, eventIwsId);
            if (apiResponse.IsResponseSuccess())
            {
                eventSummaryModel = apiResponse.Result;
                return true;
            }
            else
            {
                OnErrorHandler?.Invoke(apiResponse.ErrorStatusCode);
                return false;
            }
        }

        /// <summary>
        /// Needs eventSummaryModel from a successful summary request. -1 yields an All entry whose
        /// count is the event's total user count, so paging covers every user.
        /// </summary>
        private APIEventSummary GetEventSummaryItem(int selectedIndex)
        {
            APIEventSummary eventSummary = null;
            if (selectedIndex == -1)
            {
                eventSummary = new APIEventSummary()
                {
                    CommonName = Res.strings.all.ToUpper(),
                    StatusDescription = Res.strings.all,
                    UsersCount = eventSummaryModel.UsersCount,
                };
            }
            else
            {
                eventSummary = eventSummaryModel.eventSummaryList[selectedIndex];
            }
            return eventSummary;
        }

        public async Task GetAOUserListAsync(string eventOrgCode, string eventId, APIEventSummary selectedStatus, bool isEventEnded)
        {
            if (isUserListFetching)
            {
                return;
            }
            isUserListFetching = true;
            IsEventEnded = isEventEnded;
            EventOrgCode = eventOrgCode;
            APIUsersSummaryService userListService = await GetAOAPIService(organizationId);
            RemoteIWSAPIResponse<APIUserListModel> response = await userListService.GetUserListAsync(organizationId, ExecuteOnError, eventOrgCode, eventId, selectedStatus.CommonName, UserListPage.ToString(), null, cancellationToken.Token);
            if (response.IsResponseSuccess())
            {
                if (eventUserListModel != null)
                {
                    // Each new page is appended and duplicates are removed by the item type's
                    // equality, so a user returned on two pages counts once in TotalRecords.
                    eventUserListModel.UserList.AddRange(response.Result.UserList);
                    var distincUserList = eventUserListModel.UserList.Distinct().ToList();
                    eventUserListModel.TotalRecords = distincUserList.Count;
                    eventUserListModel.UserList = distincUserList;
                }
                else
                {
                    eventUserListModel = response.Result;
                }
                isLoadingMoreRecords = false;
                // A cancel that arrived during the request discards everything: the token is
                // renewed, data is cleared and no success callback is made.
                if (cancellationToken.IsCancellationRequested)
                {
                    ResetCancellationToken();
                    ClearUsersData();
                    StopLoadingSpinner?.Invoke();
                    return;
                }

                if (eventUserListModel != null && eventUserListModel.UserList.Count > 0)
                {
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        eventUserListModel.TotalRecords = eventUserListModel.UserList.Count;
                        Logger.Info("Get AO User List Success");
                        OnSuccessHandler?.Invoke();

                        // Loads the next page while fewer users are held than the status reports
                        // and the last page was not empty. For example, with a count of 120 the
                        // calls use 0, 50 and 100; the third brings the total to 120, so paging
                        // stops.
                        if (selectedStatus.UsersCount > eventUserListModel.TotalRecords && response.Result.UserList.Count > 0)
                        {
                            isLoadingMoreRecords = true;
                            isUserListFetching = false;
                            UserListPage = UserListPage + 50;
                            await GetAOUserListAsync(eventOrgCode, eventId, selectedStatus, isEventEnded);
                        }
                        else if (!isEventEnded)
                        {
                            StartTimer();
                        }
                    }
                }
                else
                {
                    if (eventUserListModel == null)
                    {
                        Logger.Info("Get AO User List Failed");
                    }
                    else
                    {
                        Logger.Info("Get AO User List Success");
                    }
                    OnSuccessHandler?.Invoke();

                    if (!isEventEnded)
                    {
                        StartTimer();
                    };
                }
                StopLoadingSpinner?.Invoke();
            }
            else
            {
                // The error is reported unless it is UnknownGeneric on a cancelled request, so a
                // cancelled load raises no error to the view.
                if (response.ErrorStatusCode != Error.UnknownGeneric || !cancellationToken.IsCancellationRequested)
                {
                    OnErrorHandler?.Invoke(response.ErrorStatusCode);
                }
                if (cancellationToken.IsCancellationRequested)
                {
                    ResetCancellationToken();
                }
                isUserListFetching = false;
                StopLoadingSpinner?.Invoke();
            }
        }

        /// <summary>
        /// Stops the periodic refresh, cancels the token only if more pages are being fetched, and
        /// empties the loaded users so the next load starts from page 0.
        /// </summary>
        public void CancelRequest()
        {
            StopTimer();
            if (isLoadingMoreRecords)
            {
                StopLoadingSpinner?.Invoke();
                cancellationToken.Cancel();
            }
            ClearUsersData();
            isUserListFetching = false;
        }

        /// <summary>
        /// Keeps the model object but empties its list, so the next response is appended to it
        /// rather than replacing it.
        /// </summary>
        private void ClearUsersData()
        {
            UserListPage = 0;
            if (eventUserListModel != null)
            {
                eventUserListModel.UserList.Clear();
                eventUserListModel.TotalRecords = 0;
            };
            isLoadingMoreRecords = false;
        }

        private void ResetCancellationToken()
        {
            cancellationToken = null;
            cancellationToken = new System.Threading.CancellationTokenSource();
        }

        /// <summary>
        /// Created and subscribed once; with AutoReset it fires every DelayTimeMs until StopTimer
        /// disposes it.
        /// </summary>
        private void StartTimer()
        {
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                timer.Elapsed += PeriodicRefresh;
            }
            timer.Interval = DelayTimeMs; // 60 Sec
            timer.Enabled = true;
            timer.AutoReset = true;
        }

        /// <summary>
        /// Setting the field to null makes the next StartTimer build a fresh timer with a single
        /// Elapsed handler.
        /// </summary>
        private void StopTimer()
        {
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Runs on a timer thread as async void and replays the arguments saved by the last
        /// RefreshAsync, whose catch logs exceptions from the reload.
        /// </summary>
        private async void PeriodicRefresh(object sender, System.Timers.ElapsedEventArgs args)
        {
            Logger.Info("AO Event Periodic Refresh started");
            await RefreshAsync(EventOrgCode, EventId, SelectedIndex, IsEventEnded, EventIwsID, OrgId);
        }

        public async Task RefreshAsync(string eventOrgCode, string eventId, int selectedIndex, bool isEventEnded, string eventIwsId, int orgId)
        {
            StartLoadingSpinner?.Invoke();
            Logger.Info(string.Format("User list update started for event : " + eventId));
            isEventRefreshInProcess = true;
            EventOrgCode = eventOrgCode;
            EventId = eventId;
            SelectedIndex = selectedIndex;
            EventIwsID = eventIwsId;
            OrgId = orgId;
            try
            {
                // Stops the timer and clears old data before the summary is fetched. The list
                // loads only if the summary succeeded, since GetEventSummaryItem reads it.
                CancelRequest();
                if (await GetAOUsersStatusSummaryAsync(eventOrgCode, EventId, eventIwsId))
                {
                    ClearUsersData();
                    await GetAOUserListAsync(eventOrgCode, EventId, GetEventSummaryItem(selectedIndex), isEventEnded);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                // Runs on every path, including exceptions, so a failed refresh leaves no guard
                // set that would block the next one.
                StopLoadingSpinner?.Invoke();
                isUserListFetching = false;
                isEventRefreshInProcess = false;
            }
        }
    }
}
