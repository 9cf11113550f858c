/*
 * Base IFileManager that keeps files in the environment's working folder. Saving moves a temporary
 * file in under a given name and then calls the platform's HandleNewFile. Copying, sizing and
 * new-file handling that differ per platform are left abstract. Plain stream copies and HTTP
 * downloads are done here.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using Shared.Interface;

namespace GarvaRel.Shared.FileManager
{
    public abstract class BaseFileManager : IFileManager
    {
        /// <summary>
        /// Resolved from the container on every access, so all paths follow the current working
        /// folder.
        /// </summary>
        public virtual string FilePath => DiContainer.Default.Resolve<IEnvironment>().WorkingFolderPath();

        public virtual void DeleteFileEntry(FileEntry fileEntry)
        {
            File.Delete(Path.Combine(FilePath, fileEntry.FileName));
        }

        public virtual string GetFullFileName(string fileName)
        {
            return Path.Combine(FilePath, fileName);
        }

        public virtual string SaveFile(string tempPath, string destFileName)
        {
            string destPath = Path.Combine(FilePath, destFileName);
            //File.Move() doesn't overwrite if the file already exists.
            if (File.Exists(destPath))
            {
                File.Delete(destPath);
            }

            File.Move(tempPath, destPath);
            // Runs after the move, with the full destination path.
            HandleNewFile(destPath);

            // Returns the bare name, not the full path. FileEntry stores this name and rebuilds
            // the path through GetFullFileName.
            return destFileName;
        }

        public virtual string GetFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public abstract Task<FileCopyStatus> CopyFileAsync(string sourceFilePath, string destFileName,
            Action refreshUI, Action initializeDownloading, Func<string, Task<int>> fileAlreadyExistAsync, string directoryUriString = null,
            string mediaMimeType = null);

        public abstract void HandleNewFile(string filePath);

        public virtual async Task<bool> CopyHttpResponseToFileAsync(object response, string filePath,
            bool isVideoFile = false)
        {
            bool isCopied = false;

            // Any other response object leaves the file untouched and returns false.
            if (response is HttpResponseMessage)
            {
                // File.Create truncates an existing file, so no trailing bytes of a longer
                // old file remain.
                using (var writer = File.Create(filePath))
                {
                    await (response as HttpResponseMessage).Content.CopyToAsync(writer);
                    isCopied = true;
                }
            }

            return isCopied;
        }

        public virtual StreamContent GetStreamContent(string filePath, bool isVideoFile = false)
        {
            try
            {
                // The returned content owns the open file stream, so disposing the content closes
                // the file. On failure the method returns null.
                return new StreamContent(File.OpenRead(filePath));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Data);
            }

            return null;
        }

        public abstract long GetFileSize(string filePath);

        public async Task<FileCopyStatus> CopyFileAsync(string sourceFilePath, string destFilePath)
        {
            try
            {
                // Deleted first because File.OpenWrite does not truncate: copying a shorter source
                // over a longer existing file would leave its old trailing bytes.
                if (File.Exists(destFilePath))
                {
                    File.Delete(destFilePath);
                }
                using (FileStream sourceFile = File.OpenRead(sourceFilePath))
                {
                    using (FileStream destinationFile = File.OpenWrite(destFilePath))
                    {
                        await sourceFile.CopyToAsync(destinationFile);
                        return FileCopyStatus.SUCCESS;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Exception in copying file " + ex.Message);
                // Any failure, including a missing source, is logged and reported as FAILURE
                // instead of thrown.
                return FileCopyStatus.FAILURE;
            }
        }
    }
}
