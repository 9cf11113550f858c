using System;
using Android.App;

namespace GarvaRel.Core.Android.Source.Interface
{
    /// <summary>
    /// Gives shared code access to the foreground activity and to the activity type that starts the
    /// app.
    /// </summary>
    public interface IGarvaRelNotifierApplication
    {
        // The current activity that is in forefront
        Activity CurrentActivity { get; }
        
        // The Activity class type that is to be shown upon launching the App
        Type LauncherActivity {get;}

        // Initialize the user agent with device data
        void InitUserAgent();
    }
}
