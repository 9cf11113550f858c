/*
 * Fetches one of an alert attachment's two files through the download manager and writes the
 * returned local name onto the matching field of the attachment. When the attachment is already a
 * stored row, it saves the change. The attachment object passed in is the one changed and
 * returned.
 */
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// Downloads one file of an alert attachment (the media itself or its thumbnail) and records
    /// its local name on the stored attachment.
    /// </summary>
    public class AlertAttachmentFileDownloader
    {
        public enum AlertAttachmentFileType
        {
            MainMedia,
            ThumbnailMedia
        }

        private readonly MediaDownloadManager downloadManager;

        public AlertAttachmentFileDownloader(MediaDownloadManager downloadManager)
        {
            this.downloadManager = downloadManager;
        }

        public async Task<AlertAttachmentFile> DownloadAsync(AlertAttachmentFile attachment, AlertAttachmentFileType type, CancellationToken token = default(CancellationToken))
        {
            // The type picks both which id is downloaded and, below, which local name field is
            // set.
            var mediaId = type == AlertAttachmentFileType.MainMedia ? attachment.MainMediaId : attachment.ThumbnailId;
            var localName = await downloadManager.DownloadAsync(mediaId, token);
            if (type == AlertAttachmentFileType.MainMedia)
            {
                attachment.MainFileNameLocal = localName;
            }
            else
            {
                attachment.ThumbnailFileNameLocal = localName;
            }
            // With an Id of 0 the database update is skipped, and only the object in memory
            // carries the new name.
            if (attachment.Id != 0)
            {
                await DiContainer.Default.Resolve<IDao>().Update(attachment);
            }
            return attachment;
        }
    }
}
