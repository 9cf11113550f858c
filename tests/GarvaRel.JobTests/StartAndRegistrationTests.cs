using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using GarvaRel.App;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Xunit;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>The start (issue 8) and registration with an organization (issue 9, J1, J2).</summary>
    [Collection("App")]
    public class StartAndRegistrationTests
    {
        readonly AppFixture app;

        public StartAndRegistrationTests(AppFixture app) => this.app = app;

        [Fact]
        public void FirstStartOpensRegistrationWhichReachesHomeConnectedToTheOrganization()
        {
            Assert.IsType<FirstTimeRegistrationActivity>(app.FirstScreen);
            Assert.IsType<HomeActivity>(AndroidHost.FrontActivity);

            var dao = DiContainer.Default.Resolve<IDao>();
            var email = dao.Find<VerifiedEmail>(e => e.Email == AppFixture.StaffEmail).GetAwaiter().GetResult();
            Assert.False(string.IsNullOrEmpty(email?.SignedAccessKey));
            var org = dao.Find<Organization>(o => o.VerifiedEmailId == email.Id).GetAwaiter().GetResult();
            Assert.Equal("GARVA", org?.Code);
            Assert.Equal(org.Id, app.Organization.Id);

            var state = app.Server.State;
            lock (state.Lock)
            {
                Assert.Contains(state.Registrations, r => r.Email == AppFixture.StaffEmail && r.Verified);
                var session = state.Sessions.Values.Single(s => s.User.Email == AppFixture.StaffEmail && s.Udid == Settings.Instance.Udid);
                Assert.NotEmpty(session.DeviceAddresses);
            }
        }

        [Fact]
        public void RegistrationScreenRefusesAnEmptyOrMalformedEmail()
        {
            int registrations;
            lock (app.Server.State.Lock) registrations = app.Server.State.Registrations.Count;
            var screen = AndroidHost.Launch<FirstTimeRegistrationActivity>();
            try
            {
                var field = screen.FindViewById<EditText>(Resource.Id.emailEntry);
                AndroidHost.Run(() => field.Text = "");
                Assert.False(screen.Menu.FindItem(Resource.Id.submitButton).IsEnabled);

                foreach (var typed in new[] { "   ", "staff.garvarel.test", new string('a', 250) + "@garvarel.test" })
                {
                    AndroidHost.Run(() => field.Text = typed);
                    Assert.True(screen.Menu.FindItem(Resource.Id.submitButton).IsEnabled);
                    screen.PerformOptionsItem(Resource.Id.submitButton);
                    AlertDialog error = null;
                    Assert.True(AndroidHost.WaitFor(() => (error = AndroidHost.Dialogs.OfType<AlertDialog>().LastOrDefault(d => d.IsShowing)) != null, 10000),
                        "[" + typed + "] " + string.Join(",", AndroidHost.Dialogs.Where(d => d.IsShowing)) + " toasts " + AndroidHost.Toasts.Count + Program.Describe(AndroidHost.FrontActivity));
                    error.Click(DialogButtonType.Positive);
                    Assert.Same(screen, AndroidHost.FrontActivity);
                }
                lock (app.Server.State.Lock) Assert.Equal(registrations, app.Server.State.Registrations.Count);
            }
            finally
            {
                AndroidHost.Run(() => screen.Finish());
                AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity);
            }
        }

        /// <summary>
        /// The start as README.md gives it (GarvaRel.App with GARVAREL_DATA and GARVAREL_PSS_URL), in a
        /// process of its own: on an empty folder it shows the registration screen; on a copy of the
        /// registered app's folder it finds the e-mail and organization and opens home.
        /// </summary>
        [Fact]
        public void ASecondStartFindsWhatTheFirstLeft()
        {
            var empty = Path.Combine(Path.GetTempPath(), "garvarel-start-" + Guid.NewGuid().ToString("N"));
            Assert.Equal(nameof(FirstTimeRegistrationActivity), Start(empty));

            var copy = Path.Combine(Path.GetTempPath(), "garvarel-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            AndroidHost.Drain();
            foreach (var file in Directory.GetFiles(app.DataDir))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            Assert.Equal(nameof(HomeActivity), Start(copy));
        }

        string Start(string dataDir)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GarvaRel.App.dll"))
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            info.Environment["GARVAREL_DATA"] = dataDir;
            info.Environment["GARVAREL_PSS_URL"] = app.Server.Url;
            Directory.CreateDirectory(dataDir);
            using var process = Process.Start(info);
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardError.ReadToEndAsync();
            bool ended = process.WaitForExit(60000);
            if (!ended) process.Kill(true);
            Assert.True(ended, "the app did not end: " + output.Result);
            // Program prints the activity in front on a line of its own, after the app's log.
            return output.Result.Split('\n').LastOrDefault(l => l.EndsWith("Activity"));
        }
    }
}
