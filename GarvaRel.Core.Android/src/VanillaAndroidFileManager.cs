/*
 * Copies a local file into a folder the user picks through the Android Storage Access Framework. A
 * call without a folder URI opens the system tree picker and returns IN_PROGRESS; the activity
 * result handler must obtain the chosen tree URI and call again. If a file with that name exists,
 * the caller's callback decides: 0 means replace, and any other value cancels. Replacing deletes
 * the existing document, creates a new one and streams the bytes into it.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Provider;
using AndroidX.DocumentFile.Provider;
using GarvaRel.Core.Android.Source.FileSystem;
using GarvaRel.Shared;
using GarvaRel.Shared.FileManager;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using Uri = Android.Net.Uri;

namespace GarvaRel.Core.Android.Source
{
    public class VanillaAndroidFileManager : BaseFileManager
    {
        /// <summary>
        /// Does nothing for new files.
        /// </summary>
        public override void HandleNewFile(string filePath)
        {
        }

        /// <summary>
        /// Returns kilobytes, truncated, as computed by the file-system helper.
        /// </summary>
        public override long GetFileSize(string filePath)
        {
            VanillaAndroidFileSystemHelper fileSystemHelper = new VanillaAndroidFileSystemHelper();
            return fileSystemHelper.GetFileSize(filePath);
        }

        public override async Task<FileCopyStatus> CopyFileAsync(string sourceFilePath, string destFileName, Action refreshUI, Action initializeDownloading, Func<string, Task<int>> fileAlreadyExistAsync, string directoryUriString = null, string mediaMimeType = null)
        {
            // With no folder chosen yet, the picker opens and the caller gets IN_PROGRESS;
            // the copy runs only on a later call made with the returned tree URI.
            if (string.IsNullOrEmpty(directoryUriString))
            {
                 LaunchDirectoryPickerActivity();
                return FileCopyStatus.IN_PROGRESS;
            }

            var uri = Uri.Parse(directoryUriString);
            // The tree URI comes from the picker result. FindFile then looks the name up among
            // that folder's documents.
            var directoryPath = DocumentFile.FromTreeUri(Application.Context, uri);
            DocumentFile destFile = directoryPath.FindFile(destFileName);
            if (destFile != null && destFile.Exists())
            {
                // update UI so that file is visible in the list
                refreshUI?.Invoke();

                // fileAlreadyExistAsync is invoked without a null check, so it must be supplied
                // whenever the file already exists. Only 0 continues.
                var result = await fileAlreadyExistAsync.Invoke(destFileName);

                if(result == 0)
                {
                    // initializeDownloading runs only on the replace path. A new file goes
                    // straight to the copy without it.
                    initializeDownloading?.Invoke();//start downloading=true
                    return await CreateAndCopyFileAsync(sourceFilePath, directoryPath, destFile, destFileName, mediaMimeType);
                }
                else
                {
                    return FileCopyStatus.CANCEL;
                }
            }
            else
            {
                return await CreateAndCopyFileAsync(sourceFilePath, directoryPath, destFile, destFileName, mediaMimeType);
            }
        }

        private async Task<FileCopyStatus> CreateAndCopyFileAsync(string sourceFilePath, DocumentFile directoryPath, DocumentFile destinationFile, string destFileName, string mimeType)
        {
            // The existing document is deleted before a new one is created, so the folder ends up
            // with one file of that name rather than a renamed duplicate.
            destinationFile?.Delete();
            destinationFile = directoryPath.CreateFile(mimeType, destFileName);
            return await CopyToAsync(destinationFile.Uri, sourceFilePath);
        }

        private async Task<FileCopyStatus> CopyToAsync(Uri uri, string sourceFilePath)
        {
            try
            {
                // The source stream and the content-resolver output stream are both disposed by
                // the using blocks, even when the copy throws.
                using (FileStream sourceFile = File.OpenRead(sourceFilePath))
                {
                    using (Stream destinationFile = Application.Context.ContentResolver.OpenOutputStream(uri))
                    {
                        await sourceFile.CopyToAsync(destinationFile);
                        return FileCopyStatus.SUCCESS;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("Exception in copying file " + e.Message);
                // Every failure, including write errors, is reported as FAILURE.
                return FileCopyStatus.FAILURE;
            }
        }

        private void LaunchDirectoryPickerActivity()
        {
            // Opens the system folder picker and asks for read permission on the chosen tree.
            // ExtraInitialUri only suggests where the picker starts.
            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            Uri uri = Uri.Parse("content://com.android.externalstorage.documents/tree/home:");
            intent.PutExtra(DocumentsContract.ExtraInitialUri, uri);
            // REQUEST_OPEN_DOCUMENT_TREE (112) is the request code; the activity result handler must check for the same value
            // to receive the chosen tree.
            Xamarin.Essentials.Platform.CurrentActivity.StartActivityForResult(intent, Constants.REQUEST_OPEN_DOCUMENT_TREE);
        }
    }
}
