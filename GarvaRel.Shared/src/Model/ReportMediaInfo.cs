/*
 * Describes one media item attached to a report, stored in report_media_info and tied to its
 * report by ReportId. Enum and object values are saved through int and JSON shadow properties,
 * while the typed properties themselves are ignored as columns. Both non-default constructors run
 * Initialize, which records the UTC creation time, marks the item as waiting to send and, on iOS,
 * marks it as already processed. InitMediaTask then creates a processing task through the DI
 * factory and runs it.
 */
using System;
using System.Threading;

using GarvaRel.Shared.Media;
using GarvaRel.Shared.Utils;

using Newtonsoft.Json;

using SQLite;

namespace GarvaRel.Shared.Model
{
    [Table( "report_media_info" )]
    public class ReportMediaInfo : MediaInfo
    {
        /// <summary>
        /// Set only by the constructors: to the given path, or to an empty string for text items.
        /// The parameterless constructor leaves it null.
        /// </summary>
        private readonly string originalPath;

        public DateTime When { get; set; }

        public int ReportId { get; set; }

        public int MediaStatusCode { get; set; }

        public string OriginalPath => originalPath;

        [Ignore]
        public MediaStatus Status
        {
            // Converts the stored code to the enum with a plain cast, so an unknown code yields an
            // undefined value rather than an error.
            get { return (MediaStatus) MediaStatusCode; }
            set { MediaStatusCode = (int) value; }
        }

        [Ignore]
        public MediaSource Source { get; set; }

        public int SourceCode
        {
            get { return (int) Source; }
            set { Source = (MediaSource) value; }
        }

        public bool IsProcessed { get; set; }

        [Ignore]
        public ProcessingInfo ProcessingInfo { get; set; }

        public string ProcessingInfoData
        {
            // A null ProcessingInfo is stored as a null column instead of the JSON text "null".
            get { return ProcessingInfo == null ? null : JsonConvert.SerializeObject( ProcessingInfo ); }
            set
            {
                if ( value == null )
                {
                    // A null column leaves any existing ProcessingInfo unchanged.
                    return;
                }

                ProcessingInfo = JsonConvert.DeserializeObject<ProcessingInfo>( value );
            }
        }

        [Ignore]
        public CancellationTokenSource TokenSource { get; set; }

        public ReportMediaInfo()
        {
        }

        public ReportMediaInfo( MediaSource source, MediaType type, string path, string mimeType ) : base( type, path, mimeType )
        {
            originalPath = path;
            Initialize( source );
        }

        /// <summary>
        /// A text item has no file path. The object initializer runs after Initialize, so
        /// IsProcessed ends up true on every platform.
        /// </summary>
        public static ReportMediaInfo CreateTextInfo( string comment )
        {
            return new ReportMediaInfo( MediaSource.None, MediaType.Text, "text/plain" )
            {
                IsProcessed = true,
                Comment = comment
            };
        }

        private ReportMediaInfo( MediaSource source, MediaType type, string mimeType ) : base( type, mimeType )
        {
            originalPath = "";
            Initialize( source );
        }

        [Ignore]
        public IMediaTask ProcessingTask { get; set; }

        /// <summary>
        /// Creates the processing task of this item and runs it to its end.
        /// </summary>
        public async System.Threading.Tasks.Task InitMediaTask(CancellationToken token = default(CancellationToken))
        {
            // Each call creates a new task and replaces any earlier ProcessingTask.
            ProcessingTask = DiContainer.Default.Resolve<IMediaTaskFactory>().Create(this);
            await ProcessingTask.Start(token);
        }

        public void Initialize( MediaSource source )
        {
            // The platform name must match "iOS" exactly, including case.
            if ( DiContainer.Default.Resolve<global::Shared.Interface.IEnvironment>().PlatformName().Equals( "iOS" ) )
            {
                IsProcessed = true;
            }

            When = DateTime.UtcNow;
            Status = MediaStatus.WaitingToSend;
            Source = source;
        }
    }
}
