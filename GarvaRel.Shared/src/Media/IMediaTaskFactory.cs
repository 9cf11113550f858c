using GarvaRel.Shared.Model;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// Factory to create managed media task
    /// </summary>
    public interface IMediaTaskFactory
    {
        /// <summary>
        /// Builds one media task for each media info.
        /// </summary>
        IMediaTask Create(ReportMediaInfo mediaInfo);
    }
}
