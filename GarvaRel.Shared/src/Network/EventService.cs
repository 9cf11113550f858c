/*
 * Sends a user's reports, tracking positions, location updates, descriptions and media files to
 * the server's event endpoints through an injected AuthorizedPssServer. Each public call builds a
 * request body, posts it, and throws RemoteReturnedNotOkException when the response is not OK.
 * PostEventAsync has to succeed first for a report, because it stores the server's event ID in
 * report.RemoteId. UpdateEventLocation and PostDescriptionAsync then send that ID. File uploads
 * share one process-wide semaphore, so only one upload runs at a time across all instances.
 */
using Newtonsoft.Json;
using Plugin.Geolocator.Abstractions;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Utils;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace GarvaRel.Shared.Network
{
    public class EventService
    {
        private readonly AuthorizedPssServer server;
        /// <summary>
        /// When false, UpdateEventLocation logs and returns without contacting the server.
        /// </summary>
        private readonly bool isUpdateLocationAllowed;
        /// <summary>
        /// This is static, so the one-slot limit holds across every EventService instance.
        /// PostFileAsync takes the slot before uploading and releases it in finally.
        /// </summary>
        private static readonly SemaphoreSlim UploadThrottle = new SemaphoreSlim(initialCount: 1, maxCount: 1);

        public EventService(AuthorizedPssServer server, bool isUpdateLocationAllowed)
        {
            this.server = server;
            this.isUpdateLocationAllowed = isUpdateLocationAllowed;
        }

        /// <summary>
        /// Posts the report as a new event for the primary organization. It returns the event ID
        /// from the response and also writes that ID to report.RemoteId.
        /// </summary>
        public async Task<string> PostEventAsync(Report report, CancellationToken token)
        {
            var body = BuildBody(report);
            var response = await server.PostAsync<string>("api/events/",
                Settings.Instance.PrimaryOrganizationId, null, body, token);
            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
            // Later calls for the same report, such as the location update and the description,
            // send this ID, so they depend on this call having succeeded.
            report.RemoteId = response.Result;
            // The three category strings only choose the log line. Any other category is posted
            // the same way but logs nothing.
            if (report.CategoryType == "Checkin")
            {
                Logger.Info($"CheckIn event performed: Event ID: {report.RemoteId}");
            }
            if (report.CategoryType == "Panic")
            {
                Logger.Info($"Emergency event performed: Event ID: {report.RemoteId}");
            }
            if (report.CategoryType == "Report")
            {
                Logger.Info($"Report event performed: Event ID: {report.RemoteId}");
            }
            return response.Result;
        }

        /// <summary>
        /// Moves an already-posted event by sending report.RemoteId together with the report's
        /// current position.
        /// </summary>
        public async Task UpdateEventLocation(Report report, CancellationToken token)
        {
            if (!isUpdateLocationAllowed)
            {
                Logger.Info($"Ignoring location update because IWS does not support location update.");
                return;
            }
            var body = BuildBody(report.Location.ToPosition(), report.RemoteId);
            var response = await server.PostAsync<string>("api/events/location", Settings.Instance.PrimaryOrganizationId, null, body, token);
            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
        }

        /// <summary>
        /// Posts a tracking point for the given organization rather than the primary one, and
        /// returns the response result.
        /// </summary>
        public async Task<string> PostTrackingEventAsync(Position location, DateTime time, int orgId, CancellationToken token = default(CancellationToken))
        {
            var body = BuildBody(location, time);
            var response = await server.PostAsync<string>("api/events/usertrackingevent", orgId, null, body, token);
            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
            return response.Result;
        }

        /// <summary>
        /// A null position still produces a body, carrying the event ID and a null location.
        /// </summary>
        private RemoteUpdateEvent BuildBody(Position currentLocation, string eventId)
        {
            RemoteUpdateLocation remoteLocation = null;
            if (currentLocation != null)
            {
                remoteLocation = new RemoteUpdateLocation
                {
                    Latitude = currentLocation.Latitude,
                    Longitude = currentLocation.Longitude,
                    Accuracy = currentLocation.Accuracy
                };
            }
            return new RemoteUpdateEvent
            {
                eventId = eventId,
                location = remoteLocation
            };
        }

        /// <summary>
        /// The supplied time, not the position's own timestamp, is converted to UTC and then to
        /// Unix time. A null position gives a body that holds only the user ID.
        /// </summary>
        private RemoteTrackingEvent BuildBody(Position currentLocation, DateTime time)
        {
            RemoteTrackingLocation remoteLocation = null;
            if (currentLocation != null)
            {
                remoteLocation = new RemoteTrackingLocation
                {
                    Latitude = currentLocation.Latitude,
                    Longitude = currentLocation.Longitude,
                    Accuracy = currentLocation.Accuracy,
                    Altitude = currentLocation.Altitude,
                    AltitudeAccuracy = currentLocation.AltitudeAccuracy,
                    TimeStamp = time.ToUniversalTime().ToUnixTime(),
                };
            }
            return new RemoteTrackingEvent
            {
                UserId = server.User.UserId,
                Location = remoteLocation,
            };
        }

        /// <summary>
        /// Wraps the report in PostEventBody.MobileEvent. The location timestamp comes from the
        /// report's own location.
        /// </summary>
        private PostEventBody BuildBody(Report report)
        {
            var body = new PostEventBody();
            RemoteLocation remoteLocation = null;
            if (report.Location != null)
            {
                remoteLocation = new RemoteLocation
                {
                    Altitude = report.Location.Altitude,
                    Longitude = report.Location.Longitude,
                    Latitude = report.Location.Latitude,
                    TimeStamp = report.Location.TimeStamp.ToUniversalTime().ToUnixTime()
                };
            }

            // A null phone number is sent as an empty string. The attachment count is the number
            // of media items, or 0 when Media is null, cast to ushort.
            var remoteMobileEvent = new RemoteEvent
            {
                Message = report.Message,
                PanicId = report.CategoryId,
                Location = remoteLocation,
                PhoneNumber = report.PhoneNumber ?? "",
                Title = report.Title,
                Type = report.CategoryType,
                UserId = server.User.UserId,
                NumberOfAttachments = (ushort)(report.Media?.Count ?? 0)
            };
            body.MobileEvent = remoteMobileEvent;
            return body;
        }

        /// <summary>
        /// Uploads one media item for the report to the primary organization's multimedia endpoint.
        /// </summary>
        public async Task PostFileAsync(Report report, ReportMediaInfo mediaInfo, CancellationToken token)
        {
            // WaitAsync is not given the token, so cancellation only reaches the post once the
            // slot is held.
            await UploadThrottle.WaitAsync();
            try
            {
                var response = await server.PostAsync<bool>("api/multimedia/", Settings.Instance.PrimaryOrganizationId, null, report, mediaInfo, token);
                if (!response.IsOkResponse())
                {
                    throw RemoteReturnedNotOkException.FromResponse(response);
                }
            }
            finally
            {
                // The release sits in finally, so a failed or cancelled upload still frees the
                // slot for the next one.
                UploadThrottle.Release();
            }
        }

        /// <summary>
        /// Maps the three known media types to their names and throws for any other value.
        /// </summary>
        public string TypeString(MediaType mediaType)
        {
            switch (mediaType)
            {
                case MediaType.Photo: return "Photo";
                case MediaType.Video: return "Video";
                case MediaType.Text: return "Text";
                default: throw new InvalidOperationException("Unknown media type " + mediaType);
            }
        }

        /// <summary>
        /// Rejects descriptions over 2000 characters, URL-encodes the text, and posts it against
        /// report.RemoteId. It returns the server's boolean result.
        /// </summary>
        public async Task<bool> PostDescriptionAsync(Report report, string description, CancellationToken token)
        {
            // The limit is checked on the raw text, before encoding. Encoding can lengthen the
            // value: for example, '&' becomes '%26'.
            if (description.Length > 2000)
            {
                throw new ArgumentException("Description length is longer than 2000");
            }
            var encoded = WebUtility.UrlEncode(description);
            var request = new RemoteDescriptionBody
            {
                eventId = report.RemoteId,
                description = encoded,
            };
            var response = await server.PostAsync<bool>(
                "api/events/description",
                Settings.Instance.PrimaryOrganizationId,
                null,
                request,
                token);
            if (!response.IsOkResponse())
            {
                throw RemoteReturnedNotOkException.FromResponse(response);
            }
            return response.Result;
        }
    }
}
