/*
 * Describes one alert attachment by media id, MIME type, file name and thumbnail id.
 */
namespace GarvaRel.Shared.Network.DataTransfer
{
    public class RemoteAlertAttachment
    {
        public string MediaId { get; set; }

        public string MimeType { get; set; }

        public string Filename { get; set; }

        public string ThumbnailId { get; set; }
    }
}
