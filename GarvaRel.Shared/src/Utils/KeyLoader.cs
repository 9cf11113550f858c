/*
 * Reads and writes the raw key bytes in a file whose full path comes from the IFileManager
 * resolved through DiContainer.
 */
using System.IO;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Utils
{
    public class KeyLoader
    {
        /// <summary>
        /// The path is resolved once, when the static field is initialised, and stays fixed for the
        /// life of the process.
        /// </summary>
        private static readonly string KeyFilename = DiContainer.Default.Resolve<IFileManager>().GetFullFileName("ser.dat");


        public bool KeyExists => File.Exists(KeyFilename);

        public byte[] Load()
        {
            return File.ReadAllBytes(KeyFilename);
        }

        public void Save(byte[] key)
        {
            File.WriteAllBytes(KeyFilename, key);
            // After writing, the file manager is told about the newly created file.
            DiContainer.Default.Resolve<IFileManager>().HandleNewFile(KeyFilename);
        }
    }
}
