// Stand-in of the mobile (PSS) and management (IWS) servers the app talks to: ASP.NET Core on 127.0.0.1, state in memory.
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GarvaRel.Server
{
    public sealed class StandIn : IDisposable
    {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions(ServerState.Json) { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public const string DefaultUrl = "http://127.0.0.1:5080";

        public WebApplication App { get; private set; }
        public ServerState State { get; private set; }
        /// <summary>The address it listens on (with the real port when started on port 0).</summary>
        public string Url { get; private set; }

        /// <summary>Starts the stand-in on url (e.g. "http://127.0.0.1:0" for a free port); seedJson replaces seed.json.</summary>
        public static StandIn Start(string url = DefaultUrl, string seedJson = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            var state = ServerState.Load(seedJson);

            // One path the app builds has a doubled slash (".../v1//orgs/..."); a server reads it as one.
            app.Use((ctx, next) =>
            {
                if (ctx.Request.Path.Value.Contains("//"))
                    ctx.Request.Path = new PathString(Regex.Replace(ctx.Request.Path.Value, "/{2,}", "/"));
                return next();
            });
            app.UseRouting();
            Pss.Map(app, state);
            Iws.Map(app, state);
            MapStandInRoutes(app, state);

            app.StartAsync().GetAwaiter().GetResult();
            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return new StandIn { App = app, State = state, Url = address.TrimEnd('/') };
        }

        /// <summary>Routes of the stand-in itself: following an e-mail link, and looking at what the app posted.</summary>
        static void MapStandInRoutes(WebApplication app, ServerState state)
        {
            // The link of the verification e-mail: confirms every pending registration of that address.
            app.MapGet("/stand-in/verify", (string email) =>
            {
                lock (state.Lock)
                {
                    var pending = state.Registrations.Where(r => string.Equals(r.Email, email, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (pending.Count == 0)
                        return Results.NotFound("No registration for " + email);
                    foreach (var r in pending.Where(r => !r.Verified))
                    {
                        r.Verified = true;
                        r.TimeStamp = ServerState.Now().ToString();
                    }
                    return Results.Text("Verified " + email);
                }
            });
            app.MapGet("/stand-in/events", () =>
            {
                lock (state.Lock)
                    return Json(new
                    {
                        Events = state.Events.Select(e => new
                        {
                            e.Id, e.OrgCode, e.UserId, e.Type, e.Title, e.Message, e.PanicId, e.PhoneNumber, e.Description, e.Location, e.LocationUpdates, e.Parameters,
                            Media = e.MediaIds.Select(id => state.Media[id]).Select(m => new { m.Id, m.Type, m.ContentType, m.FileName, m.Comment, Size = m.Data.Length })
                        }),
                        state.TrackingEvents,
                        state.Logs
                    });
            });
        }

        public static IResult Json(object value, int status = 200) =>
            Results.Text(JsonSerializer.Serialize(value, Options), "application/json", null, status);

        public static async Task<JsonNode> Body(HttpContext ctx)
        {
            try
            {
                return await JsonNode.ParseAsync(ctx.Request.Body, new JsonNodeOptions { PropertyNameCaseInsensitive = true });
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string BaseUrl(HttpContext ctx) => ctx.Request.Scheme + "://" + ctx.Request.Host;

        public void Dispose()
        {
            App.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)App).Dispose();
        }

        /// <summary>
        /// Usage: GarvaRel.Server [url | port] or --urls url. Default http://127.0.0.1:5080.
        /// </summary>
        public static void Main(string[] args)
        {
            var url = DefaultUrl;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--urls" && i + 1 < args.Length)
                    url = args[++i];
                else if (int.TryParse(args[i], out var port))
                    url = "http://127.0.0.1:" + port;
                else if (args[i].StartsWith("http"))
                    url = args[i];
            }
            using var standIn = Start(url);
            Console.WriteLine($"GarvaRel server stand-in listening on {standIn.Url} (mobile server and management server). Ctrl+C stops it.");
            standIn.App.WaitForShutdownAsync().GetAwaiter().GetResult();
        }
    }
}
