// Stand-in of the mobile (PSS) and management (IWS) servers: the in-memory state both APIs share, loaded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GarvaRel.Server
{
    public class SeedUser
    {
        public string UserId { get; set; }
        public string Email { get; set; }
        public string Login { get; set; }
        public string DisplayName { get; set; }
        public string Password { get; set; }
        public bool IsOperator { get; set; }
        public string Pin { get; set; }
        /// <summary>Attribute values and device values, keyed by their common names.</summary>
        public Dictionary<string, string> Profile { get; set; } = new Dictionary<string, string>();
        /// <summary>Org code to (start, end) of the user's subscriptions.</summary>
        public Dictionary<string, string[]> Subscriptions { get; set; } = new Dictionary<string, string[]>();
    }

    public class SeedAttribute
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public string AttributeType { get; set; }
        public bool IsMandatory { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
    }

    public class SeedDevice
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public string GroupName { get; set; }
        public bool Required { get; set; }
    }

    public class SeedList
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<string> Members { get; set; } = new List<string>();
    }

    public class SeedTemplate
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Severity { get; set; }
        public string Type { get; set; }
        public List<string> Responses { get; set; } = new List<string>();
        public List<string> TargetGroups { get; set; } = new List<string>();
        public List<string> Devices { get; set; } = new List<string>();
    }

    public class SeedCategory
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public bool Default { get; set; }
        public int Severity { get; set; }
    }

    public class SeedAccountEvent
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string PublishedBy { get; set; }
        public string Severity { get; set; }
        public Dictionary<string, string> Statuses { get; set; } = new Dictionary<string, string>();
        /// <summary>Login to the user's current status, comment, time and the officer who set it.</summary>
        public Dictionary<string, UserStatusEntry> UserStatuses { get; } = new Dictionary<string, UserStatusEntry>();
        public bool Ended { get; set; }
    }

    public class UserStatusEntry
    {
        public string Status { get; set; }
        public string Comments { get; set; }
        public long UpdatedOn { get; set; }
        public string UpdatedBy { get; set; }
    }

    public class SeedOrg
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string IwsId { get; set; }
        public string VpsId { get; set; }
        public string IwsVersion { get; set; }
        public List<string> MailDomains { get; set; } = new List<string>();
        public string MdmGuid { get; set; }
        public string EmergencyContactNumber { get; set; }
        public string DebugEmailAddress { get; set; }
        public int TrackerDefaultSecInterval { get; set; }
        public Dictionary<string, bool> MobileFeatures { get; set; } = new Dictionary<string, bool>();
        public Dictionary<string, bool> MobileFlags { get; set; } = new Dictionary<string, bool>();
        public Dictionary<string, string> OtherSettings { get; set; } = new Dictionary<string, string>();
        public List<SeedUser> Users { get; set; } = new List<SeedUser>();
        public List<SeedAttribute> Attributes { get; set; } = new List<SeedAttribute>();
        public List<SeedDevice> Devices { get; set; } = new List<SeedDevice>();
        public List<SeedList> Lists { get; set; } = new List<SeedList>();
        public List<SeedTemplate> Templates { get; set; } = new List<SeedTemplate>();
        public Dictionary<string, string> Severities { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Types { get; set; } = new Dictionary<string, string>();
        public List<SeedCategory> Categories { get; set; } = new List<SeedCategory>();
        public Dictionary<string, string> SubscribableOrgs { get; set; } = new Dictionary<string, string>();
        public List<SeedAccountEvent> AccountEvents { get; set; } = new List<SeedAccountEvent>();
        public string LogoMediaId { get; set; }
        public long ConfigurationCheckpoint { get; set; } = 1;

        public SeedUser UserByLogin(string login) => Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
        public SeedUser UserByEmail(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
    }

    public class ExpiryMark
    {
        public string StatusCode { get; set; }
        public string Date { get; set; }
    }

    public class Seed
    {
        public Dictionary<string, ExpiryMark> VersionExpiry { get; set; } = new Dictionary<string, ExpiryMark>();
        public List<SeedOrg> Organizations { get; set; } = new List<SeedOrg>();
    }

    /// <summary>An e-mail registration (createemail) and whether its link was followed.</summary>
    public class EmailRegistration
    {
        public string Email;
        public string Key;
        public string Udid;
        public bool Verified;
        public string TimeStamp;
    }

    /// <summary>A device that passed VerifyUserDevice; its AuthToken is the authKey header.</summary>
    public class PssSession
    {
        public string AuthToken;
        public SeedOrg Org;
        public SeedUser User;
        public string Udid;
        public List<string> DeviceAddresses = new List<string>();
    }

    public class Delivery
    {
        public string TaskId;
        public SeedUser User;
        /// <summary>A task the device fetches is received (RECV); the app maps SENT, IPC, ERR and DON as already read.</summary>
        public string Status = "RECV";
        public long StatusUpdatedOn;
        public int ResponseId;
        public long Seq;
        public string PaTarget;
        public JsonNode Location;
    }

    public class PublishedAlert
    {
        public string Id;
        public string Auid;
        public SeedOrg Org;
        public string TemplateCommonName;
        public string Title;
        public string Body;
        public string Severity;
        public string Type;
        public string Publisher;
        public long Start;
        public long End;
        public string AlertDuration;
        public List<string> Responses = new List<string>();
        public List<Delivery> Deliveries = new List<Delivery>();
        public SeedAccountEvent AccountEvent;
        /// <summary>"LOCATION_TRACKING" for a location tracking schedule (its schedule JSON in AdditionalInfo); null for an alert.</summary>
        public string AlertType;
        public string AdditionalInfo;
        /// <summary>The alert's area as a GeoJSON FeatureCollection text, or null.</summary>
        public string GeoJson;
        public List<StoredMedia> Attachments = new List<StoredMedia>();
    }

    public class StoredMedia
    {
        public string Id;
        public string EventId;
        public string ContentType;
        public string FileName;
        public string Type;
        public string Comment;
        public byte[] Data;
    }

    public class StoredEvent
    {
        public string Id { get; set; }
        public string OrgCode { get; set; }
        public string UserId { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string PanicId { get; set; }
        public string PhoneNumber { get; set; }
        public string Description { get; set; }
        public JsonNode Location { get; set; }
        public List<JsonNode> LocationUpdates { get; } = new List<JsonNode>();
        public List<string> MediaIds { get; } = new List<string>();
        public JsonNode Parameters { get; set; }
    }

    public class IssuedCode
    {
        public string ClientId;
        public string RedirectUri;
        public string Challenge;
        public SeedOrg Org;
        public SeedUser User;
        public DateTime Expires;
    }

    public class ServerState
    {
        public readonly object Lock = new object();
        public Seed Seed;
        /// <summary>Key that signs access keys and tokens; new for each start.</summary>
        public readonly byte[] Secret = RandomNumberGenerator.GetBytes(32);
        public readonly List<EmailRegistration> Registrations = new List<EmailRegistration>();
        public readonly Dictionary<string, PssSession> Sessions = new Dictionary<string, PssSession>();
        public readonly List<PublishedAlert> Alerts = new List<PublishedAlert>();
        public readonly Dictionary<string, StoredMedia> Media = new Dictionary<string, StoredMedia>();
        public readonly List<StoredEvent> Events = new List<StoredEvent>();
        public readonly List<JsonNode> TrackingEvents = new List<JsonNode>();
        public readonly List<JsonNode> Logs = new List<JsonNode>();
        public readonly Dictionary<string, IssuedCode> Codes = new Dictionary<string, IssuedCode>();
        /// <summary>Tenant to the user signed in at the authorize page (the browser's session).</summary>
        public readonly Dictionary<string, SeedUser> BrowserSignIns = new Dictionary<string, SeedUser>();
        public readonly Dictionary<string, (SeedOrg Org, SeedUser User)> RefreshTokens = new Dictionary<string, (SeedOrg, SeedUser)>();
        long seq;
        int nextId = 1000;

        public Dictionary<string, ExpiryMark> VersionExpiry => Seed.VersionExpiry;

        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, PropertyNamingPolicy = null };

        public static ServerState Load(string seedJson = null)
        {
            if (seedJson == null)
            {
                using var stream = typeof(ServerState).Assembly.GetManifestResourceStream("GarvaRel.Server.seed.json");
                using var reader = new StreamReader(stream);
                seedJson = reader.ReadToEnd();
            }
            var state = new ServerState { Seed = JsonSerializer.Deserialize<Seed>(seedJson, Json) };
            foreach (var org in state.Seed.Organizations)
            {
                // The organization logo is a media item like any uploaded one.
                org.LogoMediaId = state.AddMedia(null, "image/png", "logo.png", "Photo", "", Convert.FromBase64String(LogoPng)).Id;
                foreach (var ev in org.AccountEvents)
                    state.StartAccountEvent(org, ev);
            }
            return state;
        }

        const string LogoPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

        public long NextSeq() => ++seq;
        public long CurrentSeq => seq;
        public string NextId() => (++nextId).ToString();
        public static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        public SeedOrg OrgByCode(string code) => Seed.Organizations.FirstOrDefault(o => string.Equals(o.Code, code, StringComparison.OrdinalIgnoreCase));

        public StoredMedia AddMedia(string eventId, string contentType, string fileName, string type, string comment, byte[] data)
        {
            var media = new StoredMedia { Id = NextId(), EventId = eventId, ContentType = contentType, FileName = fileName, Type = type, Comment = comment, Data = data };
            Media[media.Id] = media;
            return media;
        }

        /// <summary>
        /// An administrator's location tracking schedule for a user (UTC start and end, minutes between reports): the alert poll
        /// returns it as a LOCATION_TRACKING task with the schedule's JSON in AdditionalInfo.
        /// </summary>
        public PublishedAlert ScheduleTracking(SeedOrg org, SeedUser user, int scheduleId, DateTime start, DateTime end, int intervalMinutes, bool enforced, string scheduleState = "Start")
        {
            var info = new JsonObject
            {
                ["ScheduleId"] = scheduleId, ["ScheduleState"] = scheduleState,
                ["ScheduleStartDate"] = start.ToString("yyyy-MM-dd"), ["ScheduleStartTime"] = start.TimeOfDay.ToString(@"hh\:mm\:ss"),
                ["ScheduleEndDate"] = end.ToString("yyyy-MM-dd"), ["ScheduleEndTime"] = end.TimeOfDay.ToString(@"hh\:mm\:ss"),
                ["ScheduleInterval"] = intervalMinutes, ["EnforceAdminPreference"] = enforced
            };
            lock (Lock)
            {
                var alert = new PublishedAlert
                {
                    Id = NextId(), Auid = Guid.NewGuid().ToString(), Org = org, Title = "Location tracking", Body = "", Start = Now(), End = Now() + 86400,
                    AlertType = "LOCATION_TRACKING", AdditionalInfo = info.ToJsonString()
                };
                alert.Deliveries.Add(new Delivery { TaskId = NextId(), User = user, Seq = NextSeq(), StatusUpdatedOn = alert.Start });
                Alerts.Add(alert);
                return alert;
            }
        }

        /// <summary>An accountability event reaches every user of the organization through the alert poll; its publisher is the officer.</summary>
        void StartAccountEvent(SeedOrg org, SeedAccountEvent ev)
        {
            var alert = new PublishedAlert
            {
                Id = NextId(), Auid = Guid.NewGuid().ToString(), Org = org, Title = ev.Name, Body = ev.Description, Severity = ev.Severity,
                Publisher = org.UserByLogin(ev.PublishedBy)?.DisplayName, Start = Now(), End = Now() + 86400, AccountEvent = ev,
                // A recipient answers with a status (option n = the n-th status); no-response is the unanswered state.
                Responses = ev.Statuses.Where(p => p.Key != "NORESPONSE").Select(p => p.Value).ToList()
            };
            foreach (var user in org.Users)
            {
                ev.UserStatuses[user.Login] = new UserStatusEntry { Status = "NORESPONSE" };
                alert.Deliveries.Add(new Delivery { TaskId = NextId(), User = user, Seq = NextSeq(), StatusUpdatedOn = alert.Start, PaTarget = user.Login == ev.PublishedBy ? "opr" : "usr" });
            }
            Alerts.Add(alert);
        }

        public string Sign(string text)
        {
            using var hmac = new HMACSHA256(Secret);
            return Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        public static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        public static byte[] FromBase64Url(string text)
        {
            text = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }

        /// <summary>A signed JWT (HS256) naming the user and tenant; the app reads USERNAME and DISPLAYNAME from it.</summary>
        public string IssueAccessToken(SeedOrg org, SeedUser user, int seconds = 3600)
        {
            var header = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var payload = new JsonObject
            {
                ["iss"] = "garvarel-stand-in", ["sub"] = user.UserId, ["USERNAME"] = user.Login, ["DISPLAYNAME"] = user.DisplayName,
                ["OrgCode"] = org.Code, ["role"] = user.IsOperator ? "Operator" : "User", ["nbf"] = Now() - 5, ["exp"] = Now() + seconds
            };
            var body = Base64Url(Encoding.UTF8.GetBytes(payload.ToJsonString()));
            return header + "." + body + "." + Sign(header + "." + body);
        }

        /// <summary>Checks signature and expiry; gives the tenant and user the token was issued for.</summary>
        public (SeedOrg Org, SeedUser User) ReadAccessToken(string token)
        {
            var parts = (token ?? "").Split('.');
            if (parts.Length != 3 || Sign(parts[0] + "." + parts[1]) != parts[2])
                return (null, null);
            var payload = JsonNode.Parse(FromBase64Url(parts[1]));
            if ((long)payload["exp"] < Now())
                return (null, null);
            var org = OrgByCode((string)payload["OrgCode"]);
            return (org, org?.Users.FirstOrDefault(u => u.UserId == (string)payload["sub"]));
        }

        /// <summary>
        /// Users an alert reaches: everyone, or the members of the targeted lists and the named users,
        /// less the blocked lists and users.
        /// </summary>
        public List<SeedUser> Targeted(SeedOrg org, bool all, IEnumerable<string> groups, IEnumerable<string> users, IEnumerable<string> blockGroups, IEnumerable<string> blockUsers)
        {
            IEnumerable<string> Members(IEnumerable<string> lists) => lists.SelectMany(l => org.Lists.First(x => x.CommonName == l).Members);
            var logins = all ? org.Users.Select(u => u.Login).ToList() : Members(groups).Concat(users).ToList();
            var blocked = Members(blockGroups).Concat(blockUsers).ToList();
            return org.Users.Where(u => logins.Contains(u.Login, StringComparer.OrdinalIgnoreCase) && !blocked.Contains(u.Login, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>A user is reachable on a device when it has a value for it; on the mobile app when one of its devices was verified.</summary>
        public bool Reachable(SeedOrg org, SeedUser user, IEnumerable<string> devices)
        {
            foreach (var name in devices)
            {
                var device = org.Devices.FirstOrDefault(d => d.CommonName == name);
                if (device == null) continue;
                if (device.Group == "MOBILE" ? Sessions.Values.Any(s => s.User == user) : user.Profile.TryGetValue(name, out var v) && !string.IsNullOrEmpty(v))
                    return true;
            }
            return false;
        }
    }
}
