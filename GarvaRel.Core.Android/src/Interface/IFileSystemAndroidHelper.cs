using System.Threading.Tasks;
using Android.Graphics;
using Android.Media;
using Android.Widget;
using GarvaRel.Shared.Model;
using Java.IO;

namespace GarvaRel.Core.Android.Source.Interface
{
    public interface IFileSystemAndroidHelper
    {
        /// <summary>
        /// Sets the video path.
        /// </summary>
        void SetVideoPath(VideoView videoView, string path);

        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <returns>File object.</returns>
        /// <param name="filePath">File path.</param>
        File GetFile(string filePath);

        /// <summary>
        /// Gets the file in given directory.
        /// </summary>
        /// <returns>The file.</returns>
        /// <param name="file">Directory.</param>
        /// <param name="fileName">File name.</param>
        File GetFile(File file, string fileName);

        /// <summary>
        /// Creates the directory for pictures.
        /// </summary>
        /// <returns>Directory file.</returns>
        File CreateDirectoryForPictures();

        /// <summary>
        /// Gets the bitmap.
        /// </summary>
        /// <returns>Bitmap of the file.</returns>
        /// <param name="fullFileName">Name of the file.</param>
        Bitmap GetBitmap(string fullFileName);

        /// <summary>
        /// Takes a full file name, like GetBitmap.
        /// </summary>
        void RefreshBitmap(string fullFileName);

        /// <summary>
        /// Loads the bitmap asynchronous.
        /// </summary>
        /// <returns>Bitmap.</returns>
        /// <param name="fileName">Image file name.</param>
        Task<Bitmap> LoadBitmapAsync(string fileName);

        /// <summary>
        /// Loads the bitmap.
        /// </summary>
        /// <returns>Bitmap.</returns>
        /// <param name="fullFileName">Image file name.</param>
        /// <param name="options">Decoding options.</param>
        Bitmap LoadBitmap(string fullFileName, BitmapFactory.Options options);
        /// <summary>
        /// compressionRate is passed with the chosen format and saves to path.
        /// </summary>
        void CompressAndSaveImage(Bitmap bm, string path, int compressionRate, Bitmap.CompressFormat format);

        /// <summary>
        /// Creates the file.
        /// </summary>
        /// <param name="dirName">Directory name.</param>
        /// <param name="name">File name.</param>
        File CreateFile(string dirName, string name);

        /// <summary>
        /// Validates the size of the video.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="maxAllowedFileSize">Maximum allowed file size.</param>
        void ValidateVideoSize(string filePath, long maxAllowedFileSize);

        /// <summary>
        /// Saves media in secure container
        /// </summary>
        /// <param name="pathOfOriginal">The full original path of the file</param>
        /// <param name="mediaType">The media type of the file</param>
        string SaveFileInSecureContainer(string pathOfOriginal, MediaType mediaType);

        /// <summary>
        /// Gets the temp file.
        /// </summary>
        /// <returns>The temp file.</returns>
        /// <param name="fileName">File name.</param>
        File GetTempFile(string fileName);

        /// <summary>
        /// Gets whether file is in secured container
        /// </summary>
        /// <returns>True of False</returns>
        bool IsFileInSecuredContainer();

        /// <summary>
        /// Returns the size of the file at filePath as a long, the same type as the limit passed to
        /// ValidateVideoSize.
        /// </summary>
        long GetFileSize(string filePath);
    }
}
