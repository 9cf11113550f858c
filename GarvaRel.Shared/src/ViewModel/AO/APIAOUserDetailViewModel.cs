/*
 * Loads and updates one user's accountability details for an event through a chain of calls.
 * GetAOOrgDevicesAsync fetches the organization's devices, which GetAOUserDetailAsync needs to
 * name the properties it requests. The user details then set TimeStamp and lead to
 * GetAOEventSummaryAsync, whose success raises OnSuccessHandler. A failed response at any step
 * goes to OnErrorHandler and ends the chain, while ExecuteOnError is handed to each service call
 * for errors during the request. UpdateUserStatus sends a new status with the comment cut to
 * CommentMaxLength.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Model.AO;
using GarvaRel.Shared.Model.Common;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Services.AO;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.AO
{
    public class APIAOUserDetailViewModel : ViewModel
    {
        private OrganizationConnection organizationConnection;
        private Action OnSuccessHandler;
        public UserHistoryDetails userDetailModel;
        public APIEventSummaryModel eventSummaryModel;
        /// <summary>
        /// Filled by GetAOOrgDevicesAsync; GetUserPropertyParamaters and
        /// GetAvailableDeviceInformation both read it, so that call must succeed first.
        /// </summary>
        public List<Devices> deviceDetailModel;
        private Action<Error> OnErrorHandler;
        private int organizationId;
        private string timeStamp = string.Empty;

        public int CommentMaxLength => 500;
        public string TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // Only a non-empty string matching one of the two formats replaces the stored
                // text, which is then rewritten in the local display form. Any other value leaves
                // the previous text in place, and an unparsable one is also logged as an error.
                if (!string.IsNullOrEmpty(value))
                {
                    DateTime timeStampDate;
                    // Both formats expect the literal GMT followed by an offset such as +05:30;
                    // the first also takes two fractional digits after the seconds, separated by a
                    // colon.
                    string[] expectedDateFormats = { "yyyy-MM-dd HH:mm:ss:ff 'GMT'zzz", "yyyy-MM-dd HH:mm:ss 'GMT'zzz" };
                    if (DateTime.TryParseExact(value, expectedDateFormats, CultureInfo .CurrentCulture, DateTimeStyles.None, out timeStampDate))
                    {
                        timeStamp = timeStampDate.ToLocalizedString();
                    }
                    else
                    {
                        Logger.Error(string.Format("{0} is not in a valid dateTime format", value));
                    }
                }
            }
        }
        private string trimComment = "";

        public APIAOUserDetailViewModel(OrganizationConnection organizationConnection, int orgId, Action onSuccessHandler, Action<Error> onErrorHandler)
        {
            this.organizationConnection = organizationConnection;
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
        /// Passed to each service call as its error callback. A certificate failure returns the
        /// result of the fallback authentication check, and any other error is shown through
        /// ErrorHandler before returning true.
        /// </summary>
        private async Task<bool> ExecuteOnError(Error error)
        {
            if (error == Error.CertificateAuthenticationFails)
            {
                return await HandleCertAuthErrorAsync();
            }
            else
            {
                await ErrorHandler.HandleAsync(error);
                return true;
            }
        }

        private async Task GetAOUserDetailAsync(string eventOrgCode, string eventId, string loginId, string eventIwsId)
        {
            string userProperties = GetUserPropertyParamaters();
            APIUsersSummaryService userListService = await GetAOAPIService(organizationId);
            RemoteIWSAPIResponse<UserHistoryDetails> apiResponse = await userListService.GetAOUserDetailAsync<UserHistoryDetails>(organizationId, ExecuteOnError, eventOrgCode, eventId, loginId, userProperties);
            if (apiResponse.IsResponseSuccess())
            {
                userDetailModel = apiResponse.Result;
                if (userDetailModel != null)
                {
                    Logger.Info("Get AO Users Details Success");
                    if (userDetailModel.EventUserStatus != null && !string.IsNullOrEmpty(userDetailModel.EventUserStatus.UpdatedOn))
                    {
                        TimeStamp = userDetailModel.EventUserStatus.UpdatedOn;
                    }
                    else
                    {
                        TimeStamp = string.Empty;
                    }
                    // The event summary is fetched only after the user details succeed, so
                    // OnSuccessHandler fires once both models are filled.
                    await GetAOEventSummaryAsync(eventOrgCode, eventId, eventIwsId);

                }
                else
                {
                    await ErrorHandler.HandleAsync(Error.UnknownGeneric);
                }
            }
            else
            {
                OnErrorHandler?.Invoke(apiResponse.ErrorStatusCode);
            }
        }

        /// <summary>
        /// Builds the comma-separated list of properties to request: DisplayName plus each device's
        /// common name. For example, devices with common names A and B give DisplayName,A,B.
        /// </summary>
        private string GetUserPropertyParamaters()
        {
            string commonName = "DisplayName";
            foreach (Devices device in deviceDetailModel)
            {
                commonName = commonName + string.Format(",{0}", device.CommonName);
            }
            return commonName;
        }

        /// <summary>
        /// Turns the returned properties into pairs of device display name and value. The
        /// DisplayName entry and empty values are dropped, and each remaining key is matched to the
        /// device whose CommonName equals it.
        /// </summary>
        public Dictionary<string, string> GetAvailableDeviceInformation()
        {
            Dictionary<string, string> userDeviceInformation = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> info in userDetailModel.UserProperties)
            {
                if (info.Key != "DisplayName")
                {
                    Devices device = deviceDetailModel.Find(obj => obj.CommonName == info.Key);
                    if (!string.IsNullOrEmpty(info.Value))
                    {
                        userDeviceInformation.Add(device.Name, info.Value);
                    }
                }
            }
            return userDeviceInformation;
        }

        public async Task GetAOOrgDevicesAsync(string eventOrgCode, string eventId, string loginId, string eventIwsId)
        {
            // The busy indicator stays up for the whole chain, since the later calls are awaited
            // inside this using block.
            var disposable = await CreateBusyIndicator(Res.strings.getting_user_details);
            using (disposable)
            {
                APIUsersSummaryService orgDevicesService = await GetAOAPIService(organizationId);
                RemoteIWSAPIResponse<List<Devices>> apiResponse = await orgDevicesService.GetAOOrgDevicesAsync<List<Devices>>(organizationId, ExecuteOnError, eventOrgCode);
                if (apiResponse.IsResponseSuccess())
                {
                    deviceDetailModel = apiResponse.Result;
                    await GetAOUserDetailAsync(eventOrgCode, eventId, loginId, eventIwsId);
                }
                else
                {
                    OnErrorHandler?.Invoke(apiResponse.ErrorStatusCode);
                }
            }
        }

        private async Task GetAOEventSummaryAsync(string eventOrgCode, string eventId, string eventIwsId)
        {
            APIUsersSummaryService userDetailService = await GetAOAPIService(organizationId);
            RemoteIWSAPIResponse<APIEventSummaryModel> apiResponse = await userDetailService.GetUsersSummaryAsync(organizationId, ExecuteOnError, eventOrgCode, eventId, eventIwsId);
            if (apiResponse.IsResponseSuccess())
            {
                eventSummaryModel = apiResponse.Result;
                OnSuccessHandler?.Invoke();
            }
            else
            {
                OnErrorHandler?.Invoke(apiResponse.ErrorStatusCode);
            }
        }

        /// <summary>
        /// Cuts an over-long comment to its first 499 characters plus an ellipsis; for example, a
        /// 600-character comment becomes 502 characters. The cut text is also kept in trimComment.
        /// </summary>
        private string TrimComment(string comment)
        {
            if (comment.Length > CommentMaxLength)
            {
                return trimComment = comment.Substring(0, CommentMaxLength - 1) + "...";
            }
            return comment;
        }

        public async Task<bool> UpdateUserStatus(string eventOrgCode, string eventId, string loginId, string statusCommonName, string comments)
        {
            RemoteIWSAPIResponse<List<APIUpdateStatusModel>> apiResponse = null;
            // The using block closes the busy indicator as soon as the request returns, before the
            // response is checked.
            var disposable = await CreateBusyIndicator(Res.strings.updating_status);
            using (disposable)
            {
                APIUsersSummaryService orgDevicesService = await GetAOAPIService(organizationId);
                apiResponse = await orgDevicesService.UpdateUserStatusAsync<List<APIUpdateStatusModel>>(organizationId, ExecuteOnError, eventOrgCode, eventId, loginId, statusCommonName, TrimComment(comments));
            }
            if (apiResponse.IsResponseSuccess())
            {
                foreach (APIUpdateStatusModel statusResult in apiResponse.Result)
                {
                    break;
                }
                // The caller learns the outcome from the result, while a failure is also passed to
                // OnErrorHandler.
                return true;
            }
            OnErrorHandler?.Invoke(apiResponse.ErrorStatusCode);
            return false;
        }
    }
}
