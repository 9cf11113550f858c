/*
 * Describes one error: its title and message resource keys, a raw error code and its Error value.
 * Title and Message are looked up again on each read, from the errors resources in
 * Res.errors.Culture. When that lookup gives null or empty text, they fall back to
 * Shared.Utils.ResourceManager.GetErrorString.
 */
using GarvaRel.Shared.Utils;
using Res;
using Shared.Interface;

namespace GarvaRel.Shared.ErrorManagement
{
    public class ErrorInfo
    {

        private readonly string message;
        private readonly string title;
        private readonly string errorCode;
        private readonly Error statusCode;

        public string Message {
            get {
                var text = Res.errors.ResourceManager.GetString (message, Res.errors.Culture);
                if (string.IsNullOrEmpty (text))
                    text = global::Shared.Utils.ResourceManager.GetErrorString (message);
                return text;
            }
        }

        public string Title {
            get {
                var text = Res.errors.ResourceManager.GetString (title, Res.errors.Culture);
                if (string.IsNullOrEmpty (text))
                    text = global::Shared.Utils.ResourceManager.GetErrorString (title);
                return text;
            }
        }

        /// <summary>
        /// Resolved on every read. For example, platform code "A" and errorCode "12" give "A12".
        /// </summary>
        public string ErrorCode => DiContainer.Default.Resolve<IEnvironment>().PlatformCode() + errorCode;

        public string DisplayMessage { get; set; }

        /// <summary>
        /// Set from strings.dismiss when the object is built; callers may replace it.
        /// </summary>
        public string DismissLabel { get; set; } = strings.dismiss;

        public Error StatusCode {
            get {
                return statusCode;
            }
        }

        public ErrorInfo (Error statusCode, string title, string message, string errorCode)
        {
            this.statusCode = statusCode;
            this.title = title;
            this.message = message;
            this.errorCode = errorCode;
            // Taken once at construction, so a later change of culture does not update it.
            // Errors.BySpecialStatusCode later overwrites it with the bare message.
            DisplayMessage = $"{Message} [{ErrorCode}]";
        }

        public override string ToString ()
        {
            return $"[ErrorInfo: ErrorCode={ErrorCode}, StatusCode={StatusCode}]";
        }
    }
}
