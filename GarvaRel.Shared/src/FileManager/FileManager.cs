/*
 * Static helpers that place, resolve and delete files in the working folder without an
 * IFileManager instance. The folder is resolved from the container on each call, and each saved
 * file is announced to the registered IFileHandler.
 */
using System.IO;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using Shared.Interface;

namespace GarvaRel.Shared.FileManager
{
    public static class FileManager
    {
        public static string GetFullFileName(string fileName)
        {
            return Path.Combine(DiContainer.Default.Resolve<IEnvironment>().WorkingFolderPath(), fileName);
        }

        /// <summary>
        /// Same move sequence as BaseFileManager.SaveFile, but the new-file hook goes to
        /// IFileHandler.OnNewFile rather than to a subclass.
        /// </summary>
        public static string SaveFile(string tempPath, string destFileName)
        {
            string destPath = Path.Combine(DiContainer.Default.Resolve<IEnvironment>().WorkingFolderPath(), destFileName);
            //File.Move() doesn't overwrite if the file already exists.
            if (File.Exists(destPath))
            {
                File.Delete(destPath);
            }

            File.Move(tempPath, destPath);
            FileManager.HandleNewFile(destPath);

            return destFileName;
        }

        public static void DeleteFileEntry(FileEntry fileEntry)
        {
            File.Delete(Path.Combine(DiContainer.Default.Resolve<IEnvironment>().WorkingFolderPath(), fileEntry.FileName));
        }

        public static void HandleNewFile(string filePath)
        {
            DiContainer.Default.Resolve<IFileHandler>().OnNewFile(filePath);
        }
    }
}
