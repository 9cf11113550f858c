/*
 * Reads the SQLite database and preference files left by an earlier install and turns their rows
 * into the shared model objects exposed by the public lists and properties. The constructor
 * decides whether an import is possible. LoadDb then opens the database and loads organizations
 * and the connected time. It copies preference values onto the active organization and, only if
 * one exists, loads publish, tracking and emergency events and categories. Each loader prepares a
 * raw statement, reads rows by column position and finalizes the statement in a finally block.
 * UpgradeFinished then renames the database, or deletes it if the rename fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Provider;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Db.Upgrade;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using SQLite;
using Shared.Interface;
using Sqlite3Statement = SQLitePCL.sqlite3_stmt;

namespace GarvaRel.Core.Android.Source.Upgrade
{
	public class OldDb : IOldDb
	{
		/// <summary>
		/// Set only by the constructor. It gates LoadDb, so nothing is read when the key file or
		/// the database is absent.
		/// </summary>
		private bool canUpgrade = false;
		/// <summary>
		/// Stays null when the key file is missing; canUpgrade is then false.
		/// </summary>
		private string oldDbFile;

		/// <summary>
		/// Codes stored in TRACKING_TYPE. GetTrackingEventType maps any code other than
		/// TrackingTypeStart to stopped.
		/// </summary>
		private const int TrackingTypeStart = 0;
		private const int TrackingTypeEnd = 1;
		
		/// <summary>
		/// Codes stored in STATUS and mapped by GetStatus. Both failure codes, and any unknown
		/// code, become Failed.
		/// </summary>
		private const int StatusInProgress = 0;
		private const int StatusComplete = 1;
		private const int StatusFailed = 2;
		private const int StatusFailedRetryable = 3;

		public bool ShouldUpgrade()
		{
			return canUpgrade;
		}

		public List<PublishEvent> PublishEvents { get; private set; }
		public List<TrackingEvent> TrackingEvents { get; private set; }
		public List<EmergencyEvent> EmergencyEvents { get; private set; }
		public List<Organization> Organizations { get; private set; }
		public List<VerifiedEmail> VerifiedEmails { get; private set; }
		public List<EventCategory> Categories { get; private set; }
		public DateTime ConnectedTime { get; private set; }
		public Organization ActiveOrganization { get; private set; }
		public string Udid { get; private set; }
		public string PssPublicKey { get; private set; }
		public string PssUrl { get; private set; }

		public OldDb()
		{
			// The lists are created before the early return, so callers get empty lists rather
			// than null when no import happens.
			PublishEvents = new List<PublishEvent>();
			TrackingEvents = new List<TrackingEvent>();
			EmergencyEvents = new List<EmergencyEvent>();
			Organizations = new List<Organization>();
			VerifiedEmails = new List<VerifiedEmail>();
			Categories = new List<EventCategory>();

			// Both the key file and the database file must exist for canUpgrade to become true.
			if (!File.Exists(GetOldKeyFilename()))
			{
				return; //Old key file is deleted when app is updated
			}

			var env = DiContainer.Default.Resolve<IEnvironment>();
			// The database path is resolved relative to the documents path, in a databases folder
			// beside it.
			oldDbFile = Path.Combine(env.WorkingDocumentsPath(), "../databases", "GarvaRel-Panic.db");
			canUpgrade = File.Exists(oldDbFile);
		}

		private static string GetOldKeyFilename()
		{
			var env = DiContainer.Default.Resolve<IEnvironment>();
			var appDirPath = env.WorkingFolderPath();
			return Path.Combine(appDirPath, "INSTALLATION_KEY");
		}

		/// <summary>
		/// Times are stored as 64-bit millisecond values and converted with MsToDateTime.
		/// </summary>
		private static DateTime ColumnDateTime(Sqlite3Statement q, int index)
		{
			return SQLite3.ColumnInt64(q, index).MsToDateTime();
		}

		private void LoadPublishEvents(SQLiteConnection conn)
		{
			var stmt = SQLite3.Prepare2(conn.Handle, 
				"SELECT " +
				"`AHPublishEvent.ALERT_ID`, " +
				"`AHPublishEvent.BODY`, " +
				"`AHPublishEvent.SCENARIO_ID`, " +
				"`AHPublishEvent.TITLE`, " +
				"`AHPublishEvent.URL`, " +
				"`BaseUserEvent.TYPE`, " +
				"`BaseUserEvent.WHEN`, " +
				"`BaseUserEvent.STATUS`, " +
				"`BaseEvent.ID`, " +
				"`mGeneratedId` FROM AHPublishEvent");
			try
			{
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					// Of the selected columns, only the alert id (0) and WHEN (6) are used. Every
					// imported publish event is marked Completed.
					var alertId = SQLite3.ColumnString(stmt, 0);
					var time = ColumnDateTime(stmt, 6);
					var publish = new PublishEvent
					{
						AlertId = alertId,
						Start = time,
						Status = UserEventStatus.Completed
					};
					PublishEvents.Add(publish);
				}
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		private static TrackingEventType GetTrackingEventType(int code)
		{
			if (code == TrackingTypeStart)
			{
				return TrackingEventType.TrackingStarted;
			}
			return TrackingEventType.TrackingStopped;
		}

		private static UserEventStatus GetStatus(int statusCode)
		{
			switch (statusCode)
			{
				case StatusInProgress:
					return UserEventStatus.InProgress;

				case StatusComplete:
					return UserEventStatus.Completed;

				case StatusFailed:
				case StatusFailedRetryable:
					return UserEventStatus.Failed;

				default:
					return UserEventStatus.Failed;
			}
		}

		/// <summary>
		/// An END_EVENT_TIME of -1 marks a tracking event with no end. It becomes
		/// DateTime.MaxValue, an open-ended finish time.
		/// </summary>
		private static DateTime GetTrackingEventEndTime(Sqlite3Statement q)
		{
			var endTime = DateTime.MaxValue;
			if (SQLite3.ColumnInt(q, 2) != -1)
			{
				endTime = ColumnDateTime(q, 2);
			}
			return endTime;
		}

		private void LoadTrackingEvents(SQLiteConnection conn)
		{
			var stmt = SQLite3.Prepare2(conn.Handle, 
				"SELECT " +
				"`AHTrackingEvent.END_EVENT_ID`, " +
				"`AHTrackingEvent.TRACKING_TYPE`, " +
				"`AHTrackingEvent.END_EVENT_TIME`, " +
				"`AHTrackingEvent.INTERVAL_SEC`, " +
				"`BaseUserEvent.LOC_ACC`, " +
				"`BaseUserEvent.LOC_LAT`, " +
				"`BaseUserEvent.LOC_ALT`, " +
				"`BaseUserEvent.LOC_LNG`, " +
				"`BaseUserEvent.LOC_TIME`, " +
				"`BaseUserEvent.WHEN`, " +
				"`BaseUserEvent.STATUS`, " +
				"`BaseEvent.ID`\n" +
				" FROM AHTrackingEvent");
			try
			{
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					var endEventId = SQLite3.ColumnString(stmt, 0);
					var trackingTypeCode = SQLite3.ColumnInt(stmt, 1);
					var endTime = GetTrackingEventEndTime(stmt);
					// Columns 4 through 8 hold the location block that ColumnLocation reads.
					var loc = ColumnLocation(stmt, 4);
					var timeStamp = ColumnDateTime(stmt, 9);
					var status = SQLite3.ColumnInt(stmt, 10);
					// A row with an END_EVENT_ID is Completed. Without one, a stop event is also
					// Completed, and only a start event keeps its mapped STATUS. For example, a
					// start row with no end id and STATUS 0 becomes InProgress.
					var tracking = new TrackingEvent {
													Location = loc, 
													Start = timeStamp,
													ScheduledFinishTime = endTime,
													TrackingEventType = GetTrackingEventType(trackingTypeCode),
													Status = (string.IsNullOrEmpty(endEventId)) 
														? GetTrackingEventType(trackingTypeCode) == TrackingEventType.TrackingStopped ? UserEventStatus.Completed : GetStatus(status) 
														: UserEventStatus.Completed,
													LastReportedLocationTime = loc.TimeStamp };
					TrackingEvents.Add(tracking);
				}
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		/// <summary>
		/// Reads five consecutive columns from startIndex, the last being a millisecond timestamp.
		/// Every query using it must select its location columns in the same order.
		/// </summary>
		private LocationPod ColumnLocation(Sqlite3Statement q, int startIndex)
		{
			var acc = (float)SQLite3.ColumnDouble(q, startIndex);
			var lng = SQLite3.ColumnDouble(q, startIndex+1);
			var lat = SQLite3.ColumnDouble(q, startIndex+2);
			var alt = SQLite3.ColumnDouble(q, startIndex+3);
			var time = ColumnDateTime(q, startIndex+4);
			return new LocationPod(lng, alt, lat, acc, time);
		}

		private void ImportCategories(SQLiteConnection conn)
		{
			// Hidden categories are excluded by the WHERE clause.
			var stmt = SQLite3.Prepare2(conn.Handle, 
				"SELECT " +
				"`AHEventCategory.TYPE`, " +
				"`AHEventCategory.TITLE`, " +
				"`AHEventCategory.ID`, " +
				"`AHEventCategory.MESSAGE` " +
				" FROM AHEventCategory WHERE `AHEventCategory.IS_HIDDEN` = 0");
			try
			{
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					var category = new EventCategory();
					category.Type = SQLite3.ColumnString(stmt, 0);
					category.Title = SQLite3.ColumnString(stmt, 1);
					category.RemoteId = SQLite3.ColumnString(stmt, 2);
					category.Message = SQLite3.ColumnString(stmt, 3);
					Categories.Add(category);
				}
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		/// <summary>
		/// Returns the id of the first category whose TYPE is Panic, or an empty id when no such
		/// row exists.
		/// </summary>
		private string GetPanicCategoryId(SQLiteConnection conn)
		{
			var stmt = SQLite3.Prepare2(conn.Handle, 
				"SELECT `AHEventCategory.ID` FROM AHEventCategory WHERE `AHEventCategory.TYPE`='Panic'");
			try
			{
				if (SQLite3.Step(stmt) != SQLite3.Result.Row)
				{
					return "";
				}

				return SQLite3.ColumnString(stmt, 0);
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		private static MediaType GetMediaType(string typeStr)
		{
			// The comparison ignores case, and any value other than video becomes Photo. A null
			// typeStr throws.
			return typeStr.ToLowerInvariant() == "video" ?  MediaType.Video : MediaType.Photo;
		}

		/// <summary>
		/// Maps old upload codes: 2 becomes Completed and 7 becomes Failed. Codes 1 and 3 to 6, and
		/// any unlisted code, become WaitingToSend.
		/// </summary>
		private static MediaStatus GetMediaStatus(Sqlite3Statement q, int index)
		{
			var old = SQLite3.ColumnInt(q, index);
			switch (old)
			{
				case 1:
				case 3:
				case 4:
				case 5:
				case 6:
					return MediaStatus.WaitingToSend;

				case 2:
					return MediaStatus.Completed;

				case 7:
					return MediaStatus.Failed;
			}
			return MediaStatus.WaitingToSend;
		}

		private void CreateThumbnail(ReportMediaInfo mediaInfo)
		{
			// Runs the thumbnail save on the thread pool and blocks on its result. The
			// AggregateException from Result is unwrapped, so the catch in GetMedia receives the
			// underlying exception.
			var task = System.Threading.Tasks.Task.Run(() =>
			{
				return MediaUtils.SaveThumbnailUrlLocally(mediaInfo.Path, mediaInfo.Type);
			});
			try
			{
				mediaInfo.ThumbnailPath = task.Result;
			}
			catch (AggregateException e)
			{
				throw e.InnerException;
			}
		}

		private ReportMediaInfo CreateText(string message)
		{
			Logger.Verbose("Importing text: " + message);
			var mediaInfo = ReportMediaInfo.CreateTextInfo(message);
			// Text updates are marked Completed at once.
			mediaInfo.Status = MediaStatus.Completed;
			return mediaInfo;
		}
		
		/// <summary>
		/// Reads the row shape from GetMedia by position: column 0 (content type) becomes the
		/// relative path, then type, path, the converting flag, and upload status at column 5. The
		/// encrypted column (4) is not read.
		/// </summary>
		private ReportMediaInfo CreateMedia(Sqlite3Statement q)
		{
			var relativePath = SQLite3.ColumnString(q, 0);
			var type =  GetMediaType(SQLite3.ColumnString(q, 1));
			var path = SQLite3.ColumnString(q, 2);

			Logger.Verbose("Importing media: " + path);

			var isConverting = SQLite3.ColumnInt(q, 3) != 0;
			// A nonzero IS_CONVERTING returns null, which GetMedia drops without logging an error.
			if (isConverting)
			{
				Logger.Verbose("Skipping media because it was not converted");
				return null;
			}

			var status = GetMediaStatus(q, 5);

			var mediaInfo = new ReportMediaInfo(MediaSource.Gallery, type, path, relativePath)
			{ 
				IsProcessed = true,
				Status = status
			};
			CreateThumbnail(mediaInfo);
			return mediaInfo;
		}

		private List<ReportMediaInfo> GetMedia(SQLiteConnection conn, int emergencyId)
		{
			// Joins the emergency event to its updates through the join table and left-joins media
			// info. An update without media still gives a row whose media columns are null.
			// emergencyId is an int, so only digits are spliced into the SQL.
			var mediaQuery = 
				"\n                SELECT " +
				"`AHMediaInfo.CONTENT_TYPE`, " +
				"`AHMediaInfo.TYPE`," +
				"`AHMediaInfo.PATH`, " +
				"`AHMediaInfo.IS_CONVERTING`, " +
				"`AHMediaInfo.ENCRYPTED`, " +
				"`AHUpdate.UPLOAD_STATUS`," +
				"`AHUpdate.MESSAGE`," +
				"`AHUpdate.MEDIA_INFO`\n" +
				"                FROM AHEmergencyEvent as e\n" +
				"                JOIN JoinEmergencyEventAndUpdate  j ON j.`JoinEmergencyEventAndUpdate.EMERGENCY` = e.mGeneratedId \n" +
				"                JOIN AHUpdate u ON u.`AHUpdate.ID` = j.`JoinEmergencyEventAndUpdate.UPDATE`\n" +
				"                LEFT JOIN AHMediaInfo i ON i.`AHMediaInfo.ID` = u.`AHUpdate.MEDIA_INFO`\n" +
				"                WHERE e.mGeneratedId = " + emergencyId;

			var stmt = SQLite3.Prepare2(conn.Handle, mediaQuery);
			try
			{
				var media = new List<ReportMediaInfo>();
				
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					ReportMediaInfo mediaInfo;
					try
					{
						// An empty MEDIA_INFO column means the update is a text message taken from
						// column 6; otherwise it is a media file.
						if (string.IsNullOrEmpty(SQLite3.ColumnString(stmt, 7)))
						{
							var text = SQLite3.ColumnString(stmt, 6);
							mediaInfo = CreateText(text);
						}
						else
						{
							mediaInfo = CreateMedia(stmt);
						}
					}
					catch (Exception e)
					{
						// A failure on one row, including in thumbnail creation, is logged and
						// that row is skipped, so the remaining rows still import.
						Logger.Error(new LoggerParams().WithMessage("Failed to import media").WithExcpetion(e));
						continue;
					}

					if (mediaInfo != null)
					{
						media.Add(mediaInfo);
					}
				}

				return media;
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		
		}

		private void ImportEmergencyEvents(SQLiteConnection conn)
		{
			var stmt = SQLite3.Prepare2(conn.Handle, 
				"SELECT " +
				"`AHEmergencyEvent.FEED_ID`, " +
				"`BaseUserEvent.LOC_ACC`, " +
				"`BaseUserEvent.LOC_LAT`, " +
				"`BaseUserEvent.LOC_ALT`, " +
				"`BaseUserEvent.LOC_LNG`, " +
				"`BaseUserEvent.LOC_TIME`, " +
				"`BaseUserEvent.WHEN`, " +
				"`BaseUserEvent.STATUS`, " +
				"`mGeneratedId` FROM AHEmergencyEvent            \n            ");
			try
			{
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					// FEED_ID becomes the report's RemoteId.
					var message = SQLite3.ColumnString(stmt, 0);
					var loc = ColumnLocation(stmt, 1);
					var time = ColumnDateTime(stmt, 6);
					// Column 8 is mGeneratedId, the key GetMedia matches against the join table.
					var status = SQLite3.ColumnInt(stmt, 8);
					// GetPanicCategoryId runs a separate query for every row, and every emergency
					// event gets the same category id.
					var report = new Report { CategoryId = GetPanicCategoryId(conn), 
											CategoryType = "Panic",
											Location = loc, 
											Media = GetMedia(conn, status),
											RemoteId = message };
					var emergency = new EmergencyEvent(0, report, false)
													{ Start = time, Status = UserEventStatus.Completed };
					EmergencyEvents.Add(emergency);
				}
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		public void LoadDb()
		{
			if (!ShouldUpgrade())
			{
				return;
			}

			// The connection is closed in the finally block, including on the early return when no
			// organization is active.
			var db = new SQLiteConnection(oldDbFile, true);

			try
			{
				// Organizations must load before UpdateActiveOrg, because that call reads the
				// ActiveOrganization set here.
				LoadOrganizations(db);
				LoadConnectedEvent(db);
				var prefs = new OldPreferences();
				Udid = prefs.Udid;
				PssPublicKey = prefs.PssPublicKey;
				PssUrl = prefs.PssUrl;

				UpdateActiveOrg(prefs);

				// Without an active organization, no events or categories are imported.
				// Organizations, connected time and preference values are still populated.
				if (ActiveOrganization == null)
				{
					return;
				}

				LoadPublishEvents(db);
				LoadTrackingEvents(db);
				ImportEmergencyEvents(db);
				ImportCategories(db);
			}
			finally
			{
				db.Close();
			}
		}

		/// <summary>
		/// Does nothing when no organization is active. The preference indexers it reads, except
		/// IsOperator and TrackingInterval, throw KeyNotFoundException when their key is missing.
		/// </summary>
		private void UpdateActiveOrg(OldPreferences oldPreferences)
		{
			var org = ActiveOrganization;
			if (org == null)
			{
				return;
			}

			org.User.IsOperator = oldPreferences.IsOperator;
			org.User.OperatorUserName = oldPreferences.OperatorUserName;
			org.User.UserId = oldPreferences.UserId;

			org.VpsId = oldPreferences.VpsId;
			org.IwsBaseUrl = oldPreferences.IwsUrl;
			org.EmergencyContactNumber = oldPreferences.EmergencyContactNumber;
			org.TrackingInterval = oldPreferences.TrackerDefaultHeartbeatInterval;
			org.DebugEmailAddress = oldPreferences.DebugEmailAddress;
		}

		private void LoadConnectedEvent(SQLiteConnection conn)
		{
			var stmt = SQLite3.Prepare2(conn.Handle, "SELECT * FROM AHOrganizationEvent");
			try
			{
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					// Column 0 of each row is read as milliseconds. With several rows the last one
					// wins; with none, ConnectedTime keeps its default.
					var time = SQLite3.ColumnInt64(stmt, 0);
					ConnectedTime = time.MsToDateTime();
				}
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		private void LoadOrganizations(SQLiteConnection conn)
		{
			var orgs = LoadRawOrganizations(conn);
			
			foreach (var rawOrg in orgs)
			{
				// Deleted rows are skipped entirely, so they neither create organizations nor
				// register emails.
				if (rawOrg["Deleted"].Equals("1"))
				{
					continue;
				}

				var ve = CreateOrGetVerifiedEmail(rawOrg);
				var user = new OrganizationUser();
				var org = CreateOrganization(rawOrg, ve, user);
				Organizations.Add(org);
				// If several rows are flagged active, the last one read becomes
				// ActiveOrganization.
				if (rawOrg["Active"].Equals("1"))
				{
					ActiveOrganization = org;
				}
			}
		}

		private static string DecodeBase64String(string str)
		{
			// Trims, decodes base64 and reads the bytes as UTF-8. Invalid base64 throws
			// FormatException.
			var raw = Convert.FromBase64String(str.SafeTrim());
			return System.Text.Encoding.UTF8.GetString(raw);
		}

		private Organization CreateOrganization(Dictionary<string, string> rawOrg, VerifiedEmail verifiedEmail, OrganizationUser orgUser)
		{
			var org = new Organization(verifiedEmail, orgUser)
			{
				Name = rawOrg["Name"],
				LogoId = rawOrg["LogoId"],
				
			};

			// Each feature flag is true only when the stored string is exactly "1".
			var mobileFeatures = new Dictionary<string, bool>();
			mobileFeatures["CheckIn"] = rawOrg["CheckIn"].Equals("1");
			mobileFeatures["Report"] = rawOrg["Report"].Equals("1");
			mobileFeatures["Emergency"] = rawOrg["Emergency"].Equals("1");
			mobileFeatures["Publishing"] = rawOrg["Publishing"].Equals("1");
			mobileFeatures["Tracking"] = rawOrg["Tracking"].Equals("1");
			mobileFeatures["Map"] = rawOrg["Map"].Equals("1");

			org.MobileFeatures = mobileFeatures;

			var settings = new Dictionary<string, string>();
			// The organization code column is carried over only through this setting key.
			settings["OrgnizationToken"] = rawOrg["Code"];

			org.OtherSettings = settings;

			return org;
		}

		/// <summary>
		/// Keeps the part after the last slash, so icons/org/42 gives 42. Null, empty or slash-free
		/// input is returned unchanged.
		/// </summary>
		private string ExtractOrgLogoId(string iconUrl)
		{
			if (string.IsNullOrEmpty(iconUrl))
			{
				return iconUrl;
			}
			var lastSlash = iconUrl.LastIndexOf("/", StringComparison.Ordinal);
			if (lastSlash < 0)
			{
				return iconUrl;
			}
			return iconUrl.Substring(lastSlash + 1);
		}

		private VerifiedEmail CreateOrGetVerifiedEmail(Dictionary<string, string> rawOrg)
		{
			var email = rawOrg["Email"];
			// Emails match case-insensitively, so organizations sharing an address share one
			// VerifiedEmail holding the first row's hash.
			var ve = VerifiedEmails.Find(v => v.Email.Equals(email, StringComparison.OrdinalIgnoreCase));
			if (ve != null)
			{
				return ve;
			}
			ve = new VerifiedEmail(rawOrg["Email"], rawOrg["Hash"], null, null, null);
			VerifiedEmails.Add(ve);
			return ve;
		}

		/// <summary>
		/// Columns 0 and 2 are stored base64-encoded and are decoded into Hash and Name; the other
		/// values stay raw strings. Every value is read by its position in this SELECT.
		/// </summary>
		private List<Dictionary<string, string>> LoadRawOrganizations(SQLiteConnection conn)
		{
			var orgQuery = 
				"\n            SELECT " +
				"`AHOrganization.COLUMN_ACCESS_CODE`," +
				"`AHOrganization.COLUMN_ORGANIZATION_CODE`," +
				"`AHOrganization.COLUMN_NAME`," +
				"`AHOrganization.COLUMN_EMAIL`," +
				"`AHOrganization.COLUMN_IMAGE_URL`," +
				"`AHOrganization.COLUMN_FEATURE_EMERGENCY_ENABLED`," +
				"`AHOrganization.COLUMN_FEATURE_MAP_ENABLED`," +
				"`AHOrganization.COLUMN_FEATURE_PUBLISHING_ENABLED`," +
				"`AHOrganization.COLUMN_FEATURE_REPORT_ENABLED`," +
				"`AHOrganization.COLUMN_FEATURE_TRACKING_ENABLED`," +
				"`mGeneratedId`," +
				"`AHOrganization.COLUMN_FEATURE_CHECKIN_ENABLED`," +
				"`AHOrganization.COLUMN_IS_DELETED`," +
				"`AHOrganization.COLUMN_IS_ACTIVE_ORGANIZATION`" +
				"\n            FROM AHOrganization";
			var stmt = SQLite3.Prepare2(conn.Handle, orgQuery);
			try
			{
				var res = new List<Dictionary<string, string>>();
				
				while (SQLite3.Step(stmt) == SQLite3.Result.Row)
				{
					var org = new Dictionary<string, string>();
					org.Add("Hash", DecodeBase64String(SQLite3.ColumnString(stmt, 0)));
					org.Add("Code", SQLite3.ColumnString(stmt, 1));
					org.Add("Name", DecodeBase64String(SQLite3.ColumnString(stmt, 2)));
					org.Add("Email", SQLite3.ColumnString(stmt, 3));
					org.Add("LogoId", ExtractOrgLogoId(SQLite3.ColumnString(stmt, 4)));
					org.Add("Emergency", SQLite3.ColumnString(stmt, 5));
					org.Add("Map", SQLite3.ColumnString(stmt, 6));
					org.Add("Publishing", SQLite3.ColumnString(stmt, 7));
					org.Add("Report", SQLite3.ColumnString(stmt, 8));
					org.Add("Tracking", SQLite3.ColumnString(stmt, 9));
					org.Add("Id", SQLite3.ColumnString(stmt, 10));
					org.Add("CheckIn", SQLite3.ColumnString(stmt, 11));
					org.Add("Deleted", SQLite3.ColumnString(stmt, 12));
					org.Add("Active", SQLite3.ColumnString(stmt, 13));
					res.Add(org);
				}
				return res;
			}
			finally
			{
				SQLite3.Finalize(stmt);
			}
		}

		public void UpgradeFinished()
		{
			try
			{
				// If the rename fails, the file is deleted instead. Either way, a later OldDb no
				// longer finds the database. A failed delete propagates its exception.
				File.Move(oldDbFile, oldDbFile + ".bak");
			}catch(Exception e)
			{
				Logger.Error(new LoggerParams().WithMessage("Failed to backup old db file. File will be deleted").WithExcpetion(e));
				File.Delete(oldDbFile);
			}
		}
	}
}
