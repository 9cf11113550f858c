/*
 * Downloads alert attachments and tracks their progress for the view. OpenMediaFromAlert fetches a
 * main or thumbnail file and hands its path and media type to the caller's presenter; the fetch
 * can be cancelled through the token field. The download path starts in OnDownloadButtonClick. It
 * stores the UI callbacks in fields, marks the media id InPrgress in a static dictionary shared by
 * all instances, fetches the file and copies it through IFileManager. The copy status then becomes
 * a Ready or Failed entry plus a dialog. IsDownloadCompleted reads that dictionary, so every UI
 * refresh reports whether any tracked download is still running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Plugin.Connectivity;
using Res;
using Error = GarvaRel.Shared.ErrorManagement.Error;
using Action = System.Action;
using MediaInfo = GarvaRel.Shared.Media.MediaInfo;

namespace GarvaRel.Shared.ViewModel
{
    public class PresentMediaViewModel : ViewModel
    {
        /// <summary>
        /// Keyed by media id. Entries are set only to InPrgress, Ready or Failed here and stay
        /// until Clear, so an id that is downloaded again simply overwrites its state.
        /// </summary>
        public static Dictionary<string, MediaInfo.MediaStatus> downloadableMediaDictionary = new Dictionary<string, MediaInfo.MediaStatus>();
        /// <summary>
        /// One source for the instance; it is replaced after each cancellation, so later
        /// OpenMediaFromAlert calls on this instance get a fresh token.
        /// </summary>
        private CancellationTokenSource token;

        /// <summary>
        /// Set by OnDownloadButtonClick and called with IsDownloadCompleted(), which is true when
        /// no tracked entry is InPrgress. It is null until the first button click, hence the ?. at
        /// every call.
        /// </summary>
        private Action<bool> UpdateUIAction;
        /// <summary>
        /// Passed to IFileManager, and invoked before a retry so the view can show the download as
        /// started again.
        /// </summary>
        private Action InitializeDownloading;

        public PresentMediaViewModel()
        {
            this.token = new CancellationTokenSource();
        }

        public void Clear()
        {
            // Empties the static dictionary, which clears the state for every instance, not just
            // this one.
            downloadableMediaDictionary.Clear();
        }
        
        /// <summary>
        /// Saved by GetAttachmentFileAsync so HandleDirectorySelectionAsync can repeat the copy
        /// into a chosen directory. A successful fetch must come first, or that copy gets a null
        /// source.
        /// </summary>
        private string SourceFilePath { get; set; }

        private string MediaMimeType { get; set; }
        
        public async void OpenMediaFromAlert(int organizationId, string remoteId, string mediaId, AlertAttachmentFileDownloader.AlertAttachmentFileType attachmentType, Action<string, MediaType> PresentMedia)
        {
            // The busy indicator stays up for the whole fetch, including the error handling. The
            // using block releases it even when an exception is caught.
            using (await CreateBusyIndicator(""))
            {
                try
                {
                    AlertAttachmentFile file = null;
                    // Any other attachment type only logs. The file stays null, so PresentMedia is
                    // not called and no error dialog appears.
                    if (attachmentType == AlertAttachmentFileDownloader.AlertAttachmentFileType.MainMedia)
                    {
                        file = await OrganizationConnection.Instance.GetMediaProvider(organizationId)
                            .GetAlertMainMediaAsync(remoteId, mediaId, token.Token);
                    }
                    else if (attachmentType == AlertAttachmentFileDownloader.AlertAttachmentFileType.ThumbnailMedia)
                    {
                        file = await OrganizationConnection.Instance.GetMediaProvider(organizationId)
                            .GetAlertThumbnailMediaAsync(remoteId, mediaId, token.Token);
                    }
                    else
                    {
                        Logger.Error("File type of the Media file is not MainMedia or ThumbnailMedia");
                    }

                    if (file != null)
                    {
                        // The media type is derived from the MIME type, with the file name passed
                        // alongside to ToMediaType.
                        PresentMedia(file.MainMediaFullFileName, file.MainMimeType.ToMediaType(file.MainFileName));                       
                    }
                }
                catch (OperationCanceledException)
                {
                    // A fetch cancelled through the token only logs, while every other failure
                    // reports NotFound to the user.
                    Logger.Verbose("Media Downloading from Alert of media cancelled");
                }
                catch (Exception ex)
                {
                    Logger.Warn("Error in downloading alert attachment " + ex?.ToString());
                    await ErrorHandler.HandleAsync(Error.NotFound);
                }
            }
        }

        public void CancelDownloadMedia()
        {
            token.Cancel();
            token = new CancellationTokenSource();
        }

        public bool IsDownloadCompleted()
        {
            // Returns false at the first InPrgress entry. An empty dictionary, or one holding only
            // Ready and Failed entries, counts as completed.
            foreach (var item in downloadableMediaDictionary)
            {
                if (item.Value == MediaInfo.MediaStatus.InPrgress)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsDownloadableFileType(MediaType mediaType)
        {
            // Only Xml, Kml and Html count as downloadable. GetButtonText shows download_file for
            // them and open_file for every other type.
            return mediaType == MediaType.Xml || mediaType == MediaType.Kml || mediaType == MediaType.Html;
        }

        public string GetButtonText(MediaType mediaType)
        {
            return IsDownloadableFileType(mediaType) ? Res.strings.download_file : Res.strings.open_file;
        }

        public async void OnDownloadButtonClick(int organizationId, string remoteId, string mediaId, string fileName, Action<bool> updateUIAction, Action initializeDownloading)
        {
            // Stored first because the offline branch and every later step of this download,
            // including retries and dialogs, report through these fields. A second click replaces
            // the callbacks of the first.
            this.UpdateUIAction = updateUIAction;
            this.InitializeDownloading = initializeDownloading;
            if (CrossConnectivity.Current.IsConnected)
            {
                // Adds a first download or overwrites a Failed or Ready entry, so a repeat click
                // marks the id InPrgress again.
                if (!downloadableMediaDictionary.ContainsKey(mediaId))
                {
                    downloadableMediaDictionary.Add(mediaId, MediaInfo.MediaStatus.InPrgress);
                }
                else
                {
                     downloadableMediaDictionary[mediaId] = MediaInfo.MediaStatus.InPrgress;
                }
                await GetAttachmentFileAsync(organizationId, remoteId, mediaId, fileName);
            }
            else
            {
                // Offline, no entry is touched, so the UI receives the current completion state of
                // earlier downloads.
                ErrorHandler.Handle(Error.CannotConnect);
                UpdateUIAction?.Invoke(IsDownloadCompleted());
            }
        }

        private async Task GetAttachmentFileAsync(int organizationId, string remoteId, string mediaId, string fileName)
        {
            try
            {
                var file = await OrganizationConnection.Instance.GetMediaProvider(organizationId)
                    .GetAlertMainMediaAsync(remoteId, mediaId);

                if (file != null)
                {
                    // Kept for HandleDirectorySelectionAsync, which copies the same file again
                    // into a directory the user picks.
                    SourceFilePath = file.MainMediaFullFileName;
                    MediaMimeType = file.MainMimeType;
                    // The copy status drives the dictionary entry. For example, SUCCESS becomes
                    // Ready with a success dialog, and FAILURE goes to ShowErrorMessageAsync.
                    var status = await CopyFileAsync(file.MainMediaFullFileName, fileName);
                    await HandleFileCopyStatusAsync(organizationId, remoteId, mediaId, fileName, status);
                }
                else
                {
                    // A null file, a cancellation and any exception all end in the same Failed
                    // state and retry dialog.
                    await ShowErrorMessageAsync(organizationId, remoteId, mediaId, fileName);
                }
            }
            catch (OperationCanceledException)
            {
                Logger.Verbose("Media Downloading from Alert of media cancelled");
                await ShowErrorMessageAsync(organizationId, remoteId, mediaId, fileName);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in downloading new attachment " + ex?.ToString());
                await ShowErrorMessageAsync(organizationId, remoteId, mediaId, fileName);
            }
        }

        public async Task HandleFileCopyStatusAsync(int organizationId, string remoteId, string mediaId, string fileName, FileCopyStatus status)
        {
            switch (status)
            {
                case FileCopyStatus.SUCCESS:
                    // The one-second pause comes before the entry flips to Ready and RefreshUI
                    // reports the new state; the success dialog is shown last.
                    await Task.Delay(1000);
                    downloadableMediaDictionary[mediaId] = MediaInfo.MediaStatus.Ready;
                    RefreshUI();
                    await ShowFileDownloadStatusDialogAsync(Error.Ok, fileName);
                    break;
                case FileCopyStatus.FAILURE:
                    await ShowErrorMessageAsync(organizationId, remoteId, mediaId, fileName);
                    break;
                // Declining the overwrite or cancelling counts as finished, so the entry turns
                // Ready without a dialog.
                case FileCopyStatus.DO_NOT_OVERRIDE:
                case FileCopyStatus.CANCEL:
                    downloadableMediaDictionary[mediaId] = MediaInfo.MediaStatus.Ready;
                    RefreshUI();
                    break;
                // The entry stays InPrgress and no UI refresh happens; only a later status passed
                // to this method changes it.
                case FileCopyStatus.IN_PROGRESS:
                    break;
                default:
                    Logger.Error("Unknown status type: " + status.ToString());
                    break;
            }
        }

        private async Task ShowErrorMessageAsync(int organizationId, string remoteId, string mediaId, string fileName)
        {
            await Task.Delay(1000);
            // Marked Failed before the dialog, so the view already shows the failure while the
            // user decides.
            downloadableMediaDictionary[mediaId] = MediaInfo.MediaStatus.Failed;
            UpdateUIAction?.Invoke(IsDownloadCompleted());
            var status = await ShowFileDownloadStatusDialogAsync(Error.MobileFileDownloadingError, fileName);
            // A result of 0 restarts the whole fetch and copy through GetAttachmentFileAsync. If
            // that fails again, this method runs again, so retries repeat until the dialog returns
            // something else.
            if (status == 0)
            {
                InitializeDownloading?.Invoke();
                await GetAttachmentFileAsync(organizationId, remoteId, mediaId, fileName);
            }
        }

        private async Task<FileCopyStatus> CopyFileAsync(string sourceFilePath, string destFileName, string directoryUriString = null, string mimeType = null)
        {
            // IFileManager is resolved on each copy. RefreshUI, InitializeDownloading and
            // FileAlreadyExistAsync go in as callbacks. The directory and MIME type are null on
            // the first attempt and are filled on the HandleDirectorySelectionAsync path.
            var fileManager = DiContainer.Default.Resolve<IFileManager>();
            return await fileManager.CopyFileAsync(sourceFilePath, destFileName, RefreshUI, InitializeDownloading, FileAlreadyExistAsync, directoryUriString, mimeType);
        }

        private void RefreshUI()
        {
            UpdateUIAction?.Invoke(IsDownloadCompleted());
        }

        /// <summary>
        /// Lets IFileManager ask the user about an existing file; the dialog result goes back to it
        /// as this task's value.
        /// </summary>
        public async Task<int> FileAlreadyExistAsync(string filename)
        {
            return await ShowFileDownloadStatusDialogAsync(Error.FileAlreadyExists, filename);
        }

        public async Task HandleDirectorySelectionAsync(int organizationId, string remoteId, string mediaId, string filename, string directoryUriString)
        {
            // A null or empty directory is handled as CANCEL, so the entry becomes Ready without
            // any copy.
            if (String.IsNullOrEmpty(directoryUriString))
            {
                await HandleFileCopyStatusAsync(organizationId, remoteId, mediaId, filename, FileCopyStatus.CANCEL);
            }
            else
            {
                var status = await CopyFileAsync(SourceFilePath, filename, directoryUriString, MediaMimeType);
                await HandleFileCopyStatusAsync(organizationId, remoteId, mediaId, filename, status);
            }
        }

        private async Task<int> ShowFileDownloadStatusDialogAsync(Error error, string fileName)
        {
            // Ok gives a one-button success dialog. FileAlreadyExists offers cancel and replace,
            // with a callback that refreshes the UI. Every other error shows the download-error
            // dialog with cancel and retry.
            if (error == Error.Ok)
            {
                return await ShowDialogAsync(new DialogModel(strings.file_download_success_title, string.Format(strings.file_download_success_message, fileName), new[] { strings.OK }));
            }
            else if (error == Error.FileAlreadyExists)
            {
                return await ShowDialogAsync(new DialogModel(errors.file_already_exists_title, string.Format(errors.file_already_exists_message, fileName), new[] { strings.cancel, strings.replace }, () => { UpdateUIAction?.Invoke(IsDownloadCompleted()); }));
            }
            else
            {
                return await ShowDialogAsync(new DialogModel(errors.mobile_file_downloading_error_title, string.Format(errors.mobile_file_downloading_error_message, fileName), new[] { strings.cancel, strings.retry }));
            }
        }

        public async Task<MediaInfo.MediaStatus> GetDownloadStatus(int organizationId, string mediaID)
        {
            // Delegates to the organization's media provider; the static dictionary is not
            // consulted.
            return await OrganizationConnection.Instance.GetMediaProvider(organizationId).GetAlertAttachmentMediaDownloadStatus(mediaID);
        }
    }
}
