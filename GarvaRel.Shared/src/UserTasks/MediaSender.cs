/*
 * Uploads report media to the primary organization's server. SendMediaInfoAsync drives one media
 * item through InProgress and then Completed, Cancelled or Failed, waiting for unfinished
 * processing before posting. SendAllMediaAsync starts one such send per media item and waits for
 * all. The report event is passed to AddEvent again at each stage of a send.
 */
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace GarvaRel.Shared.UserTasks
{
    public class MediaSender
    {
        OrganizationConnection organizationConnection;

        public MediaSender(OrganizationConnection organizationConnection)
        {
            this.organizationConnection = organizationConnection;
        }


        public async Task SendMediaInfoAsync<TEvent>(TEvent reportEvent, ReportMediaInfo media) where TEvent : EventWithReport, new()
        {
            // Built before the try blocks, so a failure here propagates to the caller instead of
            // setting a media status.
            var authorizedPssServer = new AuthorizedPssServer(
                organizationConnection.PrimaryOrganization.RemotePssUrl,
                organizationConnection.PrimaryOrganization.User,
                organizationConnection.PrimaryOrganization.Id);
            var eventService = new EventService(authorizedPssServer, organizationConnection.PrimaryOrganization.IsUpdateLocationAllowed);
            try
            {
                // The new source is stored on the media item so other code can cancel this send
                // through it; it is disposed and cleared in the inner finally.
                using (media.TokenSource = new CancellationTokenSource())
                {
                    try
                    {
                        //Update status immediately to show Queued
                        media.Status = MediaStatus.InProgress;
                        await OrganizationConnection.Instance.Events.AddEvent(reportEvent);

                        if (!media.IsProcessed)
                        {
                            Logger.Verbose("Waiting for media processing to finish: " + media.FileName);
                            // Without a processing task, InitMediaTask is started with the send's
                            // token; otherwise the token's cancellation is hooked to the existing
                            // task's Cancel, so cancelling the send also cancels processing.
                            if (media.ProcessingTask == null)
                                await media.InitMediaTask(media.TokenSource.Token); //Fallback if custom media preview is not initialized properly
                            else
                                media.TokenSource.Token.Register(media.ProcessingTask.Cancel); //Can cancel mediatask if required

                            // Waits for the processing observable to complete before anything is
                            // posted.
                            await media.ProcessingTask.LastOrDefaultAsync();
                            await OrganizationConnection.Instance.Events.AddEvent(reportEvent);
                            Logger.Verbose("Media processing finished");
                        }

                        // Text media sends only its comment as the report description; every other
                        // type uploads the file.
                        if (media.Type == MediaType.Text)
                            await eventService.PostDescriptionAsync(reportEvent.Report, media.Comment, media.TokenSource.Token);
                        else
                            await eventService.PostFileAsync(reportEvent.Report, media, media.TokenSource.Token);

                        media.Status = MediaStatus.Completed;
                    }
                    catch (OperationCanceledException)
                    {
                        Logger.Info("User Cancelled Media Send");
                        media.Status = MediaStatus.Cancelled;
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(new LoggerParams().WithMessage("Failed Media Send").WithExcpetion(ex));
                        media.Status = MediaStatus.Failed;
                    }
                    finally
                    {
                        media.TokenSource.Dispose();
                        media.TokenSource = null;
                    }
                }
            }
            finally
            {
                await OrganizationConnection.Instance.Events.AddEvent(reportEvent);
            }
        }

        public async Task SendAllMediaAsync(ReportEvent reportEvent)
        {
            IList<ReportMediaInfo> mediaList = reportEvent.Report.Media;
            IList<Task> tasks = new List<Task>();
            foreach (ReportMediaInfo media in mediaList)
            {
                // Sends run concurrently, and each records its own failure or cancellation in its
                // media status, so one failing item does not stop the others.
                tasks.Add(SendMediaInfoAsync<ReportEvent>(reportEvent, media));
            }
            await Task.WhenAll(tasks);
            await OrganizationConnection.Instance.Events.AddEvent(reportEvent);
        }
    }

}
