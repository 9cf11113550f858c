/*
 * Routes a WebView file-upload request to the collaboration view and sends the chosen file back to
 * the page. OnShowFileChooser stores the page's callback and asks the view to open a chooser.
 * SetFileForAttachment must come after it to answer that callback.
 */
using System;
using Android.App;
using Android.Content;
using Android.Webkit;
using GarvaRel.Core.Android.Source.Views.CollaborationViews;

namespace GarvaRel.Core.Android.Source.Screens.Collaboration
{
    public class FileChooserWebChromeClient : WebChromeClient
    {
        private IValueCallback filepathCallback;
        private CollaborationView parent;

        public FileChooserWebChromeClient(CollaborationView parent)
        {
            this.parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            // A newer request overwrites this, so only the latest chooser gets an answer.
            filepathCallback = filePathCallback;
            parent.OpenFileChooserForAttachment(fileChooserParams);
            return true;
        }

        internal void SetFileForAttachment(Result resultCode, Intent data)
        {
            // Null reports a cancelled pick. Result codes other than Canceled and Ok leave the
            // callback unanswered.
            if(resultCode == Result.Canceled)
            {
                filepathCallback.OnReceiveValue(null);
            }
            if (resultCode == Result.Ok)
            {
                this.filepathCallback.OnReceiveValue(FileChooserParams.ParseResult((int)resultCode, data));
            }
        }
    }
}
