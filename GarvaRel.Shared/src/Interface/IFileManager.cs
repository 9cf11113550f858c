/*
 * Host file storage contract: names and sizes, saving, deletion of FileEntry records, and copying.
 * HTTP responses can be written to files, and files read back as StreamContent for upload, with an
 * isVideoFile flag defaulting to false.
 */
using System.Net.Http;
using System.Threading.Tasks;
using GarvaRel.Shared.FileManager;
using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Interface
{
    /// <summary>
    /// Various services provides by the host.
    /// </summary>
    public interface IFileManager
    {
        string FilePath { get; }
        string GetFullFileName(string fileName);
        string SaveFile(string tempPath, string destFileName);
        /// <summary>
        /// The copy reports back through callbacks. fileAlreadyExistAsync receives a string and
        /// returns an int, and the FileCopyStatus result can be DO_NOT_OVERRIDE or CANCEL as well
        /// as SUCCESS or FAILURE.
        /// </summary>
        Task<FileCopyStatus> CopyFileAsync(string sourceFilePath, string destFileName, System.Action refreshUI, System.Action initializeDownloading, System.Func<string, Task<int>> fileAlreadyExistAsync, string directoryUriString = null, string mediaMimeType = null);
        void DeleteFileEntry(FileEntry fileEntry);
        void HandleNewFile(string filePath);
        long GetFileSize(string filePath);
        string GetFileName(string filePath);
        Task<bool> CopyHttpResponseToFileAsync(object response, string filePath, bool isVideoFile = false);
        StreamContent GetStreamContent(string filePath, bool isVideoFile = false);
    }
}
