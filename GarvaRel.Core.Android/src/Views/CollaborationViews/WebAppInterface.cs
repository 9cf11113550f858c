using Android.Webkit;
using Java.Interop;

namespace GarvaRel.Core.Android.Source.Views.CollaborationViews
{
    /// <summary>
    /// The object the collaboration page reaches as "GarvaRelApp": it reports the collaboration
    /// ids it was given, the end of its set-up, its errors, and asks to open an attachment or to
    /// go back to the alerts.
    /// </summary>
    public class WebAppInterface : Java.Lang.Object
    {
        private readonly CollaborationView collaborationView;

        public WebAppInterface(CollaborationView collaborationView)
        {
            this.collaborationView = collaborationView;
        }

        [JavascriptInterface]
        [Export("updateEndPointId")]
        public async void UpdateEndPointId(string endPointId)
        {
            await collaborationView.UpdateEndPointIdForCollabUserAsync(endPointId);
        }

        [JavascriptInterface]
        [Export("updateRegId")]
        public async void UpdateRegId(string regId)
        {
            await collaborationView.UpdateRegIDForCollabUserAsync(regId);
        }

        [JavascriptInterface]
        [Export("collabInitCompleted")]
        public void CollabInitCompleted()
        {
            collaborationView.OnCollaInitCompleted();
            collaborationView.StopLoadingSpinner();
        }

        [JavascriptInterface]
        [Export("openAttachment")]
        public void OpenAttachment(string filePath, string extension)
        {
            if (collaborationView.IsFileTypeSupported(extension))
                collaborationView.OpenCollabAttachments(filePath, extension);
            else
                collaborationView.RunOnUiThread(collaborationView.DisplayFileTypeSupportError);
        }

        /// <summary>
        /// Errors of the collaboration service itself offer retry or cancel; others are left to
        /// the page.
        /// </summary>
        [JavascriptInterface]
        [Export("onError")]
        public void OnError(string errorCode)
        {
            collaborationView.StopLoadingSpinner(true);
            if (collaborationView.IsApplicationSpecificErrorCode(errorCode))
                collaborationView.RunOnUiThread(collaborationView.ShowDialogForRetryCancel);
        }

        [JavascriptInterface]
        [Export("goBack")]
        public void GoBack()
        {
            collaborationView.OpenAlertsScreen(true);
        }
    }
}
