// Stand-in of the mobile server (PSS): registration, configuration, alerts, events, multimedia; answers in the {StatusCode, StatusMessage, Result} envelope.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace GarvaRel.Server
{
    public static class Pss
    {
        /// <summary>
        /// The envelope. An app version that the seed marks (read from the User-Agent "name/version (...)")
        /// gets ApplicationWillExpire / ApplicationExpired with the yyyy-MM-dd date in StatusMessage.
        /// </summary>
        static IResult Env(HttpContext ctx, ServerState state, object result, string code = "Ok", string message = "")
        {
            var agent = Regex.Match(ctx.Request.Headers.UserAgent.ToString(), @"^[^/]+/(\S+)");
            if (code == "Ok" && agent.Success && state.VersionExpiry.TryGetValue(agent.Groups[1].Value, out var mark))
            {
                code = mark.StatusCode;
                message = mark.Date;
            }
            return StandIn.Json(new { StatusCode = code, StatusMessage = message, Result = result });
        }

        static IResult Fail(HttpContext ctx, ServerState state, string code) => Env(ctx, state, null, code, code);

        static PssSession Session(HttpContext ctx, ServerState state)
        {
            lock (state.Lock)
                return state.Sessions.TryGetValue(ctx.Request.Headers["authKey"].ToString(), out var s) ? s : null;
        }

        static string FromBase64(string text)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? "")); }
            catch (FormatException) { return null; }
        }

        static string AccessKey(ServerState state, string email, string timeStamp) => state.Sign(email.ToLowerInvariant() + "|" + timeStamp);

        public static void Map(WebApplication app, ServerState state)
        {
            // ---- registration ----
            app.MapPost("/api/users/createemail", async (HttpContext ctx) =>
            {
                var body = await StandIn.Body(ctx);
                var email = (string)body?["email"];
                if (string.IsNullOrWhiteSpace(email) || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                    return Fail(ctx, state, "RegistrationEmailInvalid");
                lock (state.Lock)
                {
                    var registration = new EmailRegistration { Email = email.Trim(), Key = Guid.NewGuid().ToString("N"), Udid = (string)body["udid"] };
                    // A managed device sends "orgcode|guid"; a right pair needs no e-mail link.
                    var mdm = ctx.Request.Headers["MDM-Registration-Key"].ToString();
                    if (mdm.Length > 0)
                    {
                        var parts = mdm.Split('|');
                        var org = state.OrgByCode(parts[0]);
                        if (org == null || parts.Length != 2 || !string.Equals(org.MdmGuid, parts[1], StringComparison.OrdinalIgnoreCase))
                            return Fail(ctx, state, "InvalidMdmRegistrationKey");
                        registration.Verified = true;
                        registration.TimeStamp = ServerState.Now().ToString();
                    }
                    state.Registrations.Add(registration);
                    return Env(ctx, state, new { EmailRegistrationKey = registration.Key });
                }
            });

            app.MapGet("/api/users/CheckOnEmailVerification/{key}/{**email64}", (HttpContext ctx, string key, string email64) =>
            {
                var email = FromBase64(email64);
                lock (state.Lock)
                {
                    var registration = state.Registrations.FirstOrDefault(r => r.Key == key && string.Equals(r.Email, email, StringComparison.OrdinalIgnoreCase));
                    if (registration == null)
                        return Fail(ctx, state, "PssInvalidEmailUdidHash");
                    if (!registration.Verified)
                        return Fail(ctx, state, "InvalidCredentials");
                    return Env(ctx, state, new { SignedAccessDbKey = "k1", SignedAccessKey = AccessKey(state, email, registration.TimeStamp), registration.TimeStamp });
                }
            });

            app.MapPost("/api/users/discoverpssurlViaMappedDomain", async (HttpContext ctx) =>
            {
                var body = await StandIn.Body(ctx);
                var email = FromBase64((string)body?["emailAddressBase64"]) ?? "";
                lock (state.Lock)
                {
                    if (!state.Registrations.Any(r => r.Verified && string.Equals(r.Email, email, StringComparison.OrdinalIgnoreCase) && AccessKey(state, email, r.TimeStamp) == (string)body["accessKey"]))
                        return Fail(ctx, state, "InvalidCredentials");
                    var domain = email.Substring(email.IndexOf('@') + 1);
                    var org = state.Seed.Organizations.FirstOrDefault(o => o.MailDomains.Contains(domain, StringComparer.OrdinalIgnoreCase));
                    if (org == null)
                        return Fail(ctx, state, "FailedToDiscoverPssUrlViaMappedDomain");
                    return Env(ctx, state, new { OrgCode = org.Code, PSSUrl = StandIn.BaseUrl(ctx) });
                }
            });

            app.MapPost("/api/users/discoverpssurlviaorgcode", async (HttpContext ctx) =>
            {
                var body = await StandIn.Body(ctx);
                var org = state.OrgByCode(FromBase64((string)body?["orgCodeBase64"]));
                if (org == null)
                    return Fail(ctx, state, "InvalidRegistrationOrgCode");
                return Env(ctx, state, new { OrgCode = org.Code, PSSUrl = StandIn.BaseUrl(ctx) });
            });

            app.MapPost("/api/users/VerifyUserDevice", async (HttpContext ctx) =>
            {
                var body = await StandIn.Body(ctx);
                var email = FromBase64((string)body?["emailAddressBase64"]) ?? "";
                var org = state.OrgByCode(FromBase64((string)body?["orgCodeBase64"]));
                if (org == null)
                    return Fail(ctx, state, "InvalidRegistrationOrgCode");
                if ((string)body["keyName"] != "k1" || AccessKey(state, email, (string)body["timestamp"]) != (string)body["accessKey"])
                    return Fail(ctx, state, "InvalidCredentials");
                var user = org.UserByEmail(email);
                if (user == null)
                    return Fail(ctx, state, "UserNotFound");
                lock (state.Lock)
                {
                    var session = new PssSession { AuthToken = Guid.NewGuid().ToString("N"), Org = org, User = user, Udid = ctx.Request.Headers["udid"] };
                    state.Sessions[session.AuthToken] = session;
                    return Env(ctx, state, new
                    {
                        session.AuthToken, user.IsOperator, OperatorId = user.IsOperator ? long.Parse(user.UserId) : 0, OperatorUsername = user.IsOperator ? user.Login : null,
                        user.Pin, user.UserId, org.VpsId, Status = 1
                    });
                }
            });

            // ---- signed-in device: configuration, device address, media ----
            app.MapGet("/api/configurations/{checkpoint}", (HttpContext ctx, long checkpoint) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var org = s.Org;
                var base_ = StandIn.BaseUrl(ctx);
                // The organization code and the self-service token travel in OtherSettings.
                var other = new Dictionary<string, string>(org.OtherSettings) { ["OrgnizationToken"] = org.Code, ["IwsAccessToken"] = state.IssueAccessToken(org, s.User, 86400) };
                var settings = new
                {
                    org.DebugEmailAddress, DefaultPhotoQuality = 80, DefaultVideoQuality = 1, IwsBaseUrl = base_, org.IwsVersion, org.IwsId,
                    MobileFeatureEnabled = org.MobileFeatures.Select(p => new { p.Key, p.Value }),
                    MobileFlags = org.MobileFlags.Select(p => new { p.Key, p.Value }),
                    OtherSettings = other.Select(p => new { p.Key, p.Value }),
                    org.TrackerDefaultSecInterval,
                    VpsResource = new { org.EmergencyContactNumber, org.LogoMediaId, VpsName = org.Name, org.VpsId },
                    UserLocationPreference = false, ShowDeviceLocationDialog = true
                };
                return Env(ctx, state, new { MobileConfiguration = new { Checkpoint = org.ConfigurationCheckpoint, Settings = settings } });
            });

            app.MapGet("/api/users/registerdeviceaddress/{**address64}", (HttpContext ctx, string address64) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var address = FromBase64(address64);
                if (string.IsNullOrEmpty(address)) return Fail(ctx, state, "PSSFailedToRegisterDevice");
                lock (state.Lock)
                    if (!s.DeviceAddresses.Contains(address)) s.DeviceAddresses.Add(address);
                return Env(ctx, state, new { DeviceId = s.AuthToken, ProviderId = "FCM", ServerUrl = StandIn.BaseUrl(ctx), Token = address, s.User.UserId });
            });

            app.MapGet("/api/users/unregisterdeviceaddress/{**address64}", (HttpContext ctx, string address64) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var address = FromBase64(address64);
                lock (state.Lock)
                    if (!s.DeviceAddresses.Remove(address)) return Fail(ctx, state, "PSSFailedToUnregisterDevice");
                return Env(ctx, state, new { DeviceId = s.AuthToken, ProviderId = "FCM", ServerUrl = StandIn.BaseUrl(ctx), Token = address, s.User.UserId });
            });

            app.MapGet("/api/multimedia/{id}", (HttpContext ctx, string id) =>
            {
                if (Session(ctx, state) == null) return Results.Unauthorized();
                lock (state.Lock)
                    return state.Media.TryGetValue(id, out var m) ? Results.Bytes(m.Data, m.ContentType, m.FileName) : Results.NotFound();
            });

            app.MapPost("/api/multimedia/", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                if (!ctx.Request.HasFormContentType) return Fail(ctx, state, "PssPostMediaFormFailure");
                var form = await ctx.Request.ReadFormAsync();
                var file = form.Files["file"];
                if (file == null) return Fail(ctx, state, "PssMissingMediaId");
                if (string.IsNullOrEmpty(form["ContentType"])) return Fail(ctx, state, "PssMissingContentType");
                if (string.IsNullOrEmpty(form["Type"])) return Fail(ctx, state, "PssMissingMediaType");
                using var data = new MemoryStream();
                await file.CopyToAsync(data);
                lock (state.Lock)
                {
                    var ev = state.Events.FirstOrDefault(e => e.Id == form["FeedId"] && e.UserId == s.User.UserId);
                    if (ev == null) return Fail(ctx, state, "PssInvalidEventId");
                    ev.MediaIds.Add(state.AddMedia(ev.Id, form["ContentType"], file.FileName, form["Type"], form["Comment"], data.ToArray()).Id);
                }
                return Env(ctx, state, true);
            });

            // ---- alerts ----
            app.MapGet("/api/alerts/witharchived/{recipientId}/000/{checkpoint}", (HttpContext ctx, string recipientId, long checkpoint) =>
            {
                var s = Session(ctx, state);
                if (s == null || s.User.UserId != recipientId) return Fail(ctx, state, "Unauthorized");
                lock (state.Lock)
                {
                    var tasks = state.Alerts.Where(a => a.Org == s.Org)
                        .SelectMany(a => a.Deliveries.Where(d => d.User == s.User && d.Seq > checkpoint).Select(d => Task(a, d))).ToList();
                    return Env(ctx, state, new { Checkpoint = state.CurrentSeq, DeliveryTasks = tasks });
                }
            });

            app.MapPost("/api/alerts/response", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                {
                    var (alert, delivery) = Find(state, s, (string)body?["DeliveryTaskId"]);
                    if (delivery == null) return Fail(ctx, state, "PssInvalidDlvTaskid");
                    var option = (int?)body["OptionId"] ?? 0;
                    if (option < 1 || option > alert.Responses.Count) return Fail(ctx, state, "PssInvalidRespOption");
                    delivery.Status = "RESPONSE";
                    delivery.ResponseId = option;
                    delivery.Location = body["Location"]?.DeepClone();
                    Touch(state, delivery);
                    if (alert.AccountEvent != null)
                        alert.AccountEvent.UserStatuses[s.User.Login] = new UserStatusEntry
                        {
                            Status = alert.AccountEvent.Statuses.First(p => p.Value == alert.Responses[option - 1]).Key, UpdatedOn = ServerState.Now(), UpdatedBy = s.User.Login
                        };
                }
                return Env(ctx, state, true);
            });

            app.MapPost("/api/alerts/tracking", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                {
                    var (_, delivery) = Find(state, s, (string)body?["DeliveryTaskId"]);
                    if (delivery == null) return Fail(ctx, state, "PssInvalidDlvTaskid");
                    // Delivery events: 3 received, 4 acknowledged. A response already given stays.
                    var status = (string)body["DeliveryEvent"] switch { "3" => "RECV", "4" => "ACK", _ => null };
                    if (status == null) return Fail(ctx, state, "PssFailureDlvTrack");
                    if (delivery.Status != "RESPONSE" && !(status == "RECV" && delivery.Status == "ACK"))
                    {
                        delivery.Status = status;
                        Touch(state, delivery);
                    }
                }
                return Env(ctx, state, true);
            });

            app.MapPost("/api/alerts/deliverystatus", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                {
                    var (_, delivery) = Find(state, s, (string)body?["DeliveryTaskId"]);
                    if (delivery == null) return Fail(ctx, state, "PssInvalidDlvTaskid");
                    if ((int?)body["TaskResult"]?["Type"] == 1)
                    {
                        delivery.Status = "ERR";
                        Touch(state, delivery);
                    }
                }
                return Env(ctx, state, true);
            });

            // ---- events ----
            app.MapGet("/api/events/categories", (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                return Env(ctx, state, s.Org.Categories.Select(c => new
                {
                    c.Default, Description = c.Title, c.Id, Image = (string)null, ImageType = (string)null, Message = c.Title, Provider = "GarvaRel",
                    ScenarioCommonName = (string)null, c.Title, c.Type, ScenarioId = 0, c.Severity
                }));
            });

            app.MapPost("/api/events/", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var ev = (await StandIn.Body(ctx))?["MobileEvent"];
                if (ev == null || string.IsNullOrEmpty((string)ev["Type"])) return Fail(ctx, state, "PssPostEventNullParams");
                if (!s.Org.Categories.Any(c => c.Id == (string)ev["PanicId"] && c.Type == (string)ev["Type"])) return Fail(ctx, state, "PssPostEventFailure");
                lock (state.Lock)
                {
                    var stored = new StoredEvent
                    {
                        Id = state.NextId(), OrgCode = s.Org.Code, UserId = s.User.UserId, Type = (string)ev["Type"], Title = (string)ev["Title"], Message = (string)ev["Message"],
                        PanicId = (string)ev["PanicId"], PhoneNumber = (string)ev["PhoneNumber"], Location = ev["Location"]?.DeepClone(), Parameters = ev["EventParameters"]?.DeepClone()
                    };
                    state.Events.Add(stored);
                    return Env(ctx, state, stored.Id);
                }
            });

            app.MapPost("/api/events/location", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                {
                    var ev = state.Events.FirstOrDefault(e => e.Id == (string)body?["eventId"] && e.UserId == s.User.UserId);
                    if (ev == null) return Fail(ctx, state, "PssInvalidEventId");
                    if (body["location"] == null) return Fail(ctx, state, "PssInvalidGeolocatoin");
                    ev.LocationUpdates.Add(body["location"].DeepClone());
                    return Env(ctx, state, ev.Id);
                }
            });

            app.MapPost("/api/events/description", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                {
                    var ev = state.Events.FirstOrDefault(e => e.Id == (string)body?["eventId"] && e.UserId == s.User.UserId);
                    if (ev == null) return Fail(ctx, state, "PssInvalidEventId");
                    ev.Description = WebUtility.UrlDecode((string)body["description"] ?? "");
                }
                return Env(ctx, state, true);
            });

            app.MapPost("/api/events/usertrackingevent", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                if (body?["Location"] == null) return Fail(ctx, state, "PssPostUserTrackingNullParams");
                if ((string)body["UserId"] != s.User.UserId) return Fail(ctx, state, "PssPostUserTrackingFail");
                lock (state.Lock)
                {
                    var id = state.NextId();
                    state.TrackingEvents.Add(new JsonObject { ["Id"] = id, ["OrgCode"] = s.Org.Code, ["UserId"] = s.User.UserId, ["Location"] = body["Location"].DeepClone() });
                    return Env(ctx, state, id);
                }
            });

            app.MapPost("/api/system/log", async (HttpContext ctx) =>
            {
                var s = Session(ctx, state);
                if (s == null) return Fail(ctx, state, "Unauthorized");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                    state.Logs.Add(new JsonObject { ["UserId"] = s.User.UserId, ["Logs"] = body?["Logs"]?.DeepClone() });
                return Env(ctx, state, true);
            });
        }

        static (PublishedAlert, Delivery) Find(ServerState state, PssSession s, string taskId)
        {
            foreach (var a in state.Alerts.Where(a => a.Org == s.Org))
                foreach (var d in a.Deliveries.Where(d => d.TaskId == taskId && d.User == s.User))
                    return (a, d);
            return (null, null);
        }

        static void Touch(ServerState state, Delivery d)
        {
            d.StatusUpdatedOn = ServerState.Now();
            d.Seq = state.NextSeq();
        }

        /// <summary>The push message's data["alert"] for a delivery: the task as the poll returns it.</summary>
        public static string PushPayload(PublishedAlert a, Delivery d) => System.Text.Json.JsonSerializer.Serialize(Task(a, d), ServerState.Json);

        /// <summary>A delivery task as the alerts poll returns it (RemoteTaskDeliveryInfo).</summary>
        static object Task(PublishedAlert a, Delivery d)
        {
            var ev = a.AccountEvent;
            return new
            {
                IsFull = true, DeliveryTaskId = d.TaskId, ExternalDeviceId = "MOBILE-APP",
                AlertMessageInfo = new
                {
                    AlertMessageId = a.Id, AlertId = a.Id, MessageTitle = a.Title, MessageBody = a.Body, MessageOrg = a.Org.Name,
                    StartDate = a.Start, EndDate = a.End, SentDate = a.Start, a.AlertType, a.AdditionalInfo, a.GeoJson, Emergency = false,
                    a.Publisher, SystemName = a.Org.Name, Priority = a.Severity, Category = a.Type,
                    ResponseOptions = a.Responses.Select((text, i) => new { OptionId = i + 1, ResponseText = text, CallBridgeNumber = (string)null }),
                    AlertAttachments = a.Attachments.Select(m => new { MediaId = m.Id, MimeType = m.ContentType, Filename = m.FileName, ThumbnailId = (string)null }),
                    PaEventInfo = ev == null ? null : new
                    {
                        ev.Id, Title = ev.Name, ev.Description, EventTime = a.Start, EventEndTime = a.End, AlertType = ev.Ended ? "close" : "start", Target = d.PaTarget
                    },
                    AccountabilityOfficerInfo = ev == null ? null : new { OrgCode = a.Org.Code }
                },
                Recipient = new { RecipientId = d.User.UserId, d.User.DisplayName },
                d.Status, d.StatusUpdatedOn, StatusResponseId = d.ResponseId
            };
        }
    }
}
