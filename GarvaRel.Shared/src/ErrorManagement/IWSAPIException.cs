/*
 * Builds GarvaRelException subclasses from IWS API error responses. CreateIWSAPIException
 * deserializes the body into IWSAPIErrorModel. When that yields a list, the first entry's Code
 * picks the Error and every entry is kept and logged. Otherwise a fallback scan of a plain "Error"
 * field chooses between two fixed errors. The ErrorInfo property then fills DisplayMessage,
 * inserting the bracketed part of the first entry's message when one exists.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvaRel.Shared.ErrorManagement
{
    public class IWSAPIException : GarvaRelException
    {
        public List<IWSAPIError> FinalAPIErrorsList = new List<IWSAPIError>();

        /// <summary>
        /// Hides rather than overrides the base property, so it runs only when the reference is
        /// typed as IWSAPIException; through a GarvaRelException reference the base ErrorInfo is
        /// read. Each read builds a new ErrorInfo.
        /// </summary>
        public new ErrorInfo ErrorInfo
        {
            get
            {
                ErrorInfo errorInfo = Errors.ByStatusCode(error);
                if (error == Error.IWSAPIGenericPublishFailed || FinalAPIErrorsList.Count == 0)
                {
                    errorInfo.DisplayMessage = errorInfo.Message;
                }
                else
                {
                    // Message serves as the format string. For a first-entry message "Group
                    // [Sales] is blocked", the inserted argument is "<Sales>".
                    errorInfo.DisplayMessage = String.Format(errorInfo.Message,
                        GetStringInsideBrackets(FinalAPIErrorsList[0].Message));
                }

                return errorInfo;
            }
        }

        private IWSAPIException(Error error) : base(error)
        {

        }

        private IWSAPIException(IWSAPIErrorModel apiError) : base(GetErrorToBeProcessed(apiError))
        {
            Initialize(apiError);
        }

        private static IWSAPIException ProcessNonStandardAPIError(string jsonString)
        {
            try
            {
                JObject errorJobj = JObject.Parse(jsonString);
                if (errorJobj != null)
                {
                    string errorString = Convert.ToString(errorJobj["Error"]).Trim().ToLower();

                    // All three words must appear, anywhere and in any order, after lowercasing;
                    // {"Error":"Event is not live"} qualifies. A missing "Error" property converts
                    // to an empty string and matches nothing.
                    if (errorString.Contains("event") && errorString.Contains("not") && errorString.Contains("live"))
                        return new IWSAPIException(Error.IWSAPIAccountStatusUpdateFailed);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }

            // Reached for any other text and for bodies that are not a JSON object, since parse
            // errors are caught and logged above.
            return new IWSAPIException(Error.NotFound);
        }

        public static IWSAPIException CreateIWSAPIException(string jsonString)
        {
            IWSAPIErrorModel apiError;
            // A null or empty body becomes an empty model, which skips the fallback and yields
            // IWSAPIGenericPublishFailed with no entries.
            if (string.IsNullOrEmpty(jsonString))
            {
                apiError = new IWSAPIErrorModel();
            }
            else
            {
                try
                {
                    apiError = JsonConvert.DeserializeObject<IWSAPIErrorModel>(jsonString);
                }
                catch (JsonException)
                {
                    apiError = null;
                }
            }

            // The fallback runs only for a non-empty body that did not produce an "Errors" list,
            // including text that fails to deserialize.
            if ((apiError == null || apiError.APIErrorsList == null) && !string.IsNullOrEmpty(jsonString))
            {
                return ProcessNonStandardAPIError(jsonString);
            }

            return new IWSAPIException(apiError);
        }

        private void Initialize(IWSAPIErrorModel apiErrorModel)
        {
            // A null list, possible only for an empty body, is treated as empty.
            foreach (var error in apiErrorModel.APIErrorsList ?? new List<IWSAPIError>())
            {
                FinalAPIErrorsList.Add(error);
                LogError(error);
            }
        }

        private string GetStringInsideBrackets(string inputString)
        {
            // Splits on both bracket characters and keeps the first enclosed segment. "a [b] c
            // [d]" gives "<b>", and text without brackets gives an empty string.
            string[] arr = inputString.Split(new[] { '[', ']' });
            if (arr.Length <= 1)
                return string.Empty;
            return "<" + arr[1] + ">";
        }

        private void LogError(IWSAPIError error)
        {
            Logger.Error(string.Format("[API ErrorInfo: Code={0}, Field={1}, Message={2}]", error.Code, error.Field, error.Message));
        }

        private static Error GetErrorToBeProcessed(IWSAPIErrorModel apiErrorModel)
        {
            // Only the first entry decides the error; later entries are kept and logged but do not
            // change it. Several server codes collapse into one Error, and any unlisted code falls
            // to IWSAPIGenericPublishFailed.
            if (apiErrorModel == null || apiErrorModel.APIErrorsList == null || apiErrorModel.APIErrorsList.Count == 0)
            {
                return Error.IWSAPIGenericPublishFailed;
            }

            switch (apiErrorModel.APIErrorsList[0].Code)
            {
                case "INVVAL1107":
                    return Error.IWSAPIInvalidBlockedGroup;
                case "INVVAL1108":
                    return Error.IWSAPIInvalidTargetGroup;
                case "INVVAL1159":
                    return Error.IWSAPIInvalidAlertTemplate;
                case "INVVAL1154":
                    return Error.IWSAPIInvalidPersonalDevice;
                case "INVVAL1282":
                case "INVVAL1281":
                    return Error.IWSAPIUpdateUserProfileFailed;
                case "INVVAL1279":
                case "NOTSUP1276":
                    return Error.IWSAPIOrgSubscriptionFailed;
                case "INVVAL1283":
                    return Error.IWSAPIDeleteOrgSubscriptionFailed;
                case "INVVAL1286":
                case "INVVAL1115":
                case "INVVAL1022":
                case "INVVAL1289":
                case "INVVAL1023":
                case "INVVAL1021":
                case "REQFLD1287":
                case "INVVAL1288":
                case "INVVAL1290":
                case "INVPAY1001":
                case "INVVAL1285":
                    return Error.IWSAPIUpdateOrgSubscriptionFailed;
                case "INVVAL1241":
                    return Error.IWSAlertAlreadyEnded;
                default:
                    return Error.IWSAPIGenericPublishFailed;
            }
        }
    }

    public class IWSAPIErrorModel
    {
        /// <summary>
        /// Maps the JSON "Errors" array; a body without that array leaves this null.
        /// </summary>
        [JsonProperty("Errors")]
        public List<IWSAPIError> APIErrorsList;
    }

    public class IWSAPIError
    {
        [JsonProperty("Code")]
        public string Code { get; set; }
        [JsonProperty("Field")]
        public string Field { get; set; }
        [JsonProperty("Message")]
        public string Message { get; set; }
    }
}
