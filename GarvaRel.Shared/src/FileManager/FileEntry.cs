/*
 * Database row naming a file in the working folder. The file manager supplies the full path and,
 * in the two-argument constructor, moves the temporary file into place.
 */
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.FileManager
{
    [Table("file_entry")]
    public class FileEntry : EntityWithAssociations
    {
        public string FileName { get; set; }

        public string FullFileName
        {
            get
            {
                IFileManager fileManager = DiContainer.Default.Resolve<IFileManager>();
                return fileManager.GetFullFileName(FileName);
            }
        }

        public FileEntry()
        {

        }
        /// <summary>
        /// Moves the file at construction time, before any insert; the stored FileName is whatever
        /// SaveFile returns.
        /// </summary>
        public FileEntry(string tempFileName, string newFileName)
        {
            IFileManager fileManager = DiContainer.Default.Resolve<IFileManager>();
            FileName = fileManager.SaveFile(tempFileName, newFileName);
        }

        public override void AfterInsert(ISQLiteConnectionWrapper db)
        {
            base.AfterInsert(db);
            db.Add(this);
        }

        public override void AfterDelete(ISQLiteConnectionWrapper db)
        {
            db.Delete(this);
            base.AfterDelete(db);
        }
    }
}
