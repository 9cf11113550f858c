/*
 * Controls the collaboration web view's navigation and load errors. Links open inside the same web
 * view. When the main page fails to load, it stops the spinner, marks set-up as finished in the
 * view model and asks the view for the retry or cancel dialog.
 */
using Android.Webkit;
using GarvaRel.Shared.ViewModel.Collaboration;

namespace GarvaRel.Core.Android.Source.Views.CollaborationViews
{
    /// <summary>
    /// Keeps the collaboration page's links inside the web view and offers retry or cancel when
    /// the page itself cannot be loaded.
    /// </summary>
    public class CollaborationWebViewClient : WebViewClient
    {
        private readonly CollaborationView collaborationView;
        private readonly CollaborationViewModel viewModel;

        public CollaborationWebViewClient(CollaborationView collaborationView, CollaborationViewModel viewModel)
        {
            this.collaborationView = collaborationView;
            this.viewModel = viewModel;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            // Returning false lets the web view load every URL itself rather than handing it to
            // another app.
            return false;
        }

        public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            if (request == null || !request.IsForMainFrame)
                return;
            collaborationView.StopLoadingSpinner(true);
            viewModel.IsCollabInitCompleted = true;
            collaborationView.ShowDialogForRetryCancel();
        }
    }
}
