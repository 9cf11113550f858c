/*
 * Keeps the known alert attachments in memory and runs their downloads through the downloader, one
 * shared task per media id. GetAsync finds the attachment in memory or in the database and returns
 * it at once when its file exists on disk; otherwise it joins or starts the download for that id.
 * Failed or cancelled downloads are dropped from the map so a later call starts again, while
 * finished ones stay and mark the media ready for GetStatus. Init seeds the memory from stored
 * rows, and QueueAttachmentResourceDownload starts a download without waiting, only logging a
 * failure.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using static GarvaRel.Shared.Media.AlertAttachmentFileDownloader;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// The attachment files of an organization's alerts: which are on the device, and the
    /// downloads of those that are not. A file is downloaded once; later asks share that download.
    /// </summary>
    public class MediaRepository
    {
        private readonly AlertAttachmentFileDownloader downloader;
        /// <summary>
        /// Keyed by media id. A task stays here after it succeeds, which GetStatus reads as Ready.
        /// </summary>
        private readonly ConcurrentDictionary<string, Task<AlertAttachmentFile>> downloads = new ConcurrentDictionary<string, Task<AlertAttachmentFile>>();
        /// <summary>
        /// Keyed by alert remote id and main media id, as built in Remember.
        /// </summary>
        private readonly ConcurrentDictionary<string, AlertAttachmentFile> attachments = new ConcurrentDictionary<string, AlertAttachmentFile>();

        public MediaRepository(MediaDownloadManager downloadManager)
        {
            downloader = new AlertAttachmentFileDownloader(downloadManager);
        }

        /// <summary>
        /// Takes in the stored attachments; those already downloaded count as ready.
        /// </summary>
        public void Init(List<AlertAttachmentFile> storedAttachments)
        {
            // A stored attachment whose file is present is reported Ready by GetStatus through
            // this map, with no download.
            foreach (var attachment in storedAttachments)
            {
                Remember(attachment);
            }
        }

        public void QueueAttachmentResourceDownload(string alertRemoteId, string mediaId, AlertAttachmentFileType type)
        {
            // A null or empty id starts nothing.
            if (string.IsNullOrEmpty(mediaId))
            {
                return;
            }
            // The task is not awaited. The continuation runs only when it faults, so success and
            // cancellation log nothing.
            GetAsync(alertRemoteId, mediaId, type).ContinueWith(t =>
                Logger.Error($"Download of attachment media {mediaId} failed: {t.Exception?.GetBaseException().Message}"),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// The attachment with the file on the device, downloading it first when needed.
        /// </summary>
        public async Task<AlertAttachmentFile> GetAsync(string alertRemoteId, string mediaId, AlertAttachmentFileType type, CancellationToken token = default(CancellationToken))
        {
            var attachment = await FindAsync(alertRemoteId, mediaId);
            // An id with no attachment for this alert gives null, not an error.
            if (attachment == null)
            {
                return null;
            }
            // A file name that is set but whose file is gone from disk counts as missing, so the
            // file is downloaded again.
            if (HasFile(attachment, type))
            {
                return attachment;
            }
            // Callers asking for the same media id while its download runs get the same task. The
            // download itself is given no token, so one caller cancelling does not stop it for the
            // others.
            var download = downloads.GetOrAdd(mediaId, _ => downloader.DownloadAsync(attachment, type));
            try
            {
                // The caller's token only ends this caller's wait.
                return await download.WaitAsync(token);
            }
            finally
            {
                // A faulted or cancelled download is removed so that the next call retries; a
                // download still running or finished stays.
                if (download.IsFaulted || download.IsCanceled)
                {
                    downloads.TryRemove(mediaId, out _);
                }
            }
        }

        public MediaInfo.MediaStatus GetStatus(string mediaId)
        {
            // A download entry from this session decides the status before any file check.
            if (downloads.TryGetValue(mediaId, out var download))
            {
                if (download.IsCompletedSuccessfully)
                {
                    return MediaInfo.MediaStatus.Ready;
                }
                return download.IsFaulted || download.IsCanceled ? MediaInfo.MediaStatus.Failed : MediaInfo.MediaStatus.InPrgress;
            }
            // With no download entry, an attachment whose main or thumbnail id matches and whose
            // file exists counts as Ready, and anything else as NotStarted.
            var attachment = attachments.Values.FirstOrDefault(a => a.MainMediaId == mediaId || a.ThumbnailId == mediaId);
            if (attachment != null && HasFile(attachment, attachment.MainMediaId == mediaId ? AlertAttachmentFileType.MainMedia : AlertAttachmentFileType.ThumbnailMedia))
            {
                return MediaInfo.MediaStatus.Ready;
            }
            return MediaInfo.MediaStatus.NotStarted;
        }

        private async Task<AlertAttachmentFile> FindAsync(string alertRemoteId, string mediaId)
        {
            // Memory is searched first, and a match on either id of the same alert counts.
            var known = attachments.Values.FirstOrDefault(a => a.AlertRemoteId == alertRemoteId && (a.MainMediaId == mediaId || a.ThumbnailId == mediaId));
            if (known != null)
            {
                return known;
            }
            // The database is asked only on a miss, and a row found there is remembered for later
            // calls.
            var stored = await DiContainer.Default.Resolve<IDao>().Find<AlertAttachmentFile>(a => a.AlertRemoteId == alertRemoteId && (a.MainMediaId == mediaId || a.ThumbnailId == mediaId));
            if (stored != null)
            {
                Remember(stored);
            }
            return stored;
        }

        private void Remember(AlertAttachmentFile attachment)
        {
            // A second attachment with the same alert and main media id replaces the first.
            attachments[attachment.AlertRemoteId + "/" + attachment.MainMediaId] = attachment;
        }

        private static bool HasFile(AlertAttachmentFile attachment, AlertAttachmentFileType type)
        {
            // The full file name is checked on disk only once the local name is set.
            var name = type == AlertAttachmentFileType.MainMedia ? attachment.MainFileNameLocal : attachment.ThumbnailFileNameLocal;
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            var fullName = type == AlertAttachmentFileType.MainMedia ? attachment.MainMediaFullFileName : attachment.ThumbnailMediaFullFileName;
            return System.IO.File.Exists(fullName);
        }
    }
}
