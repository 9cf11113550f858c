/*
 * Drives the app's start, registration and organization management end to end with xUnit, against
 * an AppFixture that hosts the app and a server whose State the tests read under its Lock.
 * StartAndRegistrationTests checks three things: a first start reaches home, the registration
 * screen refuses bad e-mails without adding a server registration, and a separate process started
 * on a data folder ends on the expected screen. OrganizationTests runs in name order through
 * ByName, so each test works from the state the one before it left. In that order the tests add a
 * second organization, view its details, log out, make the first primary again, disconnect the
 * second, and then disconnect and reconnect the first. Screens are driven through AndroidHost.Run
 * and awaited with AndroidHost.WaitFor, and BackToHome returns the app to home between steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using GarvaRel.Core.Android.Source.Screens.OrganizationsDetails;
using GarvaRel.Core.Android.Source.Screens.PublishAlert;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Google.Android.Material.Navigation;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>The start and registration with an organization.</summary>
    [Collection("App")]
    public class StartAndRegistrationTests
    {
        /// <summary>
        /// The fixture injected by xUnit through the constructor; both classes read the same
        /// running app and server through it.
        /// </summary>
        readonly AppFixture app;

        public StartAndRegistrationTests(AppFixture app) => this.app = app;

        [Fact]
        public void FirstStartOpensRegistrationWhichReachesHomeConnectedToTheOrganization()
        {
            // FirstScreen is the screen the app opened with and FrontActivity is where it is now,
            // so registration opened first and then completed to home.
            Assert.IsType<FirstTimeRegistrationActivity>(app.FirstScreen);
            // A new install is on the new registration flow: no "cannot connect" dialog over the registration screen.
            Assert.DoesNotContain(AndroidHost.Dialogs.OfType<AlertDialog>(), d => d.Message?.Contains("[222623]") == true);
            Assert.IsType<HomeActivity>(AndroidHost.FrontActivity);

            var dao = DiContainer.Default.Resolve<IDao>();
            var email = dao.Find<VerifiedEmail>(e => e.Email == AppFixture.StaffEmail).GetAwaiter().GetResult();
            // If no VerifiedEmail row matches, email is null, IsNullOrEmpty gives true and the
            // assertion fails rather than throwing.
            Assert.False(string.IsNullOrEmpty(email?.SignedAccessKey));
            // The organization is found through the e-mail's Id, which proves registration linked
            // the two, and it must be the fixture's organization.
            var org = dao.Find<Organization>(o => o.VerifiedEmailId == email.Id).GetAwaiter().GetResult();
            Assert.Equal("GARVA", org?.Code);
            Assert.Equal(org.Id, app.Organization.Id);

            var state = app.Server.State;
            // The server's state is read under its Lock so the lists are not read while they
            // change.
            lock (state.Lock)
            {
                Assert.Contains(state.Registrations, r => r.Email == AppFixture.StaffEmail && r.Verified);
                // The session must bind the organization, the staff user, this device's Udid and,
                // among its addresses, the device's registration token.
                Assert.Contains(state.Sessions.Values, s => s.Org.Code == "GARVA" && s.User.Email == AppFixture.StaffEmail && s.Udid == Settings.Instance.Udid && s.DeviceAddresses.Contains(Settings.Instance.RegistrationToken));
            }
        }

        [Fact]
        public void RegistrationScreenRefusesAnEmptyOrMalformedEmail()
        {
            int registrations;
            // The count taken before typing is compared at the end to show that refused input
            // never reached the server.
            lock (app.Server.State.Lock) registrations = app.Server.State.Registrations.Count;
            var screen = AndroidHost.Launch<FirstTimeRegistrationActivity>();
            try
            {
                var field = screen.FindViewById<EditText>(Resource.Id.emailEntry);
                AndroidHost.Run(() => field.Text = "");
                // With an empty field, submit stays disabled, so only non-empty input reaches the
                // dialog path below.
                Assert.False(screen.Menu.FindItem(Resource.Id.submitButton).IsEnabled);

                // Each entry enables submit yet must end in an error: blank, no "@", and a
                // 264-character address (250 letters plus "@garvarel.test").
                foreach (var typed in new[] { "   ", "staff.garvarel.test", new string('a', 250) + "@garvarel.test" })
                {
                    AndroidHost.Run(() => field.Text = typed);
                    Assert.True(screen.Menu.FindItem(Resource.Id.submitButton).IsEnabled);
                    screen.PerformOptionsItem(Resource.Id.submitButton);
                    AlertDialog error = null;
                    // Waits up to 10000 ms for the latest showing AlertDialog; the failure message
                    // gives the typed text, the showing dialogs, the toast count and the front
                    // screen.
                    Assert.True(AndroidHost.WaitFor(() => (error = AndroidHost.Dialogs.OfType<AlertDialog>().LastOrDefault(d => d.IsShowing)) != null, 10000),
                        "[" + typed + "] " + string.Join(",", AndroidHost.Dialogs.Where(d => d.IsShowing)) + " toasts " + AndroidHost.Toasts.Count + Program.Describe(AndroidHost.FrontActivity));
                    error.Click(DialogButtonType.Positive);
                    // Closing the error must leave the same registration screen in front, not a
                    // new one.
                    Assert.Same(screen, AndroidHost.FrontActivity);
                }
                lock (app.Server.State.Lock) Assert.Equal(registrations, app.Server.State.Registrations.Count);
            }
            finally
            {
                // The finally block finishes the launched screen and waits for home, so the next
                // test starts from home even after a failed assertion.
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
            // A unique folder name that does not exist yet; Start creates it, so the app starts on
            // an empty data folder.
            var empty = Path.Combine(Path.GetTempPath(), "garvarel-start-" + Guid.NewGuid().ToString("N"));
            Assert.Equal(nameof(FirstTimeRegistrationActivity), Start(empty));

            // On a copy of the registered app's data, the new process must find the e-mail and
            // organization and end on home.
            Assert.Equal(nameof(HomeActivity), Start(CopyOfData(app)));
        }

        /// <summary>A copy of the running app's data folder.</summary>
        internal static string CopyOfData(AppFixture app)
        {
            // Each call gives a fresh folder, so the copy never mixes with an earlier one.
            var copy = Path.Combine(Path.GetTempPath(), "garvarel-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            AndroidHost.Drain();
            // Only top-level files are copied; subfolders of the data folder are not.
            foreach (var file in Directory.GetFiles(app.DataDir))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            return copy;
        }

        /// <summary>
        /// Instance shortcut that passes this test's fixture.
        /// </summary>
        string Start(string dataDir) => Start(app, dataDir);

        /// <summary>Starts the app as README.md gives it, in a process of its own; gives the screen it ends on.</summary>
        internal static string Start(AppFixture app, string dataDir)
        {
            // Runs the built GarvaRel.App.dll from the test output folder under dotnet, with both
            // output streams captured.
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GarvaRel.App.dll"))
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            // The data folder and the fixture server's URL reach the child only through these
            // environment variables.
            info.Environment["GARVAREL_DATA"] = dataDir;
            info.Environment["GARVAREL_PSS_URL"] = app.Server.Url;
            Directory.CreateDirectory(dataDir);
            using var process = Process.Start(info);
            // Both streams are read asynchronously so the child cannot block on a full pipe; the
            // error text is read but not used.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardError.ReadToEndAsync();
            // Waits 60000 ms; on timeout the whole process tree is killed, and the assertion fails
            // with whatever output was captured.
            bool ended = process.WaitForExit(60000);
            if (!ended) process.Kill(true);
            // Returns the last output line ending in "Activity", or null if none, which then fails
            // the callers' Assert.Equal.
            Assert.True(ended, "the app did not end: " + output.Result);
            // Program prints the activity in front on a line of its own, after the app's log.
            return output.Result.Split('\n').LastOrDefault(l => l.EndsWith("Activity"));
        }
    }

    /// <summary>Orders a class's tests by name: the organization jobs go on from one another's state.</summary>
    public class ByName : ITestCaseOrderer
    {
        /// <summary>
        /// Test cases sort by method name with the default string comparer, so the letter prefixes
        /// of OrganizationTests set their run order.
        /// </summary>
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase => testCases.OrderBy(t => t.TestMethod.Method.Name);
    }

    /// <summary>
    /// Managing organizations: a second organization added by its code, its details, log out,
    /// switching the primary one, disconnecting it, and disconnecting the last one. Ends with the first organization
    /// primary and home in front.
    /// </summary>
    [Collection("App"), TestCaseOrderer("GarvaRel.Tests.Jobs.ByName", "GarvaRel.JobTests")]
    public class OrganizationTests
    {
        /// <summary>
        /// Code of the organization that A_ adds and E_ disconnects.
        /// </summary>
        const string SecondCode = "GARVA-EAST";
        readonly AppFixture app;

        public OrganizationTests(AppFixture app) => this.app = app;

        /// <summary>
        /// Dao is resolved on each use, and First and Second query the store each time, so they
        /// reflect the current data.
        /// </summary>
        static IDao Dao => DiContainer.Default.Resolve<IDao>();
        static Organization Second => Dao.Find<Organization>(o => o.Code == SecondCode).GetAwaiter().GetResult();
        /// <summary>
        /// Null when no dialog is showing or the last showing one is not an AlertDialog.
        /// </summary>
        static AlertDialog ShowingDialog() => AndroidHost.Dialogs.LastOrDefault(d => d.IsShowing) as AlertDialog;

        /// <summary>Home → manage organization (the collaboration page has loaded, as it does on home).</summary>
        static SwitchOrganizationActivity ManageOrganizations()
        {
            var home = AppFixture.Screen<HomeActivity>();
            AndroidHost.Run(() => home.FindViewById(Resource.Id.manageOrganization).PerformClick());
            var screen = AppFixture.Screen<SwitchOrganizationActivity>();
            // Waits until the list adapter has at least one row, so Row can search its children.
            Assert.True(AndroidHost.WaitFor(() => screen.FindViewById<ListView>(Resource.Id.listView).Adapter?.Count > 0));
            return screen;
        }

        /// <summary>Manage organization → add organization → the verified e-mail → the code screen.</summary>
        static EditText CodeField()
        {
            ManageOrganizations().PerformOptionsItem(Resource.Id.action_add_organization);
            var add = AppFixture.Screen<RegisterAdditionalActivity>();
            // The staff e-mail is typed here, so the flow reuses the already verified address
            // before reaching the code screen.
            AndroidHost.Run(() => add.FindViewById<EditText>(Resource.Id.emailEntry).Text = AppFixture.StaffEmail);
            add.PerformOptionsItem(Resource.Id.submitButton);
            return AppFixture.Screen<AddOrganisationActivity>().FindViewById<EditText>(Resource.Id.codeEdit);
        }

        static void Enter(EditText field, string code)
        {
            // The field takes a new entry once the last one's throttle time is over.
            Assert.True(AndroidHost.WaitFor(() => field.Enabled));
            AndroidHost.Run(() => field.Text = code);
            // The Go editor action submits the code as the keyboard would, without a separate
            // button.
            field.PerformEditorAction(Android.Views.InputMethods.ImeAction.Go);
        }

        [Fact]
        public void A0_TheCodeScreenRefusesAnEmptyOrUnknownCode()
        {
            var field = CodeField();
            var screen = AndroidHost.FrontActivity;
            // The stored organization count is taken first to prove that refused codes add none.
            int organizations = Dao.LoadAll<Organization>().GetAwaiter().GetResult().Count;
            try
            {
                foreach (var code in new[] { "  ", "NO-SUCH-ORG" })
                {
                    Enter(field, code);
                    // The error, with a button to close it (the other one, if any, sends the log).
                    Button close = null;
                    // Takes the last showing dialog's Negative button, or its Positive one when
                    // there is no Negative, and waits until such a button exists.
                    Assert.True(AndroidHost.WaitFor(() => (close = AndroidHost.Dialogs.OfType<AlertDialog>().Where(d => d.IsShowing)
                        .Select(d => d.GetButton(DialogButtonType.Negative) ?? d.GetButton(DialogButtonType.Positive)).LastOrDefault(b => b != null)) != null), "[" + code + "] " + Program.Describe(AndroidHost.FrontActivity));
                    AndroidHost.Run(() => close.PerformClick());
                    Assert.Same(screen, AndroidHost.FrontActivity);
                }
                Assert.Equal(organizations, Dao.LoadAll<Organization>().GetAwaiter().GetResult().Count);
            }
            finally
            {
                // Returns to home even when an assertion fails, since later tests start from
                // there.
                BackToHome();
            }
        }

        [Fact]
        public void A_AnOrganizationAddedByItsCodeIsConnectedAndPrimary()
        {
            // Entering the code connects the organization and returns to home.
            Enter(CodeField(), SecondCode);
            AppFixture.Screen<HomeActivity>();

            Assert.Equal(SecondCode, OrganizationConnection.Instance.PrimaryOrganization.Code);
            // Adding the second must keep the first organization's configuration.
            Assert.True(OrganizationConnection.Configurations.ContainsKey(First.Id));
            lock (app.Server.State.Lock)
                Assert.Contains(app.Server.State.Sessions.Values, s => s.Org.Code == SecondCode && s.User.Email == AppFixture.StaffEmail && s.DeviceAddresses.Count > 0);
        }

        [Fact]
        public void B_TheListShowsEachOrganizationsDetails()
        {
            var manage = ManageOrganizations();
            var second = Second;
            // The info button on the row opens the info screen, unlike a tap on the row itself,
            // which opens the details screen.
            var info = Row(manage, second.Name).FindViewById(Resource.Id.infoButton);
            AndroidHost.Run(() => info.PerformClick());
            var shown = AppFixture.Screen<OrganizationsInfoActivity>();
            Assert.True(AndroidHost.WaitFor(() => shown.FindViewById<TextView>(Resource.Id.organizationTitleText).Text == second.Name), Program.Describe(shown));
            Assert.Equal(AppFixture.StaffEmail, shown.FindViewById<TextView>(Resource.Id.emailEntry).Text);

            // Browsed to the other organization and back, the details pulled down fetch the configuration once.
            var away = shown.Menu.FindItem(Resource.Id.action_up).IsVisible ? Resource.Id.action_up : Resource.Id.action_down;
            shown.PerformOptionsItem(away);
            shown.PerformOptionsItem(away == Resource.Id.action_up ? Resource.Id.action_down : Resource.Id.action_up);
            Assert.True(AndroidHost.WaitFor(() => shown.FindViewById<TextView>(Resource.Id.organizationTitleText).Text == second.Name), Program.Describe(shown));
            var authKey = OrganizationConnection.Configurations[second.Id].User.AuthToken;
            // Counts diagnostics entries for configuration requests whose authKey header is the
            // second organization's token.
            Func<int> fetches = () => global::Shared.Utils.DiagnosticsQueue.Instance.GetQueue().ToArray()
                .Count(r => r.Url.Contains("/api/configurations/") && r.Headers.TryGetValue("authKey", out var key) && key == authKey);
            int before = fetches();
            var detailsView = shown.FindViewById<OrganizationDetailsView>(Resource.Id.detailsView);
            detailsView.PullToRefresh();
            // Waits up to 20000 ms for the refresh to end with a new fetch, then a further second,
            // so a duplicate fetch makes the count exceed one.
            Assert.True(AndroidHost.WaitFor(() => !detailsView.Refreshing && fetches() > before, 20000));
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(before + 1, fetches());
            AndroidHost.PressBack();

            // Tapping the row, not its info button, opens the details screen, where the first
            // organization's disconnect button must be visible.
            var row = Row(AppFixture.Screen<SwitchOrganizationActivity>(), First.Name);
            AndroidHost.Run(() => row.PerformClick());
            var details = AppFixture.Screen<OrganizationDetailsActivity>();
            Assert.Equal(First.Name, details.FindViewById<TextView>(Resource.Id.organizationTitleText).Text);
            Assert.Equal(ViewStates.Visible, details.FindViewById(Resource.Id.disconnectButton).Visibility);
            BackToHome();
        }

        /// <summary>The staff user is an operator of the second organization: signing in to publish stores a token; logging out deletes it.</summary>
        [Fact]
        public void C_LoggingOutDeletesTheStoredToken()
        {
            // Relies on A_ having left the second organization primary.
            var org = OrganizationConnection.Instance.PrimaryOrganization;
            Assert.Equal(SecondCode, org.Code);
            using (var http = new HttpClient())
                http.GetStringAsync(app.Server.Url + "/stand-in/signin?tenant=" + SecondCode + "&username=staff&password=staff-pass").GetAwaiter().GetResult();
            var home = AppFixture.Screen<HomeActivity>();
            AndroidHost.Run(() => home.FindViewById(Resource.Id.publishingButton).PerformClick());
            AppFixture.Screen<ScenariosListActivity>();
            // The token row is keyed by the primary organization's user id and IwsID; opening
            // publishing must have stored it.
            Func<APITokenTable> token = () => Dao.Find<APITokenTable>(t => t.UserID == org.User.UserId && t.IWSID == org.IwsID).GetAwaiter().GetResult();
            Assert.NotNull(token());
            BackToHome();

            // Chooses logout from the navigation drawer and confirms with OK; the row must then
            // disappear.
            Assert.True(AppFixture.Screen<HomeActivity>().FindViewById<NavigationView>(Resource.Id.nav_view).Select(Resource.Id.action_user_logout));
            AppFixture.TapDialog(global::Res.strings.OK);
            Assert.True(AndroidHost.WaitFor(() => token() == null));
        }

        /// <summary>Manage organization → the first organization → "make primary" → continue.</summary>
        [Fact]
        public void D_SwitchingMakesTheFirstOrganizationPrimaryAgain()
        {
            var first = First;
            var row = Row(ManageOrganizations(), first.Name);
            AndroidHost.Run(() => row.PerformClick());
            var toggle = AppFixture.Screen<OrganizationDetailsActivity>().FindViewById<Android.Widget.Switch>(Resource.Id.primaryOrgToggle);
            // Switching the toggle on asks for confirmation, and "continue" confirms it.
            AndroidHost.Run(() => toggle.Checked = true);
            AppFixture.TapDialog(global::Res.strings.continue_word);
            Assert.True(AndroidHost.WaitFor(() => OrganizationConnection.Instance.PrimaryOrganization.Id == first.Id));
            // The change must reach both the live connection and the stored settings.
            Assert.Equal(first.Id, Settings.Instance.PrimaryOrganizationId);
            BackToHome();
        }

        [Fact]
        public void E_DisconnectingTellsTheServerAndDeletesTheOrganizationsEvents()
        {
            var second = Second;
            // The second organization must have connection events before it is disconnected, or
            // the later emptiness check would prove nothing.
            Assert.NotEmpty(Dao.FindAll<ConnectedToOrganizationEvent>(e => e.OrganizationId == second.Id).GetAwaiter().GetResult());
            Disconnect(second);

            Assert.False(OrganizationConnection.Configurations.ContainsKey(second.Id));
            // The first organization is primary after disconnecting the second, as D_ made it.
            Assert.Equal(First.Id, OrganizationConnection.Instance.PrimaryOrganization.Id);
            lock (app.Server.State.Lock)
                Assert.All(app.Server.State.Sessions.Values.Where(s => s.Org.Code == SecondCode), s => Assert.Empty(s.DeviceAddresses));
            Assert.Empty(Dao.FindAll<ConnectedToOrganizationEvent>(e => e.OrganizationId == second.Id).GetAwaiter().GetResult());
            BackToHome();
        }

        /// <summary>With none connected, the app (and a new start of it) asks for an organization; choosing one connects it and opens home.</summary>
        [Fact]
        public void F_WithNoOrganizationLeftTheAppAsksToChooseOne()
        {
            var first = First;
            // Disconnecting the last organization leaves the organization list in front as the
            // screen for choosing one.
            Disconnect(first);
            var choose = AppFixture.Screen<SwitchOrganizationActivity>();
            Assert.False(OrganizationConnection.IsConnected);
            // A separate process on a copy of this data must also end on the chooser.
            Assert.Equal(nameof(SwitchOrganizationActivity), StartAndRegistrationTests.Start(app, StartAndRegistrationTests.CopyOfData(app)));

            var row = Row(choose, first.Name);
            // Tapping the first organization's row reconnects it, opens home and makes it primary,
            // leaving the state the class summary promises.
            AndroidHost.Run(() => row.PerformClick());
            AppFixture.Screen<HomeActivity>();
            Assert.Equal(first.Id, OrganizationConnection.Instance.PrimaryOrganization.Id);
        }

        static Organization First => Dao.Find<Organization>(o => o.Code == "GARVA").GetAwaiter().GetResult();

        /// <summary>Manage organization → the organization → disconnect → confirm; the list of organizations is then in front.</summary>
        static void Disconnect(Organization org)
        {
            // Works on whichever organization is passed; F_ uses it on the last one connected.
            var row = Row(ManageOrganizations(), org.Name);
            AndroidHost.Run(() => row.PerformClick());
            var details = AppFixture.Screen<OrganizationDetailsActivity>();
            AndroidHost.Run(() => details.FindViewById(Resource.Id.disconnectButton).PerformClick());
            AppFixture.TapDialog(global::Res.strings.disconnect);
            AppFixture.Screen<SwitchOrganizationActivity>();
        }

        /// <summary>The row of the organization with this name in the list of organizations.</summary>
        static View Row(SwitchOrganizationActivity screen, string name)
        {
            var list = screen.FindViewById<ListView>(Resource.Id.listView);
            View row = null;
            // Searches only the list's current child views and matches the name text exactly, so a
            // row that is not laid out is not found.
            Assert.True(AndroidHost.WaitFor(() => (row = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt)
                .FirstOrDefault(r => r.FindViewById<TextView>(Resource.Id.orgNameText)?.Text == name)) != null), "no row " + name + ": " + Program.Describe(screen));
            return row;
        }

        static void BackToHome()
        {
            // Tries up to 10 rounds, each waiting 1500 ms for home with no dialog; it presses back
            // only when no dialog is showing, then requires home in front.
            for (int i = 0; i < 10 && !AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity && ShowingDialog() == null, 1500); i++)
                if (ShowingDialog() == null) AndroidHost.PressBack();
            AppFixture.Screen<HomeActivity>();
        }
    }
}
