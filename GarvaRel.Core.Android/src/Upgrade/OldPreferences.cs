/*
 * Loads two Android shared-preference XML files from a folder beside the working folder into one
 * string map. Selected entries are exposed as properties for the database import. The user file
 * loads before the configuration file, so a key found in both takes the configuration value.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Db;
using Shared.Interface;

namespace GarvaRel.Core.Android.Source.Upgrade
{
	public class OldPreferences
	{
		/// <summary>
		/// Keys are element names with the fixed prefix removed. Values are element text, with the
		/// literal null turned into null.
		/// </summary>
		private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

		public OldPreferences()
		{
			InitSettings();
		}

		/// <summary>
		/// True only when the operator key exists and is non-empty. The indexer properties below
		/// throw when their key is missing.
		/// </summary>
		public bool IsOperator => settings.TryGetValue("ACTIVE_ORG_OPERATOR_USERNAME", out var operatorUserName) &&
		                          !string.IsNullOrEmpty(operatorUserName);

		public string OperatorUserName => settings["ACTIVE_ORG_OPERATOR_USERNAME"];

		public string UserId => settings["ACTIVE_ORG_USER_ID"];

		public string VpsId => settings["ACTIVE_ORG_VPS_ID"];

		public string Udid => settings["DEVICE_UDID"];

		public string DeviceId => settings["DEVICE_ID"];

		public string IwsUrl => settings["IWS_URL"];

		public string EmergencyContactNumber => settings["VPS_EMERGENCY_CONTACT"];

		public string DebugEmailAddress => settings["DEBUG_EMAIL"];

		public int TrackerDefaultHeartbeatInterval
		{
			get
			{
				var intervalStr = "";
				if (settings.TryGetValue("TRACKING_INTERVAL", out intervalStr) &&
				    int.TryParse(intervalStr, out var interval))
				{
					return interval;
				}

				// Falls back to 30 when the key is missing or not an integer.
				return 30;
			}
		}

		public string PssPublicKey
		{
			get { return null; }
		}

		public string PssUrl
		{
			get
			{
				var url = "";
				// Falls back to a fixed server address only when SERVER_URL is absent. A stored
				// null value is returned as null.
				if (settings.TryGetValue("SERVER_URL", out url))
				{
					return url;
				}

				return "https://mobile.garvarel.com";
			}
		}

		private static string NullableString(string str)
		{
			if ("null".Equals(str))
			{
				return null;
			}

			return str;
		}

		private static string ExtractElemName(string name)
		{
			// Drops the first prefix-length characters, so com.garvarel.panic.PREF_DEVICE_UDID
			// becomes DEVICE_UDID.
			var prefix = "com.garvarel.panic.PREF_";
			return name.Substring(prefix.Length);
		}

		private void LoadConfFile(string filename)
		{
			var env = DiContainer.Default.Resolve<IEnvironment>();
			var appDir = env.WorkingFolderPath();
			var path = Path.Combine(appDir, "../shared_prefs", filename);

			using (XmlTextReader reader = new XmlTextReader(path))
			{
				// External DTDs and entities are not fetched while reading.
				reader.DtdProcessing = DtdProcessing.Ignore;
				reader.XmlResolver = null;
				var curName = "";
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							if (reader.HasAttributes)
							{
								var name = reader.GetAttribute("name");
								if (!string.IsNullOrEmpty(name))
								{
									curName = ExtractElemName(name);
									// A named element with no text node keeps an empty value. A
									// following text node overwrites it.
									settings[curName] = "";
								}
							}

							break;

						case XmlNodeType.Text:
							settings[curName] = NullableString(reader.Value);
							break;
					}
				}
			}
		}

		private void InitSettings()
		{
			LoadConfFile("com.garvarel.panic.USER_PREFERENCES.xml");
			LoadConfFile("com.garvarel.panic.CONFIGURATION_PREFERENCES.xml");
		}
	}
}
