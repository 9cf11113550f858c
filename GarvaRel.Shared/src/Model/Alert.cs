/*
 * Models a stored alert and the state of its reply. AlertStatus is a closed set of string-valued
 * instances; Parse always returns one of them, so == between statuses gives the right answer.
 * Alert keeps its enums, status, recipient and GeoJSON in plain columns through paired code/raw
 * properties, and the typed versions are marked [Ignore]. Response options live in their own
 * table: AfterInsert writes them and AfterLoad reads them back, together with attachments. Update
 * merges a newer copy that has the same RemoteId, and takes only Status from a partial copy.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GarvaRel.Shared.Db;
using System.Linq;
using System.Linq.Expressions;
using GeoJSON.Net.Feature;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Services;
using GarvaRel.Shared.Location;
using SQLite;
using GarvaRel.Shared.Interface;
using Plugin.Geolocator.Abstractions;
using static GarvaRel.Shared.ErrorManagement.ErrorHandler;

namespace GarvaRel.Shared.Model
{
    public class Recipient
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Works like a string enum. The private constructor means the static fields below are the only
    /// instances, and each one is registered in members under its Value.
    /// </summary>
    public class AlertStatus
    {
        public string Value { get; private set; }

        /// <summary>
        /// This must stay declared before the static instances. Static fields initialize in textual
        /// order and every constructor call adds to this dictionary, so if it were moved below them
        /// it would still be null and type initialization would fail.
        /// </summary>
        public static readonly Dictionary<string, AlertStatus> members
            = new Dictionary<string, AlertStatus>();

        private AlertStatus(string value)
        {
            Value = value;
            // Dictionary.Add throws on a repeated key, so every status needs a distinct Value. A
            // duplicate would make the whole type fail to initialize.
            members.Add(value, this);
        }

        public static readonly AlertStatus Sent = new AlertStatus("SENT");
        public static readonly AlertStatus Ipc = new AlertStatus("IPC");
        public static readonly AlertStatus Recieved = new AlertStatus("RECV");
        public static readonly AlertStatus Acknowledged = new AlertStatus("ACK");
        public static readonly AlertStatus Response = new AlertStatus("RESPONSE");
        /// <summary>
        /// ERROR and ERR are separate members, so each text parses to its own instance and the two
        /// are not equal.
        /// </summary>
        public static readonly AlertStatus Error2 = new AlertStatus("ERROR");
        public static readonly AlertStatus Error = new AlertStatus("ERR");
        public static readonly AlertStatus Busy = new AlertStatus("BUSY");
        public static readonly AlertStatus Archived = new AlertStatus("ARCHIVED");
        public static readonly AlertStatus Done = new AlertStatus("DON");
        /// <summary>
        /// Registered under the empty string, so Parse("") returns it directly without a warning.
        /// Parse also returns it as the fallback for any unknown text.
        /// </summary>
        public static readonly AlertStatus Other = new AlertStatus("");

        public static AlertStatus Parse(string value)
        {
            // Upper-casing makes the lookup case-insensitive: "ack" becomes "ACK" and maps to
            // Acknowledged. The value must not be null, because ToUpperInvariant is called on it.
            value = value.ToUpperInvariant();

            if (!members.ContainsKey(value))
            {
                Logger.Warn($"Failed to parse alert status [{value}]");
                return Other;
            }

            return members[value];
        }

        public override string ToString()
        {
            return Value;
        }
    }

    [TableAttribute("alert")]
    public class Alert : OrganizationRelatedEvent
    {
        [Ignore]
        public override EventType Type => EventType.Alert;

        public override string OriginatorText => SystemName;

        public static readonly string ForceCrashTitle = "WARNING! This Alert will crash the GarvaRel Notifier App!";

        public string Title { get; set; }

        public string Body { get; set; }

        public string OrgCode { get; set; }


        /// <summary>
        /// This value is also used to indicate whether the alert has been acknowledged, yet:
        /// If the alert has been acknowledged, the returned value is localized version of "Acknowledged";
        /// otherwise the selected response would be returned.
        /// If this technically also leaks UI values into the database, we can't do
        /// much about it with this specs on this value.
        /// </summary>
        public string SelectedResponseString
        {
            get
            {
                if (Status == AlertStatus.Acknowledged)
                {
                    return Res.strings.acknowledged;
                }
                // Matches on RepliedResponseRemoteId, which stays 0 until a response is recorded.
                // If no option has a matching RemoteId, the result is null.
                var selectedResponse = Responses.Find(r => r.RemoteId == RepliedResponseRemoteId);
                return selectedResponse?.Text;
            }
        }

        public string SelectedCallBridgeNumber
        {
            get
            {
                // Same lookup as SelectedResponseString but without the acknowledged case. An
                // acknowledged alert therefore gives null unless RepliedResponseRemoteId happens
                // to match an option.
                var selectedResponse = Responses.Find(r => r.RemoteId == RepliedResponseRemoteId);
                return selectedResponse?.CallBridgeNumber;
            }
        }

        public bool HasCallBridgeNumber
        {
            get
            {
                // True as soon as any option has a non-null number, even an empty string. An empty
                // Responses list gives false.
                foreach (var response in Responses)
                {
                    if (response.CallBridgeNumber != null)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsRead { get; set; }

        public bool HasReplied
        {
            get
            {
                // AlertUpdater uses this to skip an acknowledgement when a reply is already
                // recorded. Error, Busy and every other status count as not replied.
                return Status == AlertStatus.Acknowledged || Status == AlertStatus.Response;
            }
        }

        /// <summary>
        /// This value is not persisted, because it is momentary.
        /// </summary>
        [Ignore]
        public bool IsSendingResponse
        {
            get; set;
        }

        public bool HasEnded
        {
            get
            {
                // DateTime comparison ignores Kind, so End must hold UTC for this result to be
                // correct. An End equal to the current instant already counts as ended.
                return End <= DateTime.UtcNow;
            }
        }

        public long Checkpoint { get; set; }

        /// <summary>
        /// This hack is for Windows, which fails to load a JSON string into enum object.
        /// </summary>
        [Ignore]
        public AlertPriority? Priority { get; set; }
        /// <summary>
        /// This is the stored form of Priority. Null is saved as -1, and any other number is cast
        /// back without checking, so 2 becomes (AlertPriority)2 even if no member has that value.
        /// </summary>
        public int PriorityCode
        {
            get
            {
                if (Priority.HasValue)
                {
                    return (int)Priority.Value;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                Priority = (value == -1) ? null : (AlertPriority?)value;
            }
        }
        /// <summary>
        /// This hack is for Windows, which fails to load a JSON string into enum object.
        /// </summary>
        public int CategoryCode
        {
            get
            {
                if (Category.HasValue)
                {
                    return (int)Category.Value;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                // Uses the same -1-for-null encoding as PriorityCode. Category itself is marked
                // [Ignore], so this column is what the table holds.
                Category = (value == -1) ? null : (AlertCategory?)value;
            }
        }
        /// <summary>
        /// This hack is for Windows, which fails to load a JSON string into enum object.
        /// </summary>
        [Ignore]
        public AlertCategory? Category { get; set; }

        public bool HasRelatedInfo
        {
            get
            {
                return HasMap;
            }
        }

        public bool HasResponseOptions
        {
            get
            {
                return Responses.Count > 0;
            }
        }

        public bool HasAdditionalInfo
        {
            get { return !String.IsNullOrEmpty(Url); }
        }

        [Indexed]
        public string RemoteId { get; set; }

        public DateTime End { get; set; }

        public DateTime Replied { get; set; }

        public override DateTime LastUpdateTime
        {
            get
            {
                // Replied is folded in, so recording a reply can move this time forward.
                return DateTimeExtensions.Max(base.LastUpdateTime, Replied);
            }
        }

        public int RepliedResponseRemoteId { get; set; }

        public string MessageId { get; set; }

        public string ExternalDeviceId { get; set; }

        public bool IsEmergency { get; set; }

        [Ignore]
        public bool HasMap => RawGeoJson != null && GeoJson.Features.Count > 0;

        public string Url { get; set; }

        public string SystemName { get; set; }

        [Ignore]
        public FeatureCollection GeoJson { get; set; }

        /// <summary>
        /// This hack is for Windows, which fails to load a JSON string into GeoJSON object.
        /// </summary>
        public string RawGeoJson
        {
            get
            {
                // Serialized again on every read and parsed on every write. Null passes through in
                // both directions, and malformed JSON makes the setter throw instead of clearing
                // GeoJson.
                if (GeoJson != null)
                {
                    return JsonConvert.SerializeObject(GeoJson);
                }
                return null;
            }
            set
            {
                GeoJson = value == null ? null : JsonConvert.DeserializeObject<FeatureCollection>(value);
            }
        }

        [Ignore]
        public List<ResponseOption> Responses { get; set; }

        [Ignore]
        public Recipient Recipient
        {
            get
            {
                // Built from the two stored columns. A null RecipientId gives null even when
                // RecipientName is set. Each read returns a new object, so changing its fields
                // does not change the alert.
                if (RecipientId != null)
                {
                    return new Recipient
                    {
                        Id = RecipientId,
                        Name = RecipientName
                    };
                }

                return null;
            }
            set
            {
                RecipientId = value == null ? null : value.Id;
                RecipientName = value == null ? null : value.Name;
            }
        }

        public string Publisher { get; set; }

        public string RecipientId { get; set; }
        public string RecipientName { get; set; }

        /// <summary>
        /// This property is not persisted.
        /// </summary>
        [Ignore]
        public List<AlertAttachmentFile> AlertAttachments { get; set; }

        /// <summary>
        /// This hack is for Windows, which fails to load a JSON string into enum object.
        /// </summary>
        [Ignore]
        public AlertStatus Status { get; set; }

        public string RawStatus
        {
            // Status is the in-memory value and this is the stored column. Loading runs Parse, so
            // "recv" becomes Recieved and unknown text becomes Other.
            get { return Status.Value; }
            set { Status = AlertStatus.Parse(value); }
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        [Ignore]
        public bool IsFull { get; set; }

        public Alert() { }

        /// <summary>
        /// In this file only this constructor and AfterLoad set IsFull. An alert built with the
        /// parameterless constructor stays partial, so passing it to Update copies only its Status.
        /// </summary>
        public Alert(int organizationId) :
            base(organizationId)
        {
            IsFull = true;
        }

        public void Update(Alert alert)
        {
            if (alert.RemoteId != RemoteId)
            {
                throw new InvalidOperationException($"Can't update alert using an alert with a different RemoteId. Original alert RemoteId=[{RemoteId}], other alert RemoteId=[{alert.RemoteId}]");
            }

            // Status is taken from any incoming alert. A partial one (IsFull false) contributes
            // nothing else.
            Status = alert.Status;

            if (!alert.IsFull)
            {
                // only handle acknowledged status
                return;
            }

            // From here on, a full copy overwrites the displayed fields. Fields not assigned here,
            // such as GeoJson, MessageId, ExternalDeviceId and Checkpoint, keep their current
            // values.
            Start = alert.Start;
            Title = alert.Title;
            Body = alert.Body;
            End = alert.End;
            RepliedResponseRemoteId = alert.RepliedResponseRemoteId;
            Replied = alert.Replied;
            IsEmergency = alert.IsEmergency;
            Url = alert.Url;
            SystemName = alert.SystemName;
            Responses = alert.Responses;
            Recipient = alert.Recipient;
            Publisher = alert.Publisher;
            Url = alert.Url;
            Priority = alert.Priority;
            Category = alert.Category;
            // Read state only accumulates: once either copy has been read, the merged alert stays
            // read.
            IsRead = IsRead || alert.IsRead;
            OrgCode = alert.OrgCode;
            AlertAttachments = alert.AlertAttachments;
        }

        public override void AfterInsert(ISQLiteConnectionWrapper db)
        {
            base.AfterInsert(db);

            // Clearing the old rows first means a repeated insert replaces the options instead of
            // duplicating them. Responses must be non-null at this point.
            DeleteAssociations(db);

            // Each option is stamped with this alert's local Id, which is the key AfterLoad uses
            // to find it again. Id is read after base.AfterInsert has run.
            Responses.ForEach(r => r.AlertId = Id);
            db.InsertAll(Responses);
        }

        private void DeleteAssociations(ISQLiteConnectionWrapper db)
        {
            db.DeleteAll<ResponseOption>(r => r.AlertId == Id);
        }

        public override void AfterDelete(ISQLiteConnectionWrapper db)
        {
            // Options are deleted first, while Id still identifies the deleted alert's rows.
            // Attachments are keyed by RemoteId and are not removed here.
            DeleteAssociations(db);

            base.AfterDelete(db);
        }

        public override void AfterLoad(ISQLiteConnectionWrapper db)
        {
            base.AfterLoad(db);

            // Options come back sorted by RemoteId, not in insertion order.
            var options = db.FindAll<ResponseOption>(o => o.AlertId == Id).OrderBy(o => o.RemoteId);

            Responses = new List<ResponseOption>(options);

            // Attachments are matched on the string RemoteId, not the local Id. They are only read
            // here; AfterInsert never writes them.
            var alertAttachments = db.FindAll<AlertAttachmentFile>(o => o.AlertRemoteId == RemoteId);
            AlertAttachments = new List<AlertAttachmentFile>(alertAttachments);

            IsFull = true;

        }

    }
}
