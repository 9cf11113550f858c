/*
 * On iOS, rewrites every ReportMediaInfo's Path and ThumbnailPath so they point into the current
 * working documents folder while keeping the same file name. Because ShouldRunOnEveryUpgrade is
 * true, it is considered on each upgrade, not just once. A failure on one row is logged and the
 * remaining rows are still processed.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using global::Shared.Interface;
using SQLite;

namespace GarvaRel.Shared.Db.Upgrade
{
    public class UpgradeReportMediaInfo : DbMigrationStrategy
    {
        /// <summary>
        /// Rerunning is harmless: rebasing a path that already points into the working documents
        /// folder gives the same path.
        /// </summary>
        public override bool ShouldRunOnEveryUpgrade => true;

        public override string Name => "Upgrade media info";

        public override bool Init(SQLiteConnection db)
        {
            if (DiContainer.Default.Resolve<IEnvironment>().PlatformName().Equals("iOS"))
                return true;

            Log("Not needed on Android, will not run");
            return false;
        }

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
                        // A null Path or ThumbnailPath throws in Path.Combine and is caught below,
                        // so that row keeps its old values.
                        reportMediaInfo.Path = BuildPath(reportMediaInfo.Path);
                        reportMediaInfo.ThumbnailPath = BuildPath(reportMediaInfo.ThumbnailPath);
                        await dao.Update(reportMediaInfo);
                    }
                    catch (Exception e)
                    {
                        Log($"Failed to import media path for media info with id {reportMediaInfo.Id}: " + e);
                    }
                }
            }
        }
    }
}
