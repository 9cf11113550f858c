/*
 * Hosts a WebView collaboration page inside a layout and connects it to a CollaborationViewModel.
 * When the view model succeeds, it loads the page URL; when it fails, it shows the error and then
 * returns to the alerts screen. Shared flags decide what InitCollaborationAsync does: run the view
 * model's init with a spinner, or only check connectivity. These flags are isFirstTime,
 * isBackNavigationButtonPressed and isApiFetchInProgress, and they are cleared again by
 * UpdateRegIDForCollabUserAsync or OnCollaInitCompleted. The host activity must forward OnResume
 * and OnActivityResult here. Attachment picking runs from FileChooserWebChromeClient through
 * OpenFileChooserForAttachment and back through OnActivityResult.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using AndroidX.Core.Content;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Collaboration;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.Collaboration;

using Plugin.Connectivity;

using Shared.Utils;
using System.IO;
using Android.Net;
using Android.Graphics;
using MarshmallowPermission;
using GarvaRel.Core.Android.Source.Interface;

namespace GarvaRel.Core.Android.Source.Views.CollaborationViews
{
    public class CollaborationView : LinearLayout, IView
    {
        private WebView collabWebView;
        private CollaborationViewModel viewModel;
        /// <summary>
        /// Starts true so the first InitCollaborationAsync runs the full init with a spinner.
        /// PrepareCollabForReloadingOnPush sets it back to true, and FinishIfAutoEnrollmentForUser
        /// clears it.
        /// </summary>
        private bool isFirstTime = true;
        public Action<object, EventArgs> openAlertsAction;
        /// <summary>
        /// Kept so OnActivityResult can hand the picked file back to the same chrome client the
        /// WebView uses.
        /// </summary>
        private FileChooserWebChromeClient fileChooserWebChromeClient;
        /// <summary>
        /// Set by an as-cast of the context, so it is null when the context is not a BaseActivity.
        /// Only the two dialog methods check for null.
        /// </summary>
        private BaseActivity activity;
        /// <summary>
        /// Remembers the last spinner message so OnResume and RetryLoadingCollaboration can show
        /// the same text again.
        /// </summary>
        private string spinnerText;

        public bool IsTokenAuthenticationFailedReceived;
        /// <summary>
        /// OnActivityResult compares against this code to recognise the file chooser's result.
        /// </summary>
        public const int CHOOSE_FILE_REQUESTCODE = 1010;
        /// <summary>
        /// Set before each view model init and cleared on error or completion. While it is true,
        /// VerifyConnectivity does nothing.
        /// </summary>
        bool isApiFetchInProgress;
        public bool isBackNavigationButtonPressed;
        /// <summary>
        /// Lets only one error dialog be awaited at a time across ErrorHandlerAction and
        /// VerifyConnectivity.
        /// </summary>
        private bool isDialogShown;
        /// <summary>
        /// True once a spinner has actually been shown, so OnResume can show it again. A plain
        /// StopLoadingSpinner call leaves it set; only the error path and OnCollaInitCompleted
        /// clear it.
        /// </summary>
        private bool startedSpinner;
        /// <summary>
        /// Only this constructor sets openAlertsAction; the layout-inflation constructors leave it
        /// unset.
        /// </summary>
        public CollaborationView(Context context, Action<object, EventArgs> openAlertsAction) : base(context)
        {
            this.openAlertsAction = openAlertsAction; 
            initialize(context);
        }

        public CollaborationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            initialize(context);
        }

        public CollaborationView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            initialize(context);
        }

        /// <summary>
        /// The view model must exist before SetupCollabWebView, because the WebView client is built
        /// with it.
        /// </summary>
        private void initialize(Context context)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.view_collaboration, this, true);
            collabWebView = view.FindViewById<WebView>(Resource.Id.collaborationWebview);
            this.activity = context as BaseActivity;
            // Success loads the page on the UI thread; an error goes through ErrorHandlerAction.
            viewModel = new CollaborationViewModel(new Action(SuccessHandlerAction), ErrorHandlerAction);
            SetupCollabWebView();
            this.Register(viewModel);
        }

        private void SetupCollabWebView()
        {
            collabWebView.SetWebViewClient(new CollaborationWebViewClient(this, viewModel));
            fileChooserWebChromeClient = new FileChooserWebChromeClient(this);
            collabWebView.SetWebChromeClient(fileChooserWebChromeClient);
            // Clearing with true also removes disk-cached files, so page resources are fetched
            // again.
            collabWebView.ClearCache(true);
            collabWebView.Settings.JavaScriptEnabled = true;
            collabWebView.Settings.DomStorageEnabled = true;
            collabWebView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            collabWebView.Settings.AllowUniversalAccessFromFileURLs = false;
            collabWebView.Settings.AllowFileAccessFromFileURLs = false;
            collabWebView.Settings.AllowFileAccess = false;
            collabWebView.Settings.AllowContentAccess = true;
            // Page script reaches this object through the global name "GarvaRelApp", so renaming it
            // breaks the page's calls.
            collabWebView.AddJavascriptInterface(new WebAppInterface(this), "GarvaRelApp");
        }

        /// <summary>
        /// There are four cases. An explicit auto-enrolment session runs init with no spinner.
        /// Auto-enrolment already started shows the auto-registration spinner and starts init only
        /// if none is running. A first call, or one after back navigation, shows the registration
        /// spinner and runs init. Anything else only checks connectivity. For example, after
        /// UpdateRegIDForCollabUserAsync has cleared isFirstTime and the back flag, a later call
        /// takes the last branch.
        /// </summary>
        public async Task InitCollaborationAsync(bool autoEnrollmentSession = false)
        {
            if (autoEnrollmentSession)
            {
                isApiFetchInProgress = true;
                await viewModel.InitAsync();
            }
            else if (OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted)
            {
                spinnerText = Res.strings.collaboration_auto_registration_progress;
                StartLoadingSpinner(spinnerText);
                if (!isApiFetchInProgress)
                {
                    isApiFetchInProgress = true;
                    await viewModel.InitAsync();
                }
                else
                {
                    // A fetch is already running here, so VerifyConnectivity returns at once and
                    // this call adds nothing.
                    await VerifyConnectivity();
                }
            }
            else if (isBackNavigationButtonPressed || isFirstTime)
            {
                spinnerText = Res.strings.collaboration_registration_progress;
                StartLoadingSpinner(spinnerText);
                isApiFetchInProgress = true;
                await viewModel.InitAsync();
            }
            else
            {
                await VerifyConnectivity();
            }
        }

        /// <summary>
        /// Forces the next InitCollaborationAsync down the full-init branch.
        /// </summary>
        public void PrepareCollabForReloadingOnPush()
        {
            isFirstTime = true;
        }

        /// <summary>
        /// Shows the spinner again if one was left running. Once init has succeeded, it asks the
        /// page script to retry its connection.
        /// </summary>
        public void OnResume()
        {
            if (startedSpinner)
            {
                StartLoadingSpinner(spinnerText);
            }
            if (viewModel.IsCollabSuccessfullyIntialized)
            {
                CallJSRetryConnection();
            }
        }

        private void CallJSRetryConnection()
        {
            var JSMethodName = $"javascript:retryConnection()";
            collabWebView.EvaluateJavascript(JSMethodName,null);
        }

        /// <summary>
        /// Setting the flag makes the next InitCollaborationAsync rerun init before the page's
        /// session is removed.
        /// </summary>
        public void CallJSBackButtonClicked()
        {
            isBackNavigationButtonPressed = true;
            collabWebView.EvaluateJavascript($"javascript:removeCollabSession()", null);
        }

        /// <summary>
        /// Marks init finished and clears the in-progress flag so later calls are not blocked. The
        /// spinner is stopped in error mode so OnResume will not show it again. If a dialog is
        /// already open, this error is dropped, so only the first of several errors navigates back
        /// to alerts.
        /// </summary>
        public async void ErrorHandlerAction(Error error)
        {
            isApiFetchInProgress = false;
            viewModel.IsCollabInitCompleted = true;
            StopLoadingSpinner(true);
            if (isDialogShown)
            {
                return;
            }

            isDialogShown = true;
            await this.viewModel.ErrorHandler.HandleAsync(error);
            isDialogShown = false;
            OpenAlertsScreen();
        }

        private void SuccessHandlerAction()
        {
            LoadWebView();
        }

        /// <summary>
        /// Does nothing while the security dialog is showing, or outside the auto-enrolment,
        /// back-navigation and first-time states. A null or blank message also shows nothing, so a
        /// retry before any spinner text is set shows no spinner.
        /// </summary>
        private void StartLoadingSpinner(string message)
        {
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            if (OrganizationConnection.Instance.IsCollaborationAutoEnrolmentStarted || isBackNavigationButtonPressed || isFirstTime)
            {
                if (!string.IsNullOrWhiteSpace(message))
                {
                    spinnerText = message;
                    activity.StartLoadingSpinner(message);
                    startedSpinner = true;
                }
            }
        }

        /// <summary>
        /// The default false leaves startedSpinner set, so a later OnResume may start the spinner
        /// again.
        /// </summary>
        public void StopLoadingSpinner(bool fromErrorState = false)
        {
             if(fromErrorState)
            {
                startedSpinner = false;
            }
            activity.StopLoadingSpinner();
        }

        /// <summary>
        /// LoadUrl goes through UiScheduler so it runs on the UI thread, whatever thread calls the
        /// success handler.
        /// </summary>
        private void LoadWebView()
        {
            RunOnUiThread(() =>
            {
                collabWebView.LoadUrl(viewModel.BBMChatURL);
            });
        }

        /// <summary>
        /// Does nothing while a fetch runs or while the device is connected. Offline, it shows
        /// CannotConnect and then invokes openAlertsAction directly, without the
        /// removeCollabSession script that OpenAlertsScreen sends.
        /// </summary>
        public async Task VerifyConnectivity()
        {
            if (isApiFetchInProgress)
            {
                return;
            }
            if(!CrossConnectivity.Current.IsConnected)
            {
                if(isDialogShown)
                {
                    return;
                }
                isDialogShown = true;
                Logger.Error("Device is not connected to internet");
                await this.viewModel.ErrorHandler.HandleAsync(Error.CannotConnect);
                isDialogShown = false;
                openAlertsAction.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds a FileProvider URI with the authority "&lt;package&gt;.files", which must match
        /// the provider declared for the app. The MIME type is looked up from the extension.
        /// GrantReadUriPermission lets the chosen viewer read the file. Any failure is logged and
        /// reported as CollaborationAttachmentError.
        /// </summary>
        public async void OpenCollabAttachments(string filePath,string extension)
        {
            try
            {
                var intent = new Intent();
                intent.SetAction(Intent.ActionView);
                string fileProvider = activity.ApplicationContext.PackageName + ".files";
                Java.IO.File file = new Java.IO.File(filePath);
                file.SetReadable(true);
                global::Android.Net.Uri photoURI = FileProvider.GetUriForFile(activity, fileProvider, file);
                string type = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
                intent.SetDataAndType(photoURI, type);
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset | ActivityFlags.GrantReadUriPermission);
                activity.StartActivity(Intent.CreateChooser(intent, Res.strings.open_file));
            }
            catch (System.Exception e)
            {
                Logger.Error(e.Message);
                await viewModel.ErrorHandler.HandleAsync(Error.CollaborationAttachmentError);
            }
        }

        /// <summary>
        /// Shows nothing when there is no activity or it is finishing.
        /// </summary>
        internal void DisplayFileTypeSupportError()
        {
            if (activity == null)
            {
                return;
            }

            if (!activity.IsFinishing)
            {
                AHInfoDialogFragment fragment = AHInfoDialogFragment.newInstance(false);
                fragment.ShowOneButtonDialog(activity, Res.strings.collaboration_file_type_error_title, Res.strings.collaboration_file_type_error_message, Res.strings.OK);
            }
        }

        public async void OpenFileChooserForAttachment(WebChromeClient.FileChooserParams fileChooserParams)
        {
            if (await IsStoragePermissionAvailableAsync())
            {
                Intent intent = fileChooserParams.CreateIntent();
                intent.AddCategory(Intent.CategoryOpenable);
                intent.SetType("*/*");
                Intent sequrityIntent = Intent.CreateChooser(intent, "File Chooser");
                activity.StartActivityForResult(sequrityIntent, CHOOSE_FILE_REQUESTCODE);
            }
        }

        /// <summary>
        /// Every result with the chooser's request code is forwarded, cancelled ones included, so
        /// the chrome client always gets its answer.
        /// </summary>
        public void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (requestCode == CHOOSE_FILE_REQUESTCODE)
            {
                fileChooserWebChromeClient.SetFileForAttachment(resultCode, data);
            }
        }

        public async Task UpdateEndPointIdForCollabUserAsync(string endPointId)
        {
            await viewModel.UpdateEndPointIdForCollabUserAsync(endPointId);
        }

        /// <summary>
        /// Stops the spinner and stores the registration id. It then clears the first-time and back
        /// flags, so later InitCollaborationAsync calls only check connectivity.
        /// </summary>
        public async Task UpdateRegIDForCollabUserAsync(string regID)
        {
            StopLoadingSpinner();
            await viewModel.UpdateRegIdForCollabUserAsync(regID);
            FinishIfAutoEnrollmentForUser();
        }

        private void FinishIfAutoEnrollmentForUser()
        {
            isApiFetchInProgress = false;
            isFirstTime = false;
            isBackNavigationButtonPressed = false;
            viewModel.IsCollabInitCompleted = true;
        }
        /// <summary>
        /// Unlike FinishIfAutoEnrollmentForUser, this keeps isFirstTime and the back flag, so the
        /// next InitCollaborationAsync still reruns init.
        /// </summary>
        public void OnCollaInitCompleted()
        {
            startedSpinner = false;
            isApiFetchInProgress = false;
            viewModel.IsCollabInitCompleted = true;
        }

        /// <summary>
        /// Retry calls RetryLoadingCollaboration and cancel calls CancelAndGoBackToHome. Nothing is
        /// shown without a live activity.
        /// </summary>
        internal void ShowDialogForRetryCancel()
        {
            if (activity == null)
            {
                return;
            }

            if (!this.activity.IsFinishing)
            {
                AHInfoDialogFragment fragment = AHInfoDialogFragment.newInstance(true);
                fragment.ShowTwoButtonDialog(this.activity, Res.errors.collaboration_load_error_title, Res.errors.collaboration_load_error_message, Res.strings.cancel, Res.strings.retry, RetryLoadingCollaboration, true, CancelAndGoBackToHome);
            }
        }

        /// <summary>
        /// Reuses the last spinnerText and resumes on the captured context after the retry.
        /// </summary>
        public async void RetryLoadingCollaboration()
        {
            if (ChangeConfigurationManager.Instance.IsDialogShowingForSecurity)
            {
                return;
            }
            Logger.Info("Collab View Retry Loading");
            StartLoadingSpinner(spinnerText);
            await viewModel.RetryAsync().ConfigureAwait(true);
        }
 
        /// <summary>
        /// Deletes the stored collaboration details before leaving. Passing true makes the next
        /// InitCollaborationAsync run the full init.
        /// </summary>
        private async void CancelAndGoBackToHome()
        {
            await viewModel.DeleteCollaborationDetailsFromDBAsync();
            OpenAlertsScreen(true);
        }

        public bool IsFileTypeSupported(string fileType)
        {
            return viewModel.IsFileTypeSupported(fileType);
        }

        /// <summary>
        /// Returns false after showing the custom storage-permission dialog whenever the status is
        /// anything other than Granted.
        /// </summary>
        public async Task<bool> IsStoragePermissionAvailableAsync()
        {
            if (await activity.GetAppPermissionAsync(Permission.Storage, BBCustomActionType.Collaboration) != PermissionStatus.Granted)
            {
                activity.CustomCollaborationStoragePermissionDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the UI thread: it records the back flag and, when online, tells the page to
        /// remove its session before invoking openAlertsAction. EvaluateJavascript exists from API
        /// 19, so older devices get the script as a javascript: URL instead.
        /// </summary>
        public void OpenAlertsScreen(bool isBackNavigationButtonPressed = false)
        {
            Logger.Info("Going back to Alerts Screen from Collaboration");
            
            RunOnUiThread(() =>
            {
                this.isBackNavigationButtonPressed = isBackNavigationButtonPressed;
                if(CrossConnectivity.Current.IsConnected)
                {
                    if((int)Build.VERSION.SdkInt >= 19)
                        collabWebView.EvaluateJavascript($"javascript:removeCollabSession()", null);
                    else
                        collabWebView.LoadUrl("javascript:removeCollabSession()");

                }
                openAlertsAction.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// A null or blank code is answered false without asking the view model.
        /// </summary>
        public bool IsApplicationSpecificErrorCode(string errorCode)
        {
            if (string.IsNullOrWhiteSpace(errorCode))
            {
                return false;
            }
            return this.viewModel.IsApplicationSpecificErrorCode(errorCode);
        }
        public void RunOnUiThread(Action action)
        {
            UiScheduler.Run(action);
        }
        public object ContextObject => this.Context;
    }
}
