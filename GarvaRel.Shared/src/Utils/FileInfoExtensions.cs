using System.IO;
using GarvaRel.Shared.ErrorManagement;

namespace GarvaRel.Shared.Utils
{
    public static class FileInfoExtensions
    {
        /// <summary>
        /// The largest video a report may carry.
        /// </summary>
        public const long MaxVideoFileSize = 50L * 1024 * 1024;

        /// <summary>
        /// Throws VideoFileSize when the video is too large to send.
        /// </summary>
        public static void ValidateVideoSize(this FileInfo fileInfo)
        {
            if (fileInfo.Length > MaxVideoFileSize)
            {
                throw new GarvaRelException(Error.VideoFileSize);
            }
        }
    }
}
