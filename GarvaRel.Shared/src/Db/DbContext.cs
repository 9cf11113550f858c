/*
 * Keeps one process-wide SQLite async connection, built by InitDbPath from a caller-supplied path.
 * DbConnection returns null until InitDbPath has run. DatabaseFilePath separately names a database
 * file in the working folder that the DI container supplies.
 */
using Res;
using System.IO;
using GarvaRel.Shared.Utils;
using Shared.Interface;

namespace GarvaRel.Shared.Db
{
    public static class DbContext
    {
        private static string dbPath;
        private static SQLite.SQLiteAsyncConnection dbConnection;

        public static SQLite.SQLiteAsyncConnection DbConnection ()
        {
            return dbConnection;
        }

        public static void InitDbPath (string path)
        {
            dbPath = path;
            // Calling InitDbPath again swaps the shared connection for every later caller of
            // DbConnection.
            dbConnection = new SQLite.SQLiteAsyncConnection (dbPath, false);
        }

        public static string DatabaseFilePath {
            get {
                return Path.Combine (DiContainer.Default.Resolve<IEnvironment> ().WorkingFolderPath(), "GarvaRel.db");
            }
        }
    }
}
