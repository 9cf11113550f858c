using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace GarvaRel.App
{
    /// <summary>
    /// Does the host's part and no more: gives the app its data folder and manifest, creates the
    /// application, starts the launcher activity and prints the screen in front. With the argument
    /// "boot" the device has just booted instead: no launcher, the BOOT_COMPLETED broadcast; it runs
    /// until its input ends, then prints the services running. GARVAREL_FIX ("lat,lon") is the
    /// device's position fix.
    /// </summary>
    public static class Program
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        public static int Main(string[] args)
        {
            var dataDir = Environment.GetEnvironmentVariable("GARVAREL_DATA");
            if (string.IsNullOrEmpty(dataDir))
                dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".garvarel");
            var fix = Environment.GetEnvironmentVariable("GARVAREL_FIX")?.Split(',');
            if (fix?.Length == 2)
                AndroidHost.Gps.SetFix(double.Parse(fix[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(fix[1], System.Globalization.CultureInfo.InvariantCulture));
            bool boot = args.Contains("boot");
            Start(dataDir, Environment.GetEnvironmentVariable("GARVAREL_PSS_URL"), boot);
            if (boot)
            {
                Console.In.ReadToEnd();
                Console.Write(string.Concat(AndroidHost.RunningServices.Select(s => s.GetType().Name + Environment.NewLine)));
                return 0;
            }
            AndroidHost.WaitFor(() => !(AndroidHost.FrontActivity is LauncherActivity), 30000);
            Console.Write(Describe(AndroidHost.FrontActivity));
            return 0;
        }

        /// <summary>
        /// Starts the app on the host stand-in with its data under <paramref name="dataDir"/>; a
        /// <paramref name="pssUrl"/> is stored as the app's PssUrl setting. On <paramref name="boot"/>
        /// the device sends BOOT_COMPLETED instead of starting the launcher.
        /// </summary>
        public static Activity Start(string dataDir, string pssUrl, bool boot = false)
        {
            Directory.CreateDirectory(dataDir);
            // The app's own folder is its home, as on the device.
            Environment.SetEnvironmentVariable("HOME", dataDir);
            // The Personal folder (database, files) is the documents folder on .NET for Unix.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", dataDir);
            AndroidHost.DataDir = dataDir;
            IsolatedStorageSettings.StorageFolder = dataDir;
            var manifest = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            AndroidHost.LoadManifest(manifest);
            // A device on which the user has allowed the permissions the app asks for.
            foreach (var permission in XDocument.Load(manifest).Descendants("uses-permission"))
                AndroidHost.GrantedPermissions.Add((string)permission.Attribute(Android + "name"));
            if (!string.IsNullOrEmpty(pssUrl))
            {
                IsolatedStorageSettings.ApplicationSettings["PssUrl"] = pssUrl;
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            AndroidHost.Start(new GarvaRelApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer));
            // Play services hands a new install its push token, as on the device's first start.
            Firebase.Messaging.FirebaseMessaging.AppStarted();
            if (boot)
            {
                Application.Context.SendBroadcast(new global::Android.Content.Intent(global::Android.Content.Intent.ActionBootCompleted));
                return null;
            }
            return AndroidHost.StartLauncher();
        }

        /// <summary>The activity's name and the texts it shows.</summary>
        public static string Describe(Activity activity)
        {
            var texts = Views(activity?.Window.DecorView).OfType<TextView>()
                .Where(v => v.Visibility == ViewStates.Visible && !string.IsNullOrEmpty(v.Text))
                .Select(v => "  " + v.Text);
            return (activity?.GetType().Name ?? "(no activity)") + Environment.NewLine + string.Concat(texts.Select(t => t + Environment.NewLine));
        }

        /// <summary>A view and all the views inside it.</summary>
        public static System.Collections.Generic.IEnumerable<View> Views(View view)
        {
            if (view == null) yield break;
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Views(group.GetChildAt(i)))
                        yield return child;
        }
    }
}
