/*
 * Holds a dialog's title, message and button labels plus an optional close callback, built either
 * from plain strings or from an ErrorInfo. The ErrorInfo constructors that take extra labels show
 * the error's Message with its error code appended in brackets. The single-argument ErrorInfo form
 * uses DisplayMessage and offers only the dismiss label. All values are set in the constructors
 * and exposed read-only.
 */
using GarvaRel.Shared.ErrorManagement;
using System;

using GarvaRel.Shared.Interface;


namespace GarvaRel.Shared.ViewModel
{
    public class DialogModel : IDialogModel
    {
        /// <summary>
        /// The button results 0 to 2 line up with positions in ButtonLabels, and 101 lies outside
        /// that range, so a close-icon result cannot be read as a button position.
        /// </summary>
        public const int CloseIconPressed = 101;
        public const int FirstButtonPressed = 0;
        public const int SecondButtonPressed = 1;
        public const int ThirdButtonPressed = 2;

        private readonly string title;
        private readonly string message;
        private readonly string[] buttonLabels;
        private Action onclose;
        public string Title { get { return title; } }
        public string Message { get { return message; } }
        /// <summary>
        /// Returns the stored array itself, so a caller that changes its elements changes the
        /// labels this model reports.
        /// </summary>
        public string[] ButtonLabels { get { return buttonLabels; } }
        public Action OnClose { get { return onclose; } }

        public DialogModel (string title, string message, string[] buttonLabels, Action onClose = null)
        {
            this.title = title;
            this.message = message;
            this.buttonLabels = buttonLabels;
            this.onclose = onClose;
        }

        public DialogModel(ErrorInfo errorInfo, Action onClose = null)
        {
            this.title = errorInfo.Title;
            this.message = errorInfo.DisplayMessage;
            // A one-element array, so this dialog has a single button holding the error's dismiss
            // text.
            this.buttonLabels = new string[] { errorInfo.DismissLabel };
            this.onclose = onClose;
        }

        public DialogModel(ErrorInfo errorInfo, string leftBtnLabel, Action onClose = null)
        {
            var msg = errorInfo.Message;
            var errorCode = errorInfo.ErrorCode;

            // Uses Message, not DisplayMessage. For example, Message "Timeout" with ErrorCode 42
            // becomes "Timeout [42]".
            this.message = string.Format("{0} [{1}]", msg, errorCode);
            this.title = errorInfo.Title;
            // The dismiss label sits at position 0 and the caller's label at position 1.
            this.buttonLabels = new string[] { errorInfo.DismissLabel, leftBtnLabel };
            this.onclose = onClose;
        }

        public DialogModel(ErrorInfo errorInfo, string[] btnLabels, Action onClose = null)
        {
            var msg = errorInfo.Message;
            var errorCode = errorInfo.ErrorCode;

            this.message = string.Format("{0} [{1}]", msg, errorCode);
            this.title = errorInfo.Title;
            // The caller's labels are used as given, and the error's DismissLabel is not added.
            this.buttonLabels = btnLabels;
            this.onclose = onClose;
        }

        public DialogModel(ErrorInfo errorInfo, string leftBtnLabel, string rightBtnLabel, Action onClose = null)
        {
            var msg = errorInfo.Message;
            var errorCode = errorInfo.ErrorCode;


            this.message = string.Format("{0} [{1}]", msg, errorCode);
            this.title = errorInfo.Title;
            // The right label is stored first, so position 0 holds the right button and position 1
            // the left one.
            this.buttonLabels = new string[] { rightBtnLabel, leftBtnLabel };
            this.onclose = onClose;
        }

        public DialogModel(string Title, string Message, string leftBtnLabel, string rightBtnLabel, Action onClose = null)
        {

            this.message = Message;
            this.title = Title;
            // Same right-then-left order as the ErrorInfo overload above.
            this.buttonLabels = new string[] { rightBtnLabel, leftBtnLabel };
            this.onclose = onClose;
        }
    }
}
