/*
 * Describes one media attachment row of a report or emergency: its type, status, caption,
 * thumbnail, and whether to show retry or cancel. Setting InfoMedia copies those values out of the
 * attachment and derives the flags, so it must be set before the other properties are read. Those
 * properties then hold a snapshot until InfoMedia is set again. Retry resends the attachment
 * through a MediaSender built on the shared organization connection, and cancel signals the
 * attachment's own token source.
 */
using System;
using System.Threading.Tasks;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Media;
using static GarvaRel.Shared.Model.ReportMediaInfo;
using GarvaRel.Shared.UserTasks;
using GarvaRel.Shared.ErrorManagement;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class MediaCellViewModel : DetailsRowDescriptor
    {
        ReportMediaInfo infoMedia;
        /// <summary>
        /// Created once per row, when the row is constructed, using the shared connection instance.
        /// </summary>
        MediaSender mediaSender = new MediaSender(OrganizationConnection.Instance);
        public override GeneralRowType RowType
        {
            get
            {
                return GeneralRowType.MediaSendCell;
            }
        }

        public string Description { get; private set; }
        public string MediaURL { get; private set; }
        public MediaType Type { get; private set; }
        public MediaStatus Status { get; private set; }
        public int MediaIndex { get; set; }

        /// <summary>
        /// Any event that is not an EmergencyEvent is cast to ReportEvent, so the row's event is
        /// expected to be one of the two.
        /// </summary>
        public async void RetryAction()
        {
            if (DescriptorEvent is EmergencyEvent)
            {
                var emergencyEvent = DescriptorEvent as EmergencyEvent;
                await mediaSender.SendMediaInfoAsync(emergencyEvent, InfoMedia);
            }
            else
            {
                await mediaSender.SendMediaInfoAsync((ReportEvent)DescriptorEvent, InfoMedia);
            }
        }

        public void CancelAction()
        {
            // Skips when there is no token source or when cancellation was already requested, so
            // repeated taps do nothing.
            if (InfoMedia.TokenSource != null && !InfoMedia.TokenSource.IsCancellationRequested)
            {
                // On Android the token is cancelled on the calling thread. Elsewhere Cancel runs
                // on a thread-pool task, so callbacks registered on the token run there rather
                // than on the caller's thread.
                if (DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName().Equals("Android"))
                {
                    InfoMedia.TokenSource.Cancel();
                    return;
                }

                Task.Run(InfoMedia.TokenSource.Cancel);
            }
        }

        public bool IsCancelVisible { get; private set; }
        public bool IsRetryVisible { get; private set; }
        public bool IsRetryOrCancelVisible
        {
            get { return IsRetryVisible || IsCancelVisible; }
        }

        public MediaRowType CellType { get; private set; }
        public string Explanation { get; private set; }

        public MediaCellType MediaCellType { get; private set; }
        public string ThumbnailId { get; private set; }

        public ReportMediaInfo InfoMedia
        {
            get
            {
                return infoMedia;
            }
            set
            {
                infoMedia = value;
                Type = value.Type;
                Status = value.Status;
                Description = value.Comment;
                // Each set starts from a text row and switches to a media row only for non-text
                // types below.
                MediaCellType = Shared.ViewModel.CellsViewModel.MediaCellType.ReportType;
                CellType = MediaRowType.Text;

                IsCancelVisible = Status == MediaStatus.InProgress;

                // Waiting-to-send counts alongside failed and cancelled, so queued media can be
                // sent by hand.
                IsRetryVisible = (Status == MediaStatus.Cancelled ||
                                  Status == MediaStatus.Failed ||
                                  Status == MediaStatus.WaitingToSend);

                // Thumbnail, URL and explanation are assigned only for non-text media; a text
                // attachment leaves them as they were.
                if (Type != MediaType.Text)
                {
                    ThumbnailId = infoMedia.ThumbnailPath;
                    MediaURL = value.Path;
                    // Only failed or cancelled media carry an explanation; any other status clears
                    // it.
                    if (Status == MediaStatus.Failed)
                        Explanation = Res.strings.media_could_not_be_sent;
                    else if (Status == MediaStatus.Cancelled)
                        Explanation = Res.strings.media_cancelled;
                    else
                        Explanation = null;
                    CellType = MediaRowType.Media;
                }
            }
        }

        /// <summary>
        /// Returns the attachment's thumbnail path, read at call time, in a task that is already
        /// complete.
        /// </summary>
        public async Task<string> GetThumbnailFileName()
        {
            return GetEventMediaThumbnailFileName();
        }

        string GetEventMediaThumbnailFileName()
        {
            return infoMedia.ThumbnailPath;
        }
    }
}
