/*
 * Defines two SQLite row types tied to alerts. ResponseOption rows have their own auto-increment
 * key, point to their alert through the local integer AlertId, and keep the server's number in
 * RemoteId. AlertAttachmentFile rows instead link to the alert's string RemoteId plus
 * OrganizationId.
 */
namespace GarvaRel.Shared.Model
{
    using SQLite;
    using GarvaRel.Shared.Db;
    using GarvaRel.Shared.Interface;
    using GarvaRel.Shared.Utils;

    [Table("response_option")]
    public class ResponseOption
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public int RemoteId { get; set; }

        [Indexed]
        public int AlertId { get; set; }

        public string Text { get; set; }

        public string CallBridgeNumber { get; set; }
    }

    [Table("AlertAttachmentFile")]
    public class AlertAttachmentFile : Entity
    {
        public int OrganizationId { get; set; }
        public string AlertRemoteId { get; set; }
        public string MainMediaId { get; set; }
        public string MainMimeType { get; set; }
        public string MainFileName { get; set; }
        public string ThumbnailId { get; set; }
        public string MainFileNameLocal { get; set; }
        public long MainMediaFileSize { get; set; }
        public string ThumbnailFileNameLocal { get; set; }

        public AlertAttachmentFile()
        {
        }

        /// <summary>
        /// Resolved on every read, so the container must have an IFileManager registered before
        /// this property is used.
        /// </summary>
        public string ThumbnailMediaFullFileName
        {
            get { return DiContainer.Default.Resolve<IFileManager>().GetFullFileName(this.ThumbnailFileNameLocal); }
        }

        public string MainMediaFullFileName
        {
            get { return DiContainer.Default.Resolve<IFileManager>().GetFullFileName(this.MainFileNameLocal); }
        }

    }
}
