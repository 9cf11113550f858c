// Stand-in of the management server (IWS): products, OAuth2 (code + PKCE S256, refresh_token, change_org), publishing, reports, accountability, self-service, collaboration.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace GarvaRel.Server
{
    static class Iws
    {
        const string ApiPrefix = "/api/v1";

        /// <summary>Error body the app's IWSAPIException reads: {"Errors":[{Code, Field, Message}]} with HTTP 400.</summary>
        static IResult ApiError(string code, string field, string message) =>
            StandIn.Json(new { Errors = new[] { new { Code = code, Field = field, Message = message } } }, 400);

        /// <summary>The bearer token's user, when the token is ours, unexpired and issued for tenant o.</summary>
        static SeedUser Caller(HttpContext ctx, ServerState state, string o, out SeedOrg org)
        {
            var header = ctx.Request.Headers.Authorization.ToString();
            var (tokenOrg, user) = header.StartsWith("Bearer ") ? state.ReadAccessToken(header.Substring(7)) : (null, null);
            org = tokenOrg != null && string.Equals(tokenOrg.Code, o, StringComparison.OrdinalIgnoreCase) ? tokenOrg : null;
            return org == null ? null : user;
        }

        /// <summary>"scheme:///" and "scheme://" name the same redirect (the app sends the one, its browser the other).</summary>
        static bool SameRedirect(string a, string b) => a.Replace(":///", "://") == b.Replace(":///", "://");

        static List<string> Strings(JsonNode node) => node is JsonArray a ? a.Select(x => (string)x).ToList() : new List<string>();
        static List<string> GroupNames(JsonNode node) => node is JsonArray a ? a.Select(x => (string)x["CommonName"]).ToList() : new List<string>();

        public static void Map(WebApplication app, ServerState state)
        {
            app.MapGet("/garvarel-iws/products/", (HttpContext ctx) =>
            {
                var b = StandIn.BaseUrl(ctx);
                return StandIn.Json(new
                {
                    Products = new[] { new { Name = "IWS", UrlAPI = b + ApiPrefix, UrlAuthentication = b + "/AuthServices/Auth/connect/authorize", UrlToken = b + "/AuthServices/Auth/connect/token" } }
                });
            });

            app.MapGet("/garvarel-cdn/collaboration/collaboration.html", () => Results.Content(
                "<!DOCTYPE html><html><head><title>Collaboration</title></head><body><h1>Collaboration</h1>" +
                "<p>Plain page of the server stand-in; the app's bridge object is GarvaRelApp.</p></body></html>", "text/html"));

            MapOAuth(app, state);
            MapApi(app.MapGroup(ApiPrefix), state);
        }

        // ---- OAuth2 ----
        static void MapOAuth(WebApplication app, ServerState state)
        {
            const string path = "/AuthServices/Auth/connect/authorize";
            string[] fields = { "client_id", "redirect_uri", "response_type", "scope", "state", "acr_values", "code_challenge", "code_challenge_method" };

            string Tenant(string acr) => (acr ?? "").StartsWith("tenant:") ? acr.Substring(7) : null;
            string Check(Func<string, string> get)
            {
                if (get("response_type") != "code") return "unsupported_response_type";
                if (string.IsNullOrEmpty(get("code_challenge")) || get("code_challenge_method") != "S256") return "invalid_request: PKCE S256 required";
                // Any non-empty client_id and redirect_uri pass here, and the code is later sent
                // to whatever redirect_uri came with the request. An OAuth 2.0 server checks the
                // redirect URI against the ones registered for that client and refuses any other.
                if (string.IsNullOrEmpty(get("client_id")) || string.IsNullOrEmpty(get("redirect_uri"))) return "invalid_request";
                return state.OrgByCode(Tenant(get("acr_values"))) == null ? "invalid_request: unknown tenant" : null;
            }
            IResult Form(Func<string, string> get, string error) => Results.Content(
                "<!DOCTYPE html><html><body><form method=\"post\" action=\"" + path + "\">" +
                (error == null ? "" : "<p class=\"error\">" + WebUtility.HtmlEncode(error) + "</p>") +
                string.Concat(fields.Select(f => $"<input type=\"hidden\" name=\"{f}\" value=\"{WebUtility.HtmlEncode(get(f))}\"/>")) +
                "<input name=\"username\"/><input name=\"password\" type=\"password\"/><button type=\"submit\">Sign in</button></form></body></html>", "text/html");

            IResult Redirect(Func<string, string> get, SeedOrg org, SeedUser user)
            {
                var code = ServerState.Base64Url(RandomNumberGenerator.GetBytes(24));
                lock (state.Lock)
                    state.Codes[code] = new IssuedCode { ClientId = get("client_id"), RedirectUri = get("redirect_uri"), Challenge = get("code_challenge"), Org = org, User = user, Expires = DateTime.UtcNow.AddMinutes(5) };
                var redirect = get("redirect_uri");
                // The state parameter is always appended, so a request that sent no state gets
                // back an empty one. OAuth 2.0 returns state only when the client sent it.
                return Results.Redirect(redirect + (redirect.Contains('?') ? "&" : "?") + "code=" + Uri.EscapeDataString(code) + "&state=" + Uri.EscapeDataString(get("state")));
            }

            // The sign-in page; it posts the credentials back with the request's parameters. A tenant
            // whose browser is already signed in (form posted before, or /stand-in/signin) is redirected at once.
            app.MapGet(path, (HttpContext ctx) =>
            {
                Func<string, string> get = k => ctx.Request.Query[k].ToString();
                var error = Check(get);
                if (error != null) return Results.BadRequest(error);
                var org = state.OrgByCode(Tenant(get("acr_values")));
                SeedUser signedIn;
                lock (state.Lock)
                    signedIn = state.BrowserSignIns.GetValueOrDefault(org.Code);
                return signedIn != null ? Redirect(get, org, signedIn) : Form(get, null);
            });

            app.MapPost(path, async (HttpContext ctx) =>
            {
                var form = await ctx.Request.ReadFormAsync();
                Func<string, string> get = k => form[k].ToString();
                var error = Check(get);
                if (error != null) return Results.BadRequest(error);
                var org = state.OrgByCode(Tenant(get("acr_values")));
                var user = org.UserByLogin(get("username"));
                if (user == null || user.Password != get("password"))
                    return Form(get, "Invalid user name or password");
                lock (state.Lock)
                    state.BrowserSignIns[org.Code] = user;
                return Redirect(get, org, user);
            });

            // What a user typing credentials into the browser does, for a browser that draws nothing.
            app.MapGet("/stand-in/signin", (string tenant, string username, string password) =>
            {
                var org = state.OrgByCode(tenant);
                var user = org?.UserByLogin(username);
                if (user == null || user.Password != password)
                    return Results.Text("Invalid tenant, user name or password", "text/plain", null, 401);
                lock (state.Lock)
                    state.BrowserSignIns[org.Code] = user;
                return Results.Text("Signed in " + user.Login + " at " + org.Code);
            });

            app.MapPost("/AuthServices/Auth/connect/token", async (HttpContext ctx) =>
            {
                if (!ctx.Request.HasFormContentType) return StandIn.Json(new { error = "invalid_request" }, 400);
                var form = await ctx.Request.ReadFormAsync();
                SeedOrg org;
                SeedUser user;
                lock (state.Lock)
                {
                    switch (form["grant_type"].ToString())
                    {
                        case "authorization_code":
                            // Single use; the verifier's SHA-256 must give the challenge of the authorize request.
                            if (!state.Codes.Remove(form["code"].ToString(), out var issued) || issued.Expires < DateTime.UtcNow
                                || issued.ClientId != form["client_id"] || SameRedirect(issued.RedirectUri, form["redirect_uri"]) == false
                                || ServerState.Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(form["code_verifier"].ToString()))) != issued.Challenge)
                                return StandIn.Json(new { error = "invalid_grant" }, 400);
                            (org, user) = (issued.Org, issued.User);
                            break;
                        case "refresh_token":
                            if (!state.RefreshTokens.Remove(form["refresh_token"].ToString(), out var holder))
                                return StandIn.Json(new { error = "invalid_grant" }, 400);
                            (org, user) = holder;
                            break;
                        case "change_org":
                            // Trades a valid token for one of another tenant where the same person (by e-mail) is a user.
                            var (fromOrg, fromUser) = state.ReadAccessToken(form["token"].ToString());
                            org = state.OrgByCode((form["acr_values"].ToString() is var acr && acr.StartsWith("tenant:")) ? acr.Substring(7) : null);
                            user = fromUser == null ? null : org?.UserByEmail(fromUser.Email);
                            if (user == null)
                                return StandIn.Json(new { error = "invalid_grant" }, 400);
                            break;
                        default:
                            return StandIn.Json(new { error = "unsupported_grant_type" }, 400);
                    }
                    var refresh = ServerState.Base64Url(RandomNumberGenerator.GetBytes(24));
                    state.RefreshTokens[refresh] = (org, user);
                    return StandIn.Json(new { access_token = state.IssueAccessToken(org, user), token_type = "Bearer", expires_in = 3600, refresh_token = refresh, scope = "garvarel.iws.web.api offline_access" });
                }
            });
        }

        // ---- management API: UrlAPI + UrlAPIVersion ("api/v1/") + path ----
        static void MapApi(RouteGroupBuilder api, ServerState state)
        {
            api.MapGet("/orgs/{o}/alerttemplates", (HttpContext ctx, string o) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                return StandIn.Json(new { Data = org.Templates.Select(t => new { t.Name, t.CommonName, t.Description, AlertTitle = t.Title, IsReadyForPublish = true }) });
            });

            api.MapGet("/orgs/{o}/alerttemplates/{id}", (HttpContext ctx, string o, string id) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var t = org.Templates.FirstOrDefault(x => x.CommonName == id);
                if (t == null) return ApiError("INVVAL1159", "TemplateCommonName", $"Alert template [{id}] is not valid");
                return StandIn.Json(new
                {
                    t.Name, t.CommonName, TemplateCommonName = t.CommonName, t.Description,
                    Content = new
                    {
                        Title = t.Title, t.Body, t.Type, t.Severity,
                        ResponseOptions = t.Responses.Select(r => new { ResponseText = r, CallBridgeNumber = (string)null, PassCode = (string)null })
                    },
                    TargetUsers = new
                    {
                        TargetAllUsers = false, TargetLocation = false,
                        PersonalDevices = new { Devices = t.Devices.Select(d => new { DeviceCommonName = d, Options = new object[0] }) },
                        TargetGroups = t.TargetGroups.Select(g => new { CommonName = g, Type = "DistributionList", ValueCommonNames = (string[])null }),
                        BlockGroups = new object[0], TargetUserNames = new string[0], BlockUserNames = new string[0]
                    },
                    TargetMassDevices = new { DeviceGroupOptions = new object[0] }
                });
            });

            api.MapGet("/orgs/{o}/lists", (HttpContext ctx, string o) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                return StandIn.Json(org.Lists.Select(l => new { l.Name, l.CommonName, l.Description, ListType = "DistributionList", Folder = "" }));
            });

            api.MapGet("/orgs/{o}/devices", (HttpContext ctx, string o) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                return StandIn.Json(org.Devices.Select(d => new
                {
                    d.Name, d.CommonName, Status = "Enabled", Type = "Personal",
                    DeviceGroup = new { Name = d.GroupName, CommonName = d.Group, SortOrder = 0 }
                }));
            });

            api.MapGet("/orgs/{o}/alert/Severity", (HttpContext ctx, string o) =>
                Caller(ctx, state, o, out var org) == null ? Results.Unauthorized() : StandIn.Json(org.Severities.Select(p => new { CommonName = p.Key, Name = p.Value })));

            api.MapGet("/orgs/{o}/alert/Types", (HttpContext ctx, string o) =>
                Caller(ctx, state, o, out var org) == null ? Results.Unauthorized() : StandIn.Json(org.Types.Select(p => new { CommonName = p.Key, Name = p.Value })));

            api.MapPost("/orgs/{o}/users/search/alert_users_targeted", async (HttpContext ctx, string o) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var body = await StandIn.Body(ctx) ?? new JsonObject();
                var invalid = CheckGroups(org, body["TargetGroups"], body["BlockGroups"]);
                if (invalid != null) return invalid;
                var devices = Strings(body["AlertDevices"]);
                lock (state.Lock)
                {
                    var users = state.Targeted(org, (bool?)body["TargetAllUserBase"] ?? false, GroupNames(body["TargetGroups"]), Strings(body["TargetUsers"]), GroupNames(body["BlockGroups"]), Strings(body["BlockUsers"]));
                    var rows = users.Select(u => new { u.Login, Reachable = state.Reachable(org, u, devices) }).ToList();
                    return StandIn.Json(new
                    {
                        ReachableUsers = rows.Count(r => r.Reachable), UnreachableUsers = rows.Count(r => !r.Reachable),
                        UsersDataTable = rows.Select(r => new { LOGIN_ID = r.Login, STATUS = r.Reachable ? "Reachable" : "Unreachable" }),
                        PageNo = 1, UserPerPage = rows.Count, TotalUser = rows.Count
                    });
                }
            });

            // Publish: the alert reaches the mobile poll of every targeted user when a mobile-app device is selected.
            api.MapPost("/orgs/{o}/alerts", async (HttpContext ctx, string o) =>
            {
                var caller = Caller(ctx, state, o, out var org);
                if (caller == null) return Results.Unauthorized();
                if (!caller.IsOperator) return Results.StatusCode(403);
                var body = await StandIn.Body(ctx) ?? new JsonObject();
                var template = org.Templates.FirstOrDefault(t => t.CommonName == (string)body["TemplateCommonName"]);
                if (template == null) return ApiError("INVVAL1159", "TemplateCommonName", $"Alert template [{(string)body["TemplateCommonName"]}] is not valid");
                var content = body["Content"];
                var target = body["TargetUsers"];
                var all = target == null ? false : (bool?)target["TargetAllUsers"] ?? false;
                var groups = target == null ? template.TargetGroups : GroupNames(target["TargetGroups"]);
                var devices = target == null ? template.Devices : (target["PersonalDevices"]?["Devices"] as JsonArray ?? new JsonArray()).Select(d => (string)d["DeviceCommonName"]).ToList();
                if (target != null)
                {
                    var invalid = CheckGroups(org, target["TargetGroups"], target["BlockGroups"]);
                    if (invalid != null) return invalid;
                }
                var unknown = devices.FirstOrDefault(d => org.Devices.All(x => x.CommonName != d));
                if (devices.Count == 0 || unknown != null) return ApiError("INVVAL1154", "PersonalDevices", $"Personal device [{unknown}] is not valid");
                var title = (string)content?["Title"] ?? template.Title;
                if (string.IsNullOrWhiteSpace(title)) return ApiError("REQFLD1001", "Title", "Field [Title] is required");
                lock (state.Lock)
                {
                    var alert = new PublishedAlert
                    {
                        Id = state.NextId(), Auid = Guid.NewGuid().ToString(), Org = org, TemplateCommonName = template.CommonName, Title = title,
                        Body = (string)content?["Body"] ?? template.Body, Severity = (string)content?["Severity"] ?? template.Severity, Type = (string)content?["Type"] ?? template.Type,
                        Publisher = caller.DisplayName, Start = ServerState.Now(), End = ServerState.Now() + 86400,
                        Responses = content?["ResponseOptions"] is JsonArray options ? options.Select(r => (string)r["ResponseText"]).ToList() : template.Responses.ToList()
                    };
                    var users = state.Targeted(org, all, groups, target == null ? new List<string>() : Strings(target["TargetUserNames"]),
                        target == null ? new List<string>() : GroupNames(target["BlockGroups"]), target == null ? new List<string>() : Strings(target["BlockUserNames"]));
                    if (devices.Any(d => org.Devices.First(x => x.CommonName == d).Group == "MOBILE"))
                        foreach (var u in users)
                            alert.Deliveries.Add(new Delivery { TaskId = state.NextId(), User = u, Seq = state.NextSeq() });
                    alert.Deliveries.ForEach(d => d.StatusUpdatedOn = alert.Start);
                    state.Alerts.Add(alert);
                    return StandIn.Json(new { alert.Id, alert.Auid });
                }
            });

            api.MapPut("/orgs/{o}/alerts/{id}", async (HttpContext ctx, string o, string id, string action) =>
            {
                var caller = Caller(ctx, state, o, out var org);
                if (caller == null) return Results.Unauthorized();
                if (!string.Equals(action, "End", StringComparison.OrdinalIgnoreCase)) return ApiError("INVVAL1001", "action", $"Action [{action}] is not valid");
                var body = await StandIn.Body(ctx);
                lock (state.Lock)
                {
                    var alert = FindAlert(state, org, id);
                    if (alert == null) return Results.NotFound();
                    if (alert.End <= ServerState.Now()) return ApiError("INVVAL1241", "Id", $"Alert [{id}] has already ended");
                    alert.End = ServerState.Now();
                    alert.AlertDuration = (string)body?[":AlertDuration"];
                    // Devices see the new end time on their next poll.
                    alert.Deliveries.ForEach(d => d.Seq = state.NextSeq());
                    return StandIn.Json(new { Errors = (object)null });
                }
            });

            api.MapGet("/orgs/{o}/alerts/{id}/reports/alertsummary", (HttpContext ctx, string o, string id) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                lock (state.Lock)
                {
                    var alert = FindAlert(state, org, id);
                    if (alert == null) return Results.NotFound();
                    var responded = alert.Deliveries.Count(d => d.ResponseId > 0);
                    return StandIn.Json(new
                    {
                        alert.Auid, AlertStatus = alert.End > ServerState.Now() ? "Live" : "Ended",
                        Recipient = new[]
                        {
                            new
                            {
                                RecipientType = "USER", Targeted = alert.Deliveries.Count, Sent = alert.Deliveries.Count(d => d.Status != "ERR"),
                                NoResponse = alert.Deliveries.Count - responded, Responded = responded,
                                Responses = alert.Responses.Select((text, i) => new { Id = (i + 1).ToString(), Response = text, Count = alert.Deliveries.Count(d => d.ResponseId == i + 1) })
                            }
                        }
                    });
                }
            });

            // Details = the response option id; Fields = device common names whose values are wanted.
            api.MapGet("/orgs/{o}/alerts/{id}/report/alertresponsedetail", (HttpContext ctx, string o, string id, string details, string fields) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                lock (state.Lock)
                {
                    var alert = FindAlert(state, org, id);
                    if (alert == null || !int.TryParse(details, out var option) || option < 1 || option > alert.Responses.Count) return Results.NotFound();
                    var wanted = (fields ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                    var users = alert.Deliveries.Where(d => d.ResponseId == option).Select(d =>
                    {
                        var row = new Dictionary<string, string> { ["LOGIN_ID"] = d.User.Login, ["DisplayName"] = d.User.DisplayName };
                        foreach (var f in wanted.Where(f => d.User.Profile.ContainsKey(f))) row[f] = d.User.Profile[f];
                        return row;
                    }).ToList();
                    return StandIn.Json(new { ResponseDetails = new { Responses = new { Response = alert.Responses[option - 1], Count = users.Count, Users = users } } });
                }
            });

            MapAccountEvents(api, state);
            MapCollaboration(api, state);
            MapSelfService(api, state);
        }

        static IResult CheckGroups(SeedOrg org, JsonNode targetGroups, JsonNode blockGroups)
        {
            var badTarget = GroupNames(targetGroups).FirstOrDefault(g => org.Lists.All(l => l.CommonName != g));
            if (badTarget != null) return ApiError("INVVAL1108", "TargetGroups", $"Target group [{badTarget}] is not valid");
            var badBlock = GroupNames(blockGroups).FirstOrDefault(g => org.Lists.All(l => l.CommonName != g));
            return badBlock != null ? ApiError("INVVAL1107", "BlockGroups", $"Blocked group [{badBlock}] is not valid") : null;
        }

        static PublishedAlert FindAlert(ServerState state, SeedOrg org, string id) =>
            state.Alerts.FirstOrDefault(a => a.Org == org && a.AccountEvent == null && (a.Id == id || a.Auid == id));

        // ---- accountability ----
        static void MapAccountEvents(RouteGroupBuilder api, ServerState state)
        {
            SeedAccountEvent Find(SeedOrg org, string id) => org.AccountEvents.FirstOrDefault(e => e.Id == id);
            object UserRow(SeedOrg org, SeedAccountEvent ev, SeedUser u, Dictionary<string, string> properties = null)
            {
                var s = ev.UserStatuses[u.Login];
                return new
                {
                    LOGIN_ID = u.Login,
                    UserProperties = properties ?? new Dictionary<string, string>(u.Profile) { ["DISPLAYNAME"] = u.DisplayName, ["LOGIN_ID"] = u.Login },
                    EventUserStatus = new
                    {
                        CommonName = s.Status, Name = ev.Statuses.GetValueOrDefault(s.Status), s.Comments,
                        UpdatedOn = s.UpdatedOn == 0 ? null : DateTimeOffset.FromUnixTimeSeconds(s.UpdatedOn).UtcDateTime.ToString("o"),
                        UpdatedByAO = s.UpdatedBy == null ? null : new { AOLoginId = s.UpdatedBy, AODisplayName = org.UserByLogin(s.UpdatedBy)?.DisplayName }
                    }
                };
            }

            api.MapGet("/orgs/{o}/AccountEvents/{id}", (HttpContext ctx, string o, string id) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var ev = Find(org, id);
                if (ev == null) return Results.NotFound();
                var by = org.UserByLogin(ev.PublishedBy);
                return StandIn.Json(new
                {
                    ev.Name, ev.Description, EventStatus = ev.Ended ? "Ended" : "Live",
                    PublishedBy = new { LOGIN_ID = by?.Login, DISPLAYNAME = by?.DisplayName },
                    EventUserStatusValues = ev.Statuses.Select((p, i) => new { Name = p.Value, CommonName = p.Key, SortOrder = i + 1 })
                });
            });

            api.MapGet("/orgs/{o}/AccountEvents/{id}/StatusSummary", (HttpContext ctx, string o, string id) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var ev = Find(org, id);
                if (ev == null) return Results.NotFound();
                lock (state.Lock)
                    return StandIn.Json(new
                    {
                        AffectedUsers = ev.UserStatuses.Count,
                        EventUserStatusSummary = ev.Statuses.Keys.Select(k => new { CommonName = k, Users = ev.UserStatuses.Values.Count(s => s.Status == k) })
                    });
            });

            api.MapGet("/orgs/{o}/AccountEvents/{id}/EventUsers", (HttpContext ctx, string o, string id, string eventUserStatusValue, int? offset) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var ev = Find(org, id);
                if (ev == null) return Results.NotFound();
                lock (state.Lock)
                {
                    var users = org.Users.Where(u => ev.UserStatuses.ContainsKey(u.Login) && (string.IsNullOrEmpty(eventUserStatusValue) || ev.UserStatuses[u.Login].Status == eventUserStatusValue)).ToList();
                    return StandIn.Json(new { TotalRecords = users.Count, EventUsers = users.Skip(offset ?? 0).Select(u => UserRow(org, ev, u)) });
                }
            });

            // UserProperties = the properties wanted, under the names asked for ("DisplayName" or a device's common name).
            api.MapGet("/orgs/{o}/AccountEvents/{id}/Users/{login}", (HttpContext ctx, string o, string id, string login, string userProperties) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var ev = Find(org, id);
                var user = org.UserByLogin(login);
                if (ev == null || user == null || !ev.UserStatuses.ContainsKey(user.Login)) return Results.NotFound();
                var asked = (userProperties ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
                lock (state.Lock)
                    return StandIn.Json(UserRow(org, ev, user, asked.Count == 0 ? null
                        : asked.ToDictionary(p => p, p => p == "DisplayName" ? user.DisplayName : user.Profile.GetValueOrDefault(p))));
            });

            api.MapPut("/orgs/{o}/AccountEvents/{id}/EventUserStatus", async (HttpContext ctx, string o, string id) =>
            {
                var officer = Caller(ctx, state, o, out var org);
                if (officer == null) return Results.Unauthorized();
                var ev = Find(org, id);
                if (ev == null) return Results.NotFound();
                if (ev.Ended) return StandIn.Json(new { Error = "Event is not live" }, 400);
                var rows = await StandIn.Body(ctx) as JsonArray ?? new JsonArray();
                var result = new List<object>();
                lock (state.Lock)
                    foreach (var row in rows)
                    {
                        var login = (string)row["LOGIN_ID"];
                        var value = (string)row["EventUserStatusValue"];
                        var known = login != null && ev.UserStatuses.ContainsKey(login) && value != null && ev.Statuses.ContainsKey(value);
                        if (known)
                            ev.UserStatuses[login] = new UserStatusEntry { Status = value, Comments = (string)row["Comments"], UpdatedOn = ServerState.Now(), UpdatedBy = officer.Login };
                        result.Add(new Dictionary<string, string>
                        {
                            ["LOGIN_ID"] = login, ["EventUserStatusValue"] = value, ["Comments"] = (string)row["Comments"],
                            [":SyncStatus"] = known ? "Success" : "Failed", [":SyncDetails"] = known ? "" : "Unknown user or status"
                        });
                    }
                return StandIn.Json(result);
            });
        }

        // ---- collaboration (bearer: the IwsAccessToken of the organization configuration) ----
        static void MapCollaboration(RouteGroupBuilder api, ServerState state)
        {
            api.MapGet("/orgs/{o}/collaboration/GetSCSUserId", (HttpContext ctx, string o) =>
            {
                var user = Caller(ctx, state, o, out var org);
                return user == null ? Results.Unauthorized() : StandIn.Json(new { ScsUserId = "scs-" + org.IwsId + "-" + user.UserId, HasCollaborationManagerRole = user.IsOperator });
            });
            api.MapGet("/orgs/{o}/collaboration/GetKmsKey", (HttpContext ctx, string o) =>
            {
                var user = Caller(ctx, state, o, out var org);
                return user == null ? Results.Unauthorized() : StandIn.Json(new { ScsKmsKey = state.Sign("kms|" + org.Code + "|" + user.UserId), HasCollaborationManagerRole = user.IsOperator });
            });
            api.MapGet("/orgs/{o}/collaboration/GetSystemConfigs", (HttpContext ctx, string o) =>
            {
                var user = Caller(ctx, state, o, out var org);
                if (user == null) return Results.Unauthorized();
                var all = new Dictionary<string, object>
                {
                    ["DOMAIN_ID"] = "domain-" + org.IwsId, ["ENDED_COLLABORATION_SHOW_DAYS"] = "7", ["IS_SCS_PRODUCTION"] = false,
                    ["SCS_DISCOVERY_URL"] = StandIn.BaseUrl(ctx) + "/garvarel-cdn/collaboration/"
                };
                var asked = ctx.Request.Query["paramName"].ToArray();
                return StandIn.Json(all.Where(p => asked.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value));
            });
        }

        // ---- self-service (bearer: the IwsAccessToken of the organization configuration) ----
        static void MapSelfService(RouteGroupBuilder api, ServerState state)
        {
            api.MapGet("/SelfService/{o}/Attributes", (HttpContext ctx, string o, string commonNames) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var names = (commonNames ?? "").Split(',');
                return StandIn.Json(org.Attributes.Where(a => names.Contains(a.CommonName)).Select(a => new
                {
                    a.AttributeType, a.CommonName, a.Name, a.IsMandatory, IsReadOnly = false, IsSystem = false, IsStandard = true,
                    a.MinValue, a.MaxValue, DefaultValue = (string)null, SaveHistory = false, Values = new object[0]
                }));
            });

            api.MapGet("/SelfService/{o}/Devices", (HttpContext ctx, string o, string deviceGroupCommonNames) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                var groups = (deviceGroupCommonNames ?? "").Split(',');
                return StandIn.Json(org.Devices.Where(d => groups.Contains(d.Group)).Select(d => new
                {
                    d.CommonName, d.Name, d.Required, IsReadOnly = false, DeviceGroup = new { CommonName = d.Group, Name = d.GroupName, SortOrder = 0 }
                }));
            });

            api.MapGet("/SelfService/{o}/{login}/Profile", (HttpContext ctx, string o, string login, string fields) =>
            {
                var user = Caller(ctx, state, o, out var org);
                if (user == null) return Results.Unauthorized();
                if (!string.Equals(user.Login, login, StringComparison.OrdinalIgnoreCase)) return Results.StatusCode(403);
                lock (state.Lock)
                {
                    var profile = new Dictionary<string, string> { ["LOGIN_ID"] = user.Login, ["DISPLAYNAME"] = user.DisplayName };
                    foreach (var a in org.Attributes) profile[a.CommonName] = user.Profile.GetValueOrDefault(a.CommonName, "");
                    foreach (var f in (fields ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
                        profile[f] = user.Profile.GetValueOrDefault(f.StartsWith("Device:") ? f.Substring(7) : f, "");
                    return StandIn.Json(profile);
                }
            });

            api.MapPut("/SelfService/{o}/{login}/Profile", async (HttpContext ctx, string o, string login) =>
            {
                var user = Caller(ctx, state, o, out var org);
                if (user == null) return Results.Unauthorized();
                if (!string.Equals(user.Login, login, StringComparison.OrdinalIgnoreCase)) return Results.StatusCode(403);
                var body = await StandIn.Body(ctx) as JsonObject ?? new JsonObject();
                foreach (var p in body)
                {
                    var name = p.Key.StartsWith("Device:") ? p.Key.Substring(7) : p.Key;
                    var attribute = org.Attributes.FirstOrDefault(a => a.CommonName == name);
                    var device = org.Devices.FirstOrDefault(d => string.Equals(d.CommonName, name, StringComparison.OrdinalIgnoreCase));
                    var value = (string)p.Value ?? "";
                    if (attribute == null && device == null) return ApiError("INVVAL1281", p.Key, $"Field [{p.Key}] is not valid");
                    if ((attribute?.IsMandatory == true || device?.Required == true) && value.Trim().Length == 0)
                        return ApiError("INVVAL1282", p.Key, $"Field [{p.Key}] is required");
                }
                lock (state.Lock)
                    foreach (var p in body)
                    {
                        var name = p.Key.StartsWith("Device:") ? p.Key.Substring(7) : p.Key;
                        user.Profile[org.Devices.FirstOrDefault(d => string.Equals(d.CommonName, name, StringComparison.OrdinalIgnoreCase))?.CommonName ?? name] = (string)p.Value ?? "";
                    }
                return StandIn.Json(body.ToDictionary(p => p.Key, p => (string)p.Value));
            });

            api.MapGet("/SelfService/{o}/OrgSubscriptions", (HttpContext ctx, string o) =>
            {
                if (Caller(ctx, state, o, out var org) == null) return Results.Unauthorized();
                return StandIn.Json(org.SubscribableOrgs.Select(p => new { OrgCode = p.Key, OrganizationName = p.Value, StartDate = (string)null, EndDate = (string)null }));
            });

            api.MapGet("/SelfService/{o}/{login}/OrgSubscriptions", (HttpContext ctx, string o, string login) =>
            {
                var user = Caller(ctx, state, o, out var org);
                if (user == null) return Results.Unauthorized();
                if (!string.Equals(user.Login, login, StringComparison.OrdinalIgnoreCase)) return Results.StatusCode(403);
                lock (state.Lock)
                    return StandIn.Json(user.Subscriptions.Select(p => new { OrgCode = p.Key, OrganizationName = org.SubscribableOrgs[p.Key], StartDate = p.Value[0], EndDate = p.Value[1] }));
            });

            api.MapPost("/SelfService/{o}/{login}/OrgSubscriptions/{code}", async (HttpContext ctx, string o, string login, string code) =>
            {
                var user = Caller(ctx, state, o, out var org);
                if (user == null) return Results.Unauthorized();
                if (!string.Equals(user.Login, login, StringComparison.OrdinalIgnoreCase)) return Results.StatusCode(403);
                if (!org.SubscribableOrgs.ContainsKey(code)) return ApiError("INVVAL1279", "OrgCode", $"Organization [{code}] is not available for subscription");
                var body = await StandIn.Body(ctx);
                string start = (string)body?["StartDate"], end = (string)body?["EndDate"];
                if (!string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(end) && DateTime.TryParse(start, out var s) && DateTime.TryParse(end, out var e) && e < s)
                    return ApiError("INVVAL1289", "EndDate", "[EndDate] is before [StartDate]");
                lock (state.Lock)
                {
                    var old = user.Subscriptions.GetValueOrDefault(code);
                    // A missing key keeps the earlier date; an empty EndDate clears it.
                    user.Subscriptions[code] = new[] { start ?? old?[0], end == null ? old?[1] : (end.Length == 0 ? null : end) };
                }
                return StandIn.Json("Subscribed");
            });

            api.MapDelete("/SelfService/{o}/{login}/OrgSubscriptions/{code}", (HttpContext ctx, string o, string login, string code) =>
            {
                var user = Caller(ctx, state, o, out var org);
                if (user == null) return Results.Unauthorized();
                if (!string.Equals(user.Login, login, StringComparison.OrdinalIgnoreCase)) return Results.StatusCode(403);
                lock (state.Lock)
                    if (!user.Subscriptions.Remove(code))
                        return ApiError("INVVAL1283", "OrgCode", $"Subscription [{code}] does not exist");
                return StandIn.Json(new Dictionary<string, string> { ["OrgCode"] = code });
            });
        }
    }
}
