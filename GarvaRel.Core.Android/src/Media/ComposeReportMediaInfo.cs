/*
 * Holds a flat set of report media fields, which WriteData fills from a ReportMediaInfo.
 */
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;

namespace GarvaRel.Core.Android.Source.Media
{
    public class ComposeReportMediaInfo
    {
        public int ReportId { get; set; }

        public MediaType MimeType { get; set; }

        public string ThumbnailPath { get; set; }

        public string OriginalPath { get; set; }

        public string Path { get; set; }

        public MediaStatus MediaStatus { get; set; }

        public MediaSource Source { get; set; }

        public string GDPath { get; set; }

        public ProcessingInfo ProcessingInfo { get; set; }

        /// <summary>
        /// Overwrites all nine properties, so nothing from an earlier call remains. The source's
        /// Type and Status go into MimeType and MediaStatus, and the other properties keep their
        /// names.
        /// </summary>
        internal void WriteData(ReportMediaInfo info)
        {
            ReportId = info.ReportId;
            MimeType = info.Type;
            OriginalPath = info.OriginalPath;
            Path = info.Path;
            ThumbnailPath = info.ThumbnailPath;
            MediaStatus = info.Status;
            Source = info.Source;
            GDPath = info.GDPath;
            ProcessingInfo = info.ProcessingInfo;
        }
    }
}
