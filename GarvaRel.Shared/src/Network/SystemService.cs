/*
 * Sends crash reports to the server's system log endpoint through an authorized server, using the
 * primary organization id. BuildBody wraps the crash in a one-entry log list. A non-OK response is
 * logged and thrown as RemoteReturnedNotOkException; otherwise the server's boolean result is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace GarvaRel.Shared.Network
{
	public class SystemService
	{
		readonly AuthorizedPssServer server;

		public SystemService(AuthorizedPssServer server)
		{
			this.server = server;
		}

		public async Task<bool> SendCrashReport(string crashType, string crashString, CancellationToken token = default(CancellationToken))
		{
			var body = BuildBody(crashType, crashString);
			var res = await server.PostAsync<bool>("api/system/log", Shared.Utils.Settings.Instance.PrimaryOrganizationId, null, body, token);
			if (!res.IsOkResponse())
			{
				Logger.Warn("Send Crash Report Failed - " + res.StatusCodeString);
				throw RemoteReturnedNotOkException.FromResponse(res);
			}

			return res.Result;
		}

		CrashLogRport BuildBody(string crashType, string crashString)
		{
			Logs logs = null;
			if (!string.IsNullOrEmpty(crashString))
				logs = new Logs() { Type = crashType, Data = crashString };
			// The collection initializer adds to the list made by the constructor. With a null or
			// empty crash string, that single entry is null.
			var crashLogRport = new CrashLogRport() { Logs = { logs } };
			return crashLogRport;
		}

		class Logs
		{
			public string Type { get; set; }
			public string Data { get; set; }
		}
		class CrashLogRport
		{
			public CrashLogRport()
			{
				Logs = new List<Logs>();
			}

			public List<Logs> Logs { get; set; }
		}
	}
}
