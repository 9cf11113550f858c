namespace GarvaRel.Core.Android.Source.Screens.Media
{
    using GarvaRel.Core.Android.Source.Media;
    using GarvaRel.Shared.Media;
    using GarvaRel.Shared.Model;

    /// <summary>
    /// A factory to create an instance of <see cref="IMediaTask"/>.
    /// </summary>
    /// <seealso cref="GarvaRel.Shared.Media.IMediaTaskFactory" />
    public class MediaTaskFactory : IMediaTaskFactory
    {
        /// <summary>
        /// Creates an implementation of <see cref="IMediaTask" /> based on media parameters.
        /// </summary>
        /// <param name="mediaInfo">The media information.</param>
        /// <returns>
        /// An implementation of <see cref="IMediaTask" /> based on media parameters.
        /// </returns>
        public IMediaTask Create(ReportMediaInfo mediaInfo)
        {
            if (mediaInfo.Source == MediaSource.Gallery && mediaInfo.Type == MediaType.Video)
            {
                return new VideoEncodingMediaTask(mediaInfo);
            }

            return new NopMediaTask(mediaInfo);
        }
    }
}
