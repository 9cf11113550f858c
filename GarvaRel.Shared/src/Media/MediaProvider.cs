/*
 * Gives the screens an async face over the media repository. The two getters choose the attachment
 * file type and pass the alert id, media id and token on. The status call wraps the repository's
 * synchronous answer in a completed task.
 */
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using static GarvaRel.Shared.Media.AlertAttachmentFileDownloader;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// What the screens ask for an alert attachment: its media or thumbnail on the device, and
    /// how its download stands.
    /// </summary>
    public class MediaProvider
    {
        private readonly MediaRepository repository;

        public MediaProvider(MediaRepository repository)
        {
            this.repository = repository;
        }

        public Task<AlertAttachmentFile> GetAlertMainMediaAsync(string alertRemoteId, string mediaId, CancellationToken token = default(CancellationToken))
        {
            // Gives null when the repository finds no attachment for this alert and id.
            return repository.GetAsync(alertRemoteId, mediaId, AlertAttachmentFileType.MainMedia, token);
        }

        public Task<AlertAttachmentFile> GetAlertThumbnailMediaAsync(string alertRemoteId, string thumbnailId, CancellationToken token = default(CancellationToken))
        {
            return repository.GetAsync(alertRemoteId, thumbnailId, AlertAttachmentFileType.ThumbnailMedia, token);
        }

        /// <summary>
        /// The status is read at once, so the returned task is already complete.
        /// </summary>
        public Task<MediaInfo.MediaStatus> GetAlertAttachmentMediaDownloadStatus(string mediaId)
        {
            return Task.FromResult(repository.GetStatus(mediaId));
        }
    }
}
