/*
 * iOS-only migration that copies the legacy NativeAbsolutePath and NativeThumbnailURL columns into
 * each ReportMediaInfo's Path and ThumbnailPath. Both paths are moved into the local working
 * documents folder. Init allows the run only on iOS and only when the NativeThumbnailURL column
 * still exists, and Upgrade checks the platform again. Each row is read with its own scalar
 * queries and saved through IDao. A failure on one row is logged and the loop continues.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using SQLite;
using global::Shared.Interface;

namespace GarvaRel.Shared.Db.Upgrade
{
    public class UpgradeFromV3_0_0ReportMediaInfo : DbMigrationStrategy
    {
        public override string Name => "Upgrade media info from v3.0.0";

        public override bool Init(SQLiteConnection db)
        {
            if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("iOS"))
                return ColumnsExist(db, "report_media_info", "NativeThumbnailURL");

            Log("Not needed on Android and macOS, will not run");
            return false;
        }

        /// <summary>
        /// Keeps only the file name and places it under the working documents path; for example,
        /// "/var/x/photo.jpg" becomes WorkingDocumentsPath()/photo.jpg. A null input makes
        /// Path.Combine throw, and Upgrade catches that for the row.
        /// </summary>
        static string BuildPath(string originalPath)
        {
            // The path is coming from another machine
            var filename = Path.GetFileName(originalPath);
            var localPath = Path.Combine(DiContainer.Default.Resolve<IEnvironment>().WorkingDocumentsPath(), filename);
            return localPath;
        }

        public override async Task Upgrade()
        {
            // Hard code to iOS because these field types dont exist for android
             if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("iOS"))
             {
                var dao = DiContainer.Default.Resolve<IDao>();

                var allMediaInfos = await dao.LoadAll<ReportMediaInfo>();
                foreach (var reportMediaInfo in allMediaInfos)
                {
                    try
                    {
                        // Using dedicated type because of FreezeFileUri attribute ignored in base type
                        var fields = new DeprecatedReportMediaInfoFields
                        {
                            NativeAbsolutePath = await dao.ExecuteScalarAsync<string>(
                                "select NativeAbsolutePath from report_media_info where Id =? ",
                                reportMediaInfo.Id),
                            NativeThumbnailURL = await dao.ExecuteScalarAsync<string>(
                                "select NativeThumbnailURL from report_media_info where Id =? ",
                                reportMediaInfo.Id)
                        };

                        // Both legacy values are read before either property is changed. If one
                        // path fails to build, dao.Update is never reached and the row is left as
                        // it was.
                        reportMediaInfo.Path = BuildPath(fields.NativeAbsolutePath);
                        reportMediaInfo.ThumbnailPath = BuildPath(fields.NativeThumbnailURL);
                        await dao.Update(reportMediaInfo);
                    }
                    catch (Exception e)
                    {
                        Log($"Failed to import media path for media info with id {reportMediaInfo.Id}: " + e);
                    }
                }
            }
        }

        public class DeprecatedReportMediaInfoFields
        {
            public string NativeThumbnailURL { get; set; }
            public string NativeUriString { get; set; }
            public string NativeAbsolutePath { get; set; }
        }
    }
}
