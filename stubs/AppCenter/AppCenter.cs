// Stand-in of Microsoft AppCenter (start, analytics, crashes): it keeps what the app started and the events it tracked, and sends nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>The app secret and services of the last Start.</summary>
        public static string AppSecret { get; private set; }
        public static IReadOnlyList<Type> Services { get; private set; } = new Type[0];
        public static bool Configured => AppSecret != null;
        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            Services = services.ToList();
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>Events tracked while Analytics was started, in order.</summary>
        public static List<(string name, IDictionary<string, string> properties)> Tracked { get; } = new List<(string, IDictionary<string, string>)>();
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (Microsoft.AppCenter.AppCenter.Services.Contains(typeof(Analytics))) lock (Tracked) Tracked.Add((name, properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) { }
    }
}
