using System;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using GarvaRel.App;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Server;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// The app as a user has it: the server stand-in on a free local port, the app started through
    /// Program on the host stand-in with its data in a fresh folder, and a staff user registered
    /// through the registration screens until home is in front.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string StaffEmail = "staff@garvarel.test";

        public StandIn Server { get; }
        public string DataDir { get; }
        /// <summary>The screen the launcher opened on the first start.</summary>
        public Activity FirstScreen { get; }
        /// <summary>The organization the staff user was registered with (the primary one).</summary>
        public Organization Organization => OrganizationConnection.Instance.PrimaryOrganization;

        public AppFixture()
        {
            // A fresh process's container: tests of the shared layer may have registered into it.
            typeof(DiContainer).GetField("defaultContainer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DiContainer());
            Server = StandIn.Start("http://127.0.0.1:0");
            DataDir = Path.Combine(Path.GetTempPath(), "garvarel-app-" + Guid.NewGuid().ToString("N"));
            // The collaboration page's script: once loaded, it registers the user and hands the app the
            // registration id through its bridge (which ends an auto-enrolment that home started), then
            // tells the app it is ready.
            Android.Webkit.WebView.PageScript = (page, url) =>
            {
                if (url.Contains("/collaboration/") && page.JavascriptInterfaces.TryGetValue("GarvaRelApp", out var bridge))
                {
                    bridge.GetType().GetMethod("UpdateRegId").Invoke(bridge, new object[] { "reg-" + StaffEmail });
                    bridge.GetType().GetMethod("CollabInitCompleted").Invoke(bridge, null);
                }
            };
            Program.Start(DataDir, Server.Url);
            AndroidHost.WaitFor(() => !(AndroidHost.FrontActivity is LauncherActivity), 30000);
            FirstScreen = AndroidHost.FrontActivity;
            if (FirstScreen is FirstTimeRegistrationActivity)
                Register(StaffEmail);
        }

        /// <summary>
        /// Registers <paramref name="email"/> as a user does: types it, submits, follows the link of
        /// the verification e-mail (which brings the app back to the front), and waits for home.
        /// </summary>
        public void Register(string email)
        {
            var screen = AndroidHost.FrontActivity;
            AndroidHost.Run(() => screen.FindViewById<EditText>(Resource.Id.emailEntry).Text = email);
            screen.PerformOptionsItem(Resource.Id.submitButton);
            Screen<VerifyEmailActivity>();
            ClickVerificationLink(email);
            // An address of a mapped mail domain opens the organization's confirmation over home.
            var confirmation = Screen<OrgConfirmationActivity>(60000);
            AndroidHost.Run(() => confirmation.FindViewById(Resource.Id.button).PerformClick());
            AndroidHost.WaitFor(() => !(AndroidHost.FrontActivity is OrgConfirmationActivity), 30000);
            // With a profile page, continuing shows the profile first; leaving it with back asks
            // whether to continue without saving the filled-in form.
            if (AndroidHost.FrontActivity is MyProfileActivity)
            {
                var profile = AndroidHost.FrontActivity;
                AndroidHost.WaitFor(() => !AndroidHost.Dialogs.Any(d => d.IsShowing), 20000);
                AndroidHost.PressBack();
                AndroidHost.WaitFor(() => AndroidHost.FrontActivity != profile || AndroidHost.Dialogs.Any(d => d.IsShowing), 20000);
                if (AndroidHost.FrontActivity == profile)
                    TapDialog(global::Res.strings.continue_word);
            }
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity, 30000), "no home: " + Program.Describe(AndroidHost.FrontActivity));
        }

        /// <summary>Waits until a <typeparamref name="T"/> is in front; gives it.</summary>
        public static T Screen<T>(int timeoutMs = 30000) where T : Activity
        {
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is T, timeoutMs), "no " + typeof(T).Name + ": " + Program.Describe(AndroidHost.FrontActivity));
            return Assert.IsType<T>(AndroidHost.FrontActivity);
        }

        /// <summary>Taps the button with this label on the dialog showing (waiting for it up to <paramref name="timeoutMs"/>).</summary>
        public static void TapDialog(string label, int timeoutMs = 10000)
        {
            AlertDialog dialog = null;
            DialogButtonType which = default;
            Assert.True(AndroidHost.WaitFor(() =>
            {
                foreach (var d in AndroidHost.Dialogs.ToList().OfType<AlertDialog>().Where(d => d.IsShowing).Reverse())
                    foreach (var type in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
                        if (d.GetButton(type)?.Text == label) { dialog = d; which = type; return true; }
                return false;
            }, timeoutMs), "no dialog with " + label + " on " + Program.Describe(AndroidHost.FrontActivity) + ": " + string.Join("; ", AndroidHost.Dialogs.OfType<AlertDialog>().Where(d => d.IsShowing)
                .Select(d => string.Join("|", new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral }.Select(t => d.GetButton(t)?.Text)))));
            dialog.Click(which);
        }

        /// <summary>The link of the verification e-mail: the server confirms it, and the browser hands the app's link back to the app.</summary>
        public void ClickVerificationLink(string email)
        {
            using (var http = new HttpClient())
                http.GetStringAsync(Server.Url + "/stand-in/verify?email=" + Uri.EscapeDataString(email)).GetAwaiter().GetResult();
            var link = new Intent(Application.Context, typeof(LauncherActivity)).SetAction(Intent.ActionView)
                .SetData(Android.Net.Uri.Parse("panic://verify?email=" + Uri.EscapeDataString(email)));
            AndroidHost.Launch(link);
        }

        public void Dispose() => Server.Dispose();
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
