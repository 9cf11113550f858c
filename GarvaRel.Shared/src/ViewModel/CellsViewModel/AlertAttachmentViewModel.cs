/*
 * Holds one alert attachment as a details row and gets the local full file names of its thumbnail
 * and its main media from the attachment organization's media provider. Both lookups use the
 * attachment's organization id, alert remote id and the matching media id. If the attachment is
 * null, or the lookup throws, they log an error and return null instead of throwing. Callers must
 * set AttachmentFromAlert before calling either method.
 */
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.ViewModel.CellsViewModel
{
    public class AlertAttachmentViewModel : DetailsRowDescriptor
    {
        #region Properties
        public override GeneralRowType RowType => GeneralRowType.AlertAttachmentCell;
        public AlertAttachmentFile AttachmentFromAlert { get; set; }
        public int Position { get; set; }
        #endregion
        #region Helpers
        // Just get the thumbnail file name.
        public async Task<string> GetThumbnailFileNameAsync()
        {
            try
            {
                if(AttachmentFromAlert != null)
                {
                    // A newly constructed CancellationToken can never be cancelled, so this lookup
                    // cannot be stopped once it starts.
                    var thumbnailMedia = await OrganizationConnection.Instance.GetMediaProvider(AttachmentFromAlert.OrganizationId).GetAlertThumbnailMediaAsync(AttachmentFromAlert.AlertRemoteId, AttachmentFromAlert.ThumbnailId, new CancellationToken());
                    return thumbnailMedia.ThumbnailMediaFullFileName;
                }
                Logger.Error("Attachment is not available to get thumbnail file");
            }
            catch (Exception e)
            {
                Logger.Error("Error in getting attchment thumbnail file name: " + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Works like GetThumbnailFileNameAsync, but asks for the main media by MainMediaId and
        /// returns its full file name.
        /// </summary>
        public async Task<string> GetFileNameAsync()
        {
            try
            {
                if (AttachmentFromAlert != null)
                {
                    var Media = await OrganizationConnection.Instance.GetMediaProvider(AttachmentFromAlert.OrganizationId).GetAlertMainMediaAsync(AttachmentFromAlert.AlertRemoteId, AttachmentFromAlert.MainMediaId, new CancellationToken());
                    return Media.MainMediaFullFileName;
                }
                Logger.Error("Attachment is not available to get media file");
            }
            catch (Exception e)
            {
                Logger.Error("Error in getting file name: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns true only for Xml, Html and Kml, and false for every other media type.
        /// </summary>
        public bool IsDownloadableFileType(MediaType mediaType)
        {
            return mediaType == MediaType.Xml || mediaType == MediaType.Html || mediaType == MediaType.Kml;
        }
        #endregion
    }
}
