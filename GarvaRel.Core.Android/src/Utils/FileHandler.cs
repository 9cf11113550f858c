/*
 * Implements IFileHandler with a new-file callback whose body is empty.
 */
namespace GarvaRel.Core.Android.Source.Utils
{
    using GarvaRel.Shared.FileManager;

    public class FileHandler : IFileHandler
    {
        public void OnNewFile(string filePath)
        {
        }
    }
}
