/*
 * Fetches a media item by id from an organization's server over an authorized connection and saves
 * it through the file manager under the name orgId-mediaId. A semaphore lets at most two downloads
 * run at once, and further callers wait for a slot. Each wait and request is tied both to the
 * caller's token and to a token that Dispose cancels.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;

namespace GarvaRel.Shared.Media
{
    /// <summary>
    /// Downloads an organization's media files from its server, a few at a time, into the app's
    /// files. Disposing it cancels the downloads still running.
    /// </summary>
    public class MediaDownloadManager : IDisposable
    {
        /// <summary>
        /// With 2, a third concurrent call waits in WaitAsync until one of the first two releases
        /// its slot.
        /// </summary>
        private const int MaxParallelDownloads = 2;

        private readonly OrganizationConnection connection;
        private readonly int orgId;
        private readonly SemaphoreSlim slots = new SemaphoreSlim(MaxParallelDownloads);
        private readonly CancellationTokenSource disposeSource = new CancellationTokenSource();

        public MediaDownloadManager(OrganizationConnection connection, int orgId)
        {
            this.connection = connection;
            this.orgId = orgId;
        }

        /// <summary>
        /// Downloads the media and gives the file name it is kept under.
        /// </summary>
        public async Task<string> DownloadAsync(string mediaId, CancellationToken token = default(CancellationToken))
        {
            // The linked source fires on either the caller's cancellation or Dispose, and is
            // disposed when this call ends.
            using (var linked = CancellationTokenSource.CreateLinkedTokenSource(token, disposeSource.Token))
            {
                // This is awaited outside the try because a wait cancelled here never took a slot
                // and so must not Release one.
                await slots.WaitAsync(linked.Token);
                try
                {
                    // The organization's settings are read on each call, so the server address and
                    // user are those current at download time.
                    var organization = OrganizationConnection.Configurations[orgId];
                    var server = new AuthorizedPssServer(organization.RemotePssUrl, organization.User, orgId);
                    server.Serializer = new PssSerializer();
                    var file = await server.DownloadFileAsync("/api/multimedia/{mediaid}", orgId,
                        new Dictionary<string, object> { { "mediaid", mediaId } }, linked.Token);
                    // For organization 7 and media abc the saved name is 7-abc. Whatever the file
                    // manager returns is what callers store as the local name.
                    return DiContainer.Default.Resolve<IFileManager>().SaveFile(file.DownloadedFileName, orgId + "-" + mediaId);
                }
                finally
                {
                    // The slot is released also on failure or cancellation, so a failed download
                    // frees it for the next caller.
                    slots.Release();
                }
            }
        }

        public void Dispose()
        {
            disposeSource.Cancel();
        }
    }
}
