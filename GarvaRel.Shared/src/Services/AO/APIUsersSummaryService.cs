using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.AO;
using GarvaRel.Shared.Model.Common;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace GarvaRel.Shared.Services.AO
{
    /// <summary>
    /// Wraps the accountability-event endpoints of one organization's server, routing each call
    /// through ProcessAPIRequest with the caller's error handler.
    /// </summary>
    public class APIUsersSummaryService: BaseAPIService
    {
        /// <summary>
        /// Both DTO fields are overwritten on every summary call, so concurrent calls on one
        /// instance share them.
        /// </summary>
        APIEventDetailsDTO eventDetailDto;
        APIEventUsersSummaryDTO eventUsersSummartDto;

        IWSApiServer apiserver;

        public APIUsersSummaryService(Organization organization)
        {
            apiserver = new IWSApiServer(organization);
        }

        /// <summary>
        /// Gets the AO user summary.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="arg3">The third argument.</param>
        /// <param name="arg4">The fourth argument.</param>
        /// <param name="arg5">The fifth argument.</param>
        /// <param name="token">The cancellation token.</param>
        public virtual async Task<RemoteIWSAPIResponse<APIEventSummaryModel>> GetUsersSummaryAsync(int orgId, Func<Error, Task<bool>> executeOnError, string eventOrgCode, string eventId, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken token = default(CancellationToken))
        {
            // The five string slots map by position onto GetAOUsersSummaryAsync, so arg3 arrives
            // there as eventIwsId; reordering arguments here silently changes which value is used.
            return await ProcessAPIRequest<APIEventSummaryModel>(orgId, GetAOUsersSummaryAsync, executeOnError, eventOrgCode, eventId, arg3, arg4, arg5, token);
        }

        /// <summary>
        /// Gets the AO user summary.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="eventIwsId">The event iws identifier.</param>
        /// <param name="arg4">The fourth argument.</param>
        /// <param name="arg5">The fifth argument.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        private async Task<RemoteIWSAPIResponse<APIEventSummaryModel>> GetAOUsersSummaryAsync(string eventOrgCode, string eventId, string eventIwsId, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            RemoteIWSAPIResponse<APIEventSummaryModel> pkgdResponse = new RemoteIWSAPIResponse<APIEventSummaryModel>();
            
            // Status definitions for an event are cached locally per org code, IWS id and event
            // id; the server is only asked for them when none are stored.
            var dao = DiContainer.Default.Resolve<IDao>();
            var eventStatuses = new List<EventUserStatuses>
                (await dao.FindAll<EventUserStatuses>(x => x.OrgCode == eventOrgCode && x.IWSID == eventIwsId && x.EventID == eventId));

            // After the first successful fetch the cached statuses are reused, so status
            // definitions changed later on the server are not picked up for that event.
            if (eventStatuses == null || eventStatuses.Count == 0)
            {
                RemoteIWSAPIResponse<APIEventDetailsDTO> eventDetailResponse = await apiserver.GetAPIEventDetailsAsync(eventOrgCode, eventId);

                if (eventDetailResponse.IsResponseSuccess())
                {
                    eventDetailDto = eventDetailResponse.Result;
                }
                else
                {
                    // On failure the response carries only the error code and no Result, and
                    // nothing is cached.
                    pkgdResponse.ErrorStatusCode = eventDetailResponse.ErrorStatusCode;
                    return pkgdResponse;
                }

                foreach (UserStatus currentStatus in eventDetailDto.UserStatusList)
                {
                    EventUserStatuses statuses = new EventUserStatuses();
                    statuses.IWSID = eventIwsId;
                    statuses.OrgCode = eventOrgCode;
                    statuses.EventID = eventId;
                    statuses.StatusDescription = currentStatus.Name;
                    statuses.CommonName = currentStatus.CommonName;
                    statuses.SortOrder = currentStatus.SortOrder;
                    eventStatuses.Add(statuses);
                }
                // Statuses are cached before the summary request, so they stay stored even if that
                // request then fails.
                await dao.InsertOrReplaceAll(eventStatuses);
            }

            RemoteIWSAPIResponse<APIEventUsersSummaryDTO> eventUsersSummaryResponse = await apiserver.GetAPIEventUsersSummaryAsync(eventOrgCode, eventId);

            if (eventUsersSummaryResponse.IsResponseSuccess())
            {
                eventUsersSummartDto = eventUsersSummaryResponse.Result;
            }
            else
            {
                pkgdResponse.ErrorStatusCode = eventUsersSummaryResponse.ErrorStatusCode;
                return pkgdResponse;
            }


            // Inner join on CommonName: a status with no summary entry, or a summary entry with no
            // cached status, is dropped. For example cached statuses A, B, C and summary counts
            // for A and C give two rows.
            List<APIEventSummary> summaryList = eventStatuses.Join(eventUsersSummartDto.UserStatusSummaryList, 
                ed => ed.CommonName, 
                us => us.CommonName, 
                (ed, us) => new APIEventSummary { StatusDescription = ed.StatusDescription, CommonName = ed.CommonName, UsersCount = us.UsersCount }).ToList();

            APIEventSummaryModel summaryModel = new APIEventSummaryModel();
            summaryModel.eventSummaryList = summaryList;
            // The total comes from AffectedUsers, not the sum of the joined counts, so it can
            // differ when statuses are dropped by the join.
            summaryModel.UsersCount = eventUsersSummartDto.AffectedUsers;

            pkgdResponse.Result = summaryModel;
            pkgdResponse.ErrorStatusCode = Error.IWSAPIResponseSuccess;

            return pkgdResponse;
        }

        /// <summary>
        /// Gets the AO user list.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventIwsId">The event iws identifier.</param>
        /// <param name="eventId">The event identifier.</param>
        /// <param name="selectedCommonName">The selected common name.</param>
        /// <param name="page">The page.</param>
        /// <param name="cancellationToken">The cancellationToken.</param>
        public virtual async Task<RemoteIWSAPIResponse<APIUserListModel>> GetUserListAsync(int orgId, Func<Error, Task<bool>> executeOnError, string eventOrgCode, string eventIwsId, string eventId, string selectedCommonName, string page, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Arguments are passed by position, so eventIwsId lands in the eventId slot of
            // GetAOUserListAsync and eventId in selectedCommonName; changing the order changes the
            // request.
            return await ProcessAPIRequest<APIUserListModel>(orgId, GetAOUserListAsync, executeOnError, eventOrgCode, eventIwsId, eventId, selectedCommonName, page, cancellationToken);
        }

        /// <summary>
        /// Gets the AO user list.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event identifier.</param>
        /// <param name="selectedCommonName">The selected common name.</param>
        /// <param name="page">The page.</param>
        /// <param name="arg5">The arg5.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        private async Task<RemoteIWSAPIResponse<APIUserListModel>> GetAOUserListAsync(string eventOrgCode, string eventId, string selectedCommonName, string page, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // page must be numeric; Convert.ToInt32 throws FormatException on a non-number and
            // yields 0 for null.
            return await apiserver.GetAPIEventUserListAsync(eventOrgCode, eventId, selectedCommonName, Convert.ToInt32(page), cancellationToken);
        }

        /// <summary>
        /// Gets the AO user detail.
        /// </summary>
        /// <typeparam name="T">The type of the callback.</typeparam>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="loginId">The login id.</param>
        /// <param name="userProperties">The user mandatory properties.</param>
        /// <param name="arg5">The arg5.</param>
        /// <param name="cancellationToken">The cancellation token.</param> 
        public virtual async Task<RemoteIWSAPIResponse<UserHistoryDetails>> GetAOUserDetailAsync<T>(int orgId, Func<Error, Task<bool>> executeOnError, string eventOrgCode, string eventId, string loginId, string userProperties, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // T is not used; the type parameter only shapes the signature.
            return await ProcessAPIRequest<UserHistoryDetails>(orgId, GetAOAPIUserDetailAsync, executeOnError, eventOrgCode, eventId, loginId, userProperties, arg5, cancellationToken);
        }

        /// <summary>
        /// Gets the AO user detail.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="loginId">The login id.</param>
        /// <param name="propParameters">The user mandatory properties.</param>
        /// <param name="arg5">The arg5.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        private async Task<RemoteIWSAPIResponse<UserHistoryDetails>> GetAOAPIUserDetailAsync(string eventOrgCode, string eventId, string loginId, string propParameters, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.GetAOAPIUserDetailAsync(eventOrgCode, eventId, loginId, propParameters);
        }

        /// <summary>
        /// Gets the AO OrgDevices list.
        /// </summary>
        /// <typeparam name="T">The type of the callback.</typeparam>
        /// <param name="eventOrgCode">The event org code.</param> 
        public virtual async Task<RemoteIWSAPIResponse<List<Devices>>> GetAOOrgDevicesAsync<T>(int orgId, Func<Error, Task<bool>> executeOnError, string eventOrgCode)
        {
            return await ProcessAPIRequest<List<Devices>>(orgId, GetAOAPIOrgDevicesDetailAsync, executeOnError, eventOrgCode);
        }

        /// <summary>
        /// Gets the AO Org devices detail.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="arg2">The arg2.</param>
        /// <param name="arg3">The arg3.</param>
        /// <param name="arg4">The arg4.</param>
        /// <param name="arg5">The arg5.</param>
        /// <param name="cancellationToken">The cancellation token.</param> 
        private async Task<RemoteIWSAPIResponse<List<Devices>>> GetAOAPIOrgDevicesDetailAsync(string eventOrgCode, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            RemoteIWSAPIResponse<List<Devices>> devicesResponse = await apiserver.GetAPIOrgDevicesDetailAsync(eventOrgCode);            
            
            if (devicesResponse.IsResponseSuccess())
            {
                // Only enabled devices are kept, email devices first and then phone devices; the
                // comparison uppercases only the group name, so the status must match "Enabled"
                // exactly.
                List<Devices> requiredDevicesList = devicesResponse.Result.Where(p => p.Status.Equals("Enabled") && p.deviceGroup.CommonName.ToUpper().Equals("Email".ToUpper())).ToList();
                // A device whose deviceGroup is null throws here, as does a null Status.
                requiredDevicesList.AddRange(devicesResponse.Result.Where(p => p.Status.Equals("Enabled") && p.deviceGroup.CommonName.ToUpper().Equals("Phone".ToUpper())).ToList());
                // On failure the unfiltered response is returned unchanged.
                devicesResponse.Result = requiredDevicesList;
            }
            return devicesResponse;
        }

        /// <summary>
        /// Updates the AO user status. 
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="loginId">The login id.</param>
        /// <param name="statusCommonName">Name of the status common.</param>
        /// <param name="comment">The comment.</param>      
        public virtual async Task<RemoteIWSAPIResponse<List<APIUpdateStatusModel>>> UpdateUserStatusAsync<T>(int orgId, Func<Error, Task<bool>> executeOnError, string eventOrgCode, string eventId, string loginId , string statusCommonName, string comment)
        {
            // No cancellation token is passed, so the default one reaches UpdateUserStatus.
            return await ProcessAPIRequest<List<APIUpdateStatusModel>>(orgId, UpdateUserStatus, executeOnError, eventOrgCode, eventId, loginId, statusCommonName, comment);
        }

        /// <summary>
        /// Updates the AO user status.
        /// </summary>
        /// <param name="eventOrgCode">The event org code.</param>
        /// <param name="eventId">The event id.</param>
        /// <param name="loginId">The login id.</param>
        /// <param name="statusCommonName">Name of the status common.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        private async Task<RemoteIWSAPIResponse<List<APIUpdateStatusModel>>> UpdateUserStatus(string eventOrgCode, string eventId, string loginId, string statusCommonName, string comments, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await apiserver.UpdateAPIEventUserStatus(eventOrgCode, eventId, loginId, statusCommonName, comments);
        }
    }
}
