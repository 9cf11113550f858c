/*
 * Drives the operator's publishing jobs through the app's screens, with the operator added as a
 * second registration beside the staff one. AsOperator returns to home and adds the operator's
 * registration if it is missing. It then makes that registration primary, makes sure a push token
 * is registered and signs in at the server's sign-in endpoint. After that it runs the job, and in
 * a finally block makes the staff registration primary again. OperatorRemoval, as the class
 * fixture, calls RemoveOperator after the class's tests to disconnect the operator registration.
 * The tests check the screens, the local database through IDao, and the server state under its
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Firebase.Messaging;
using Google.Android.Material.Navigation;
using GarvaRel.Core.Android.Source.FCM;
using GarvaRel.Core.Android.Source.Screens.AO;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Core.Android.Source.Screens.Reporting;
using GarvaRel.Server;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.OrganizationsDetails;
using GarvaRel.Core.Android.Source.Screens.PublishAlert;
using GarvaRel.Core.Android.Source.Screens.Registration;
using GarvaRel.Core.Android.Source.Screens.SwitchOrganization;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Xunit;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// The operator's jobs: the operator adds their own e-mail as a second registration (the staff one stays),
    /// becomes primary, publishes, and the staff registration is made primary again at the end.
    /// </summary>
    [Collection("App")]
    public class PublishTests : IClassFixture<PublishTests.OperatorRemoval>
    {
        /// <summary>After the class's tests: the app as the fixture left it.</summary>
        public sealed class OperatorRemoval : IDisposable
        {
            public void Dispose() => RemoveOperator();
        }

        /// <summary>
        /// The e-mail typed for the second registration and then verified through the fixture.
        /// </summary>
        const string OperatorEmail = "operator@garvarel.test";
        readonly AppFixture app;

        /// <summary>
        /// The removal parameter is taken only so that xUnit creates the class fixture and later
        /// disposes it.
        /// </summary>
        public PublishTests(AppFixture app, OperatorRemoval removal) => this.app = app;

        /// <summary>
        /// The most recent dialog still showing, or null when there is none or it is not an
        /// AlertDialog.
        /// </summary>
        static AlertDialog ShowingDialog() => AndroidHost.Dialogs.LastOrDefault(d => d.IsShowing) as AlertDialog;

        /// <summary>Manage organization → add organization → the operator's e-mail, verified, confirmed; it becomes primary.</summary>
        void AddOperator()
        {
            var home = AndroidHost.FrontActivity;
            AndroidHost.Run(() => home.FindViewById(Resource.Id.manageOrganization).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is SwitchOrganizationActivity, 10000));
            AndroidHost.FrontActivity.PerformOptionsItem(Resource.Id.action_add_organization);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is RegisterAdditionalActivity, 10000));
            var add = AndroidHost.FrontActivity;
            // Text is set on the UI thread through AndroidHost.Run.
            AndroidHost.Run(() => add.FindViewById<EditText>(Resource.Id.emailEntry).Text = OperatorEmail);
            add.PerformOptionsItem(Resource.Id.submitButton);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is VerifyEmailActivity, 30000));
            // The fixture follows the verification link for this e-mail, which moves the app on to
            // the confirmation screen.
            app.ClickVerificationLink(OperatorEmail);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is OrgConfirmationActivity, 60000));
            // Confirms joining the organization.
            AndroidHost.FrontActivity.FindViewById(Resource.Id.button).PerformClick();
            // "Add another organization" notice (one button).
            Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
            // The notice's only button is the negative one.
            ShowingDialog().Click(DialogButtonType.Negative);
            BackToHome();
        }

        /// <summary>Back presses until home is in front (leaving the profile page without saving).</summary>
        static void BackToHome()
        {
            // Up to 20 rounds. Each waits up to a second for home with no dialog showing.
            for (int i = 0; i < 20; i++)
            {
                if (AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity && ShowingDialog() == null, 1000)) return;
                var dialog = ShowingDialog();
                // Picks whichever of the two buttons reads "continue", which leaves the page
                // without saving.
                var leave = new[] { DialogButtonType.Positive, DialogButtonType.Negative }.FirstOrDefault(t => dialog?.GetButton(t)?.Text == Res.strings.continue_word);
                // With no dialog, back is pressed. With a dialog that has no such button, nothing
                // is pressed and the next round waits again.
                if (dialog == null) AndroidHost.PressBack();
                else if (leave != default) dialog.Click(leave);
            }
            Assert.IsType<HomeActivity>(AndroidHost.FrontActivity);
        }

        /// <summary>Manage organization → the row of the operator's (or the staff's) organization.</summary>
        static OrganizationDetailsActivity OpenOrganization(bool operatorUser)
        {
            var home = AndroidHost.FrontActivity;
            AndroidHost.Run(() => home.FindViewById(Resource.Id.manageOrganization).PerformClick());
            // More than one row means both registrations are listed.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is SwitchOrganizationActivity && AndroidHost.FrontActivity.FindViewById<ListView>(Resource.Id.listView).Adapter?.Count > 1, 10000));
            var list = AndroidHost.FrontActivity.FindViewById<ListView>(Resource.Id.listView);
            // The first configuration whose user matches the requested operator flag.
            var connected = OrganizationConnection.Configurations.Values.First(o => o.User.IsOperator == operatorUser);
            var rows = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).ToList();
            // The adapter's private viewModel field is read by reflection, because it maps an
            // adapter position to its organization.
            var model = list.Adapter.GetType().GetField("viewModel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(list.Adapter);
            // Finds the position whose organization id matches the chosen configuration. First
            // throws if none does.
            int position = Enumerable.Range(0, list.Adapter.Count).First(p => ((dynamic)model).GetMenuByPosition(p).Organization.Id == connected.Id);
            AndroidHost.Run(() => rows[position].PerformClick());
            // Waits for the details screen the tap opens.
            return Front<OrganizationDetailsActivity>();
        }

        /// <summary>The organization's details → "primary" switch → continue.</summary>
        static void MakePrimary(bool operatorUser)
        {
            // Nothing to do when the requested user is already primary.
            if (OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator == operatorUser) return;
            var toggle = OpenOrganization(operatorUser).FindViewById<Switch>(Resource.Id.primaryOrgToggle);
            // Turning the switch on brings up a confirmation dialog.
            AndroidHost.Run(() => toggle.Checked = true);
            Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
            ShowingDialog().Click(DialogButtonType.Positive);
            // The change counts only once the app reports the new primary organization's user.
            Assert.True(AndroidHost.WaitFor(() => OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator == operatorUser, 15000));
            BackToHome();
        }

        /// <summary>The operator's registration disconnected and deleted again: the app as the fixture left it.</summary>
        internal static void RemoveOperator()
        {
            // Nothing to remove when no operator registration exists.
            if (!OrganizationConnection.Configurations.Values.Any(o => o.User.IsOperator)) return;
            BackToHome();
            // Disconnected while primary: what the app clears on a disconnect is the primary user's (both users are of GARVA).
            MakePrimary(true);
            var details = OpenOrganization(true);
            // Disconnecting asks for confirmation first.
            AndroidHost.Run(() => details.FindViewById(Resource.Id.disconnectButton).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
            ShowingDialog().Click(DialogButtonType.Positive);
            // Done once no configuration belongs to an operator user.
            Assert.True(AndroidHost.WaitFor(() => !OrganizationConnection.Configurations.Values.Any(o => o.User.IsOperator), 20000));
            BackToHome();
            Assert.False(OrganizationConnection.Instance.PrimaryOrganization.User.IsOperator);
            // The refresh the change of organizations started has ended (a pull meanwhile would be ignored).
            var home = AndroidHost.FrontActivity as HomeActivity;
            // HomeFragment's private viewModel is read by reflection to see whether its refresh is
            // still running.
            var fragment = home.SupportFragmentManager.Fragments.OfType<HomeFragment>().Single();
            var model = (GarvaRel.Shared.ViewModel.HomeViewModel)typeof(HomeFragment).GetField("viewModel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fragment);
            Assert.True(AndroidHost.WaitFor(() => !model.IsRefreshing, 20000));
        }

        /// <summary>The operator, primary, with the browser signed in to the management server.</summary>
        void AsOperator(Action job)
        {
            // Each job starts from home, whatever the previous test left in front.
            BackToHome();
            if (!OrganizationConnection.Configurations.Values.Any(o => o.User.IsOperator))
                AddOperator();
            MakePrimary(true);
            // Disconnecting at the end unregisters the device's push token: Play services give the app one if it has none yet
            // (the app registers a new token with its primary organization).
            if (string.IsNullOrEmpty(Settings.Instance.RegistrationToken) || Settings.Instance.RegistrationToken == "(null)")
            {
                // A unique token, so the wait below can only be met by this registration.
                var token = "fcm-" + Guid.NewGuid().ToString("N");
                FirebaseMessagingService.NewToken<AHFirebaseMessagingService>(token);
                // The token must reach a server session of an operator user.
                Assert.True(AndroidHost.WaitFor(() => { lock (app.Server.State.Lock) return app.Server.State.Sessions.Values.Any(x => x.User.IsOperator && x.DeviceAddresses.Contains(token)); }, 10000));
            }
            // A GET to the server's sign-in endpoint with the operator's credentials and tenant
            // GARVA.
            using (var http = new HttpClient())
                http.GetStringAsync(app.Server.Url + "/stand-in/signin?tenant=GARVA&username=operator&password=operator-pass").GetAwaiter().GetResult();
            // The finally block makes staff primary again even when the job's assertions fail.
            try
            {
                job();
            }
            finally
            {
                BackToHome();
                MakePrimary(false);
            }
        }

        // ---------- screens ----------

        SeedOrg Org => app.Server.State.OrgByCode("GARVA");

        static T Db<T>(System.Linq.Expressions.Expression<Func<T, bool>> where) where T : class, new()
            => System.Threading.Tasks.Task.Run(() => DiContainer.Default.Resolve<IDao>().Find(where)).GetAwaiter().GetResult();


        /// <summary>
        /// The first visible TextView whose text equals the given text exactly, or null.
        /// </summary>
        static TextView Text(Activity a, string text) =>
            GarvaRel.App.Program.Views(a.Window.DecorView).OfType<TextView>().FirstOrDefault(t => t.Visibility == ViewStates.Visible && t.Text == text);

        /// <summary>Taps the row showing this text (the nearest clickable view holding it).</summary>
        static void Tap(string text)
        {
            View row = null;
            Assert.True(AndroidHost.WaitFor(() => (row = Text(AndroidHost.FrontActivity, text)) != null, 20000), "no " + text + " on " + GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
            while (row != null && !row.HasOnClickListeners) row = row.Parent as View;
            AndroidHost.Run(() => row.PerformClick());
        }

        /// <summary>
        /// Waits up to timeoutMs for an activity of type T, then returns it. The failure message
        /// describes the screen that is in front.
        /// </summary>
        static T Front<T>(int timeoutMs = 20000) where T : Activity
        {
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is T, timeoutMs), typeof(T).Name + " not in front: " + GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
            return (T)AndroidHost.FrontActivity;
        }

        /// <summary>Opens the home list's row of the first event that matches.</summary>
        static void OpenFromHome(Func<OrganizationRelatedEvent, bool> match)
        {
            var list = Front<HomeActivity>().FindViewById<RecyclerView>(Resource.Id.listView);
            int index = -1;
            // FirstOrDefault with a default of -1 keeps the wait going until a laid-out row
            // matches.
            Assert.True(AndroidHost.WaitFor(() => (index = Enumerable.Range(0, list.GetAdapter().ItemCount)
                .FirstOrDefault(i => ((HomeViewHolder)list.FindViewHolderForAdapterPosition(i))?.orgEvent is OrganizationRelatedEvent e && match(e), -1)) >= 0, 20000));
            AndroidHost.Run(() => list.FindViewHolderForAdapterPosition(index).ItemView.PerformClick());
            // The tap has to bring up the event's details.
            Front<EventDetailsActivity>();
        }

        /// <summary>Home → publishing → the "Fire drill" template's screen.</summary>
        static PublishAlertActivity OpenFireDrill()
        {
            var home = Front<HomeActivity>();
            AndroidHost.Run(() => home.FindViewById(Resource.Id.publishingButton).PerformClick());
            // The scenario list is ready when it shows exactly two rows.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is ScenariosListActivity s
                && s.FindViewById<ListView>(Resource.Id.scenarioListView).ChildCount == 2, 20000), GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
            // The publishing screens use the CP_Background image.
            Assert.Equal(Resource.Mipmap.CP_Background, AndroidHost.FrontActivity.FindViewById<ImageView>(Resource.Id.backgroundImage).ImageResource);
            Tap("Fire drill");
            // Waits until the screen's description contains "All staff", the template's
            // recipients.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is PublishAlertActivity
                && GarvaRel.App.Program.Describe(AndroidHost.FrontActivity).Contains("All staff"), 20000), GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
            return (PublishAlertActivity)AndroidHost.FrontActivity;
        }

        /// <summary>The title's edit button → the title typed → done; gives the edit screen.</summary>
        static TitleBodyEditingActivity EditTitle(PublishAlertActivity publish, string title)
        {
            AndroidHost.Run(() => publish.FindViewById(Resource.Id.titleEditButton).PerformClick());
            var edit = Front<TitleBodyEditingActivity>();
            AndroidHost.Run(() => edit.FindViewById<EditText>(Resource.Id.titleEdit).Text = title);
            // Done returns to the publishing screen only for a valid title. The short-title test
            // shows it stays open otherwise.
            AndroidHost.Run(() => edit.PerformOptionsItem(Resource.Id.action_done_button));
            return edit;
        }

        /// <summary>Publishes the "Fire drill" template (with this title, if given) through the screens; gives the server's alert.</summary>
        PublishedAlert PublishFireDrill(string title = null)
        {
            int before;
            // The count before sending identifies the one alert this publish adds.
            lock (app.Server.State.Lock) before = app.Server.State.Alerts.Count;
            var publish = OpenFireDrill();
            if (title != null)
            {
                EditTitle(publish, title);
                // Waits until the publishing screen is back in front and shows the edited title.
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity == publish && Text(publish, title) != null, 10000), GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
            }
            AndroidHost.Run(() => publish.PerformOptionsItem(Resource.Id.sendButton));
            Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
            // Confirms the send dialog, after which the app returns home.
            ShowingDialog().Click(DialogButtonType.Positive);
            Front<HomeActivity>();
            lock (app.Server.State.Lock)
                return app.Server.State.Alerts.Skip(before).Single();
        }

        /// <summary>The push of an ended alert's staff delivery: the device polls and stores the end (no other job finds it live).</summary>
        static void EndedOnTheDevice(PublishedAlert alert)
        {
            // The staff delivery is the one whose push this device receives.
            var staff = alert.Deliveries.First(d => d.User.Login == "staff");
            FirebaseMessagingService.Deliver<AHFirebaseMessagingService>(new RemoteMessage("fcm", new Dictionary<string, string> { ["alert"] = Pss.PushPayload(alert, staff) }));
            // The device has stored the end once its row reports HasEnded.
            Assert.True(AndroidHost.WaitFor(() => Db<Alert>(a => a.RemoteId == staff.TaskId)?.HasEnded == true, 30000));
        }

        // ---------- sign-in ----------

        [Fact]
        public void SignIn_IsTheBrowsersCodeFlowWithPkce_AndARejectedTokenIsRefreshed()
        {
            AsOperator(() =>
            {
                var org = OrganizationConnection.Instance.PrimaryOrganization;
                // Reads the stored API token row for the primary organization's user, or null when
                // signed out.
                APITokenTable Token() => Db<APITokenTable>(t => t.UserID == org.User.UserId);
                // Signed out first (drawer → log out → confirm), so publishing has to sign in.
                if (Token() != null)
                {
                    // Logs out from the navigation drawer, which asks for confirmation.
                    Assert.True(Front<HomeActivity>().FindViewById<NavigationView>(Resource.Id.nav_view).Select(Resource.Id.action_user_logout));
                    Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
                    ShowingDialog().Click(DialogButtonType.Positive);
                    Assert.True(AndroidHost.WaitFor(() => Token() == null, 10000));
                }

                // Opening the template screen needs a token, so it runs the sign-in.
                OpenFireDrill();
                var first = Token();
                Assert.False(string.IsNullOrEmpty(first?.RefreshToken));
                lock (app.Server.State.Lock)
                {
                    // No authorization codes remain on the server once the app has exchanged its
                    // code.
                    Assert.Empty(app.Server.State.Codes);
                    Assert.Equal("operator", app.Server.State.RefreshTokens[first.RefreshToken].User.Login);
                }
                BackToHome();

                // The server no longer takes the access token: the app trades its refresh token for new ones and goes on.
                first.AccessToken = first.AccessToken.Substring(0, first.AccessToken.LastIndexOf('.') + 1) + "x";
                // The altered token is written back to the local database, where the app reads it.
                System.Threading.Tasks.Task.Run(() => DiContainer.Default.Resolve<IDao>().Update(first)).GetAwaiter().GetResult();
                OpenFireDrill();
                var second = Token();
                // A new refresh token has been issued, and the server has dropped the old one.
                Assert.NotEqual(first.RefreshToken, second.RefreshToken);
                lock (app.Server.State.Lock)
                {
                    Assert.False(app.Server.State.RefreshTokens.ContainsKey(first.RefreshToken));
                    Assert.Equal("operator", app.Server.State.ReadAccessToken(second.AccessToken).User?.Login);
                }
            });
        }

        // ---------- publish ----------

        [Fact]
        public void PublishedTemplateWithAnEditedTitleIsRecorded_AndReachesTheMobilePoll()
        {
            AsOperator(() =>
            {
                // Publishes the template with an edited title through the screens.
                var alert = PublishFireDrill("Fire drill, east wing");
                // Both seeded users, operator and staff, are recipients, compared as sorted
                // logins.
                Assert.Equal(new[] { "operator", "staff" }, alert.Deliveries.Select(d => d.User.Login).OrderBy(l => l));
                // The body stays the template's, since only the title was edited.
                Assert.Equal("Leave the building by the nearest exit.", alert.Body);
                // The app's own record of the publish completes and keeps the edited title.
                Assert.True(AndroidHost.WaitFor(() => Db<PublishEvent>(e => e.Auid == alert.Auid)?.Status == UserEventStatus.Completed, 10000));
                Assert.Equal("Fire drill, east wing", Db<PublishEvent>(e => e.Auid == alert.Auid).Title);

                // The server's push makes the device poll; the alert is stored for its recipient.
                var delivery = alert.Deliveries.First(d => d.User.Login == "operator");
                // The operator's own delivery is pushed, so this device polls for it as a
                // recipient.
                FirebaseMessagingService.Deliver<AHFirebaseMessagingService>(new RemoteMessage("fcm", new Dictionary<string, string> { ["alert"] = Pss.PushPayload(alert, delivery) }));
                Assert.True(AndroidHost.WaitFor(() => Db<Alert>(a => a.RemoteId == delivery.TaskId)?.Title == "Fire drill, east wing", 30000));

                // Ended again from the management console, so no other job finds it live on the device.
                using (var http = new HttpClient())
                {
                    // Ends the alert through the management API with a freshly issued operator
                    // token.
                    var end = new HttpRequestMessage(HttpMethod.Put, app.Server.Url + "/api/v1/orgs/GARVA/alerts/" + alert.Id + "?action=End") { Content = new StringContent("{}", System.Text.Encoding.UTF8, "application/json") };
                    end.Headers.Add("Authorization", "Bearer " + app.Server.State.IssueAccessToken(Org, Org.UserByLogin("operator")));
                    Assert.True(http.Send(end).IsSuccessStatusCode);
                }
                // The staff delivery's push lets the device store the end as well.
                EndedOnTheDevice(alert);
            });
        }

        [Fact]
        public void TitleShorterThanThreeCharactersIsRefused()
        {
            AsOperator(() =>
            {
                // The title is four characters with its spaces, and the test expects it refused as
                // shorter than three.
                var edit = EditTitle(OpenFireDrill(), " Hi ");
                Assert.True(AndroidHost.WaitFor(() => Text(edit, Res.errors.publishing_short_title_message) != null, 5000));
                // A refused title leaves the edit screen in front.
                Assert.Same(edit, AndroidHost.FrontActivity);
                BackToHome();
                var shortcuts = (Android.Content.PM.ShortcutManager)Application.Context.GetSystemService(Context.ShortcutService);
                Android.Content.PM.ShortcutInfo shortcut = null;
                // Waits for the app's dynamic publishing shortcut, identified by its id.
                Assert.True(AndroidHost.WaitFor(() => (shortcut = shortcuts.DynamicShortcuts.FirstOrDefault(s => s.Id == "com.android.launcher.action.shortcut_alert")) != null, 20000), "no publishing shortcut");
                // Launching the shortcut's intent opens the scenario list.
                AndroidHost.Launch(shortcut.Intent);
                Front<ScenariosListActivity>();
                // The shortcut starts a new launcher, whose view model clears the message bus under the reused home:
                // the user backs out of the app and opens it again from its icon.
                BackToHome();
                // With home in front, one more back leaves the app, so that no activity is in
                // front.
                AndroidHost.PressBack();
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity == null, 5000));
                // The launcher is started afresh, as from the app's icon.
                AndroidHost.StartLauncher();
            });
        }

        [Fact]
        public void ClearingTheOnlyResponseOptionLeftAfterADeleteShowsTheErrorAndTurnsDoneOff()
        {
            AsOperator(() =>
            {
                // Home → publishing → the "Weather warning" template (no responses) → edit response options.
                var home = Front<HomeActivity>();
                AndroidHost.Run(() => home.FindViewById(Resource.Id.publishingButton).PerformClick());
                Tap("Weather warning");
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is PublishAlertActivity
                    && GarvaRel.App.Program.Describe(AndroidHost.FrontActivity).Contains("All staff"), 20000), GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
                var publish = AndroidHost.FrontActivity;
                AndroidHost.Run(() => publish.FindViewById(Resource.Id.responseOptionsEditButton).PerformClick());
                var edit = Front<EditResponseOptionsActivity>();
                // The container id is spelled as the layout declares it.
                var rows = edit.FindViewById<ViewGroup>(Resource.Id.resposeOptionContainer);
                EditText Option(int i) => rows.GetChildAt(i).FindViewById<EditText>(Resource.Id.editText);

                // Two options typed, the second deleted: one row is left.
                foreach (var text in new[] { "Stay indoors", "Leave now" })
                {
                    // Each pass adds a row and types into the last row, which is the new one.
                    AndroidHost.Run(() => edit.FindViewById(Resource.Id.btnAddResponseOption).PerformClick());
                    AndroidHost.Run(() => Option(rows.ChildCount - 1).Text = text);
                }
                // Deletes the second row, leaving only "Stay indoors".
                AndroidHost.Run(() => rows.GetChildAt(1).FindViewById(Resource.Id.deleteButton).PerformClick());
                Assert.True(AndroidHost.WaitFor(() => rows.ChildCount == 1 && Option(0).Text == "Stay indoors", 5000), GarvaRel.App.Program.Describe(edit));

                // Its text cleared: the empty-option error shows and Done is off.
                AndroidHost.Run(() => Option(0).Text = "");
                Assert.True(AndroidHost.WaitFor(() => Text(edit, Res.strings.response_option_connot_be_empty) != null, 5000), GarvaRel.App.Program.Describe(edit));
                // Done is off while the only option is empty.
                Assert.True(AndroidHost.WaitFor(() => edit.Menu?.FindItem(Resource.Id.action_done_button)?.IsEnabled == false, 5000), "Done still enabled");
            });
        }

        // ---------- follow and end ----------

        [Fact]
        public void SentAlertSummaryCountsTheResponses_AndEndAlertEndsIt()
        {
            AsOperator(() =>
            {
                var alert = PublishFireDrill();
                // The staff user answers "I am safe".
                lock (app.Server.State.Lock) alert.Deliveries.Single(d => d.User.Login == "staff").ResponseId = 1;

                OpenFromHome(e => (e as PublishEvent)?.Auid == alert.Auid);
                var details = AndroidHost.FrontActivity;
                // Waits for the summary to show one response.
                Assert.True(AndroidHost.WaitFor(() => details.FindViewById<TextView>(Resource.Id.respondedCount)?.Text == "1", 20000));
                // Expected: two targeted, two sent and one not responded.
                Assert.Equal(("2", "2", "1"), (details.FindViewById<TextView>(Resource.Id.targetedCount).Text, details.FindViewById<TextView>(Resource.Id.sentCount).Text,
                    details.FindViewById<TextView>(Resource.Id.notRespondedCount).Text));

                // The response's row → who answered it → that user's details.
                Tap("I am safe");
                Front<AlertSummaryUsersListActivity>();
                Tap("Sam Staff");
                var user = Front<AlertSummaryUserDetailsActivity>();
                // The user's details must show the seeded phone number.
                Assert.True(AndroidHost.WaitFor(() => Text(user, "+15550102") != null, 10000), GarvaRel.App.Program.Describe(user));
                AndroidHost.PressBack();
                // Two back presses return through the users list to the summary.
                AndroidHost.PressBack();
                Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity == details, 10000));

                AndroidHost.Run(() => details.FindViewById(Resource.Id.endAlertButton).PerformClick());
                Assert.True(AndroidHost.WaitFor(() => ShowingDialog() != null, 10000));
                // Confirms the end, and TapDialog then dismisses the notice that follows.
                ShowingDialog().Click(DialogButtonType.Positive);
                AppFixture.TapDialog(Res.strings.OK);
                Front<HomeActivity>();
                // The server set the alert's End at or before its current time.
                lock (app.Server.State.Lock) Assert.True(alert.End <= ServerState.Now());
                // The app marks its own publish record as ended.
                Assert.True(AndroidHost.WaitFor(() => Db<PublishEvent>(e => e.Auid == alert.Auid).HasEnded, 10000));
                EndedOnTheDevice(alert);
            });
        }

        // ---------- accountability officer ----------

        [Fact]
        public void OfficerSeesTheEventsSummaryAndUsers_AndSetsAUsersStatus()
        {
            AsOperator(() =>
            {
                // Opens the accountability event whose target is "opr".
                OpenFromHome(e => (e as PersonnelAccountabilityEvent)?.PersonnelAccountabilityInfo?.Target == "opr");
                var details = AndroidHost.FrontActivity;
                View button = null;
                Assert.True(AndroidHost.WaitFor(() => (button = details.FindViewById(Resource.Id.buttonView))?.Visibility == ViewStates.Visible, 20000));
                AndroidHost.Run(() => button.PerformClick());
                // The event's summary (all its users) and its users.
                var summary = Front<UserStatusActivity>();
                // The summary lists all users, shown as a count of 2, and includes the operator.
                Assert.True(AndroidHost.WaitFor(() => Text(summary, Res.strings.all + " (2)") != null && Text(summary, "Olivia Operator") != null, 20000), GarvaRel.App.Program.Describe(summary));
                Tap("Sam Staff");
                var user = Front<ViewUserStatusActivity>();
                Assert.True(AndroidHost.WaitFor(() => user.FindViewById<TextView>(Resource.Id.userName).Text == "Sam Staff", 20000));

                // The officer sets the user's status: Update Status, one of the event's statuses, a comment.
                AndroidHost.Run(() => user.FindViewById(Resource.Id.updateStatusButton).PerformClick());
                AndroidX.Fragment.App.Fragment statuses = null;
                // The event's statuses appear in the fragment tagged "fragment_response_options".
                Assert.True(AndroidHost.WaitFor(() => (statuses = user.SupportFragmentManager.FindFragmentByTag("fragment_response_options"))?.View != null, 10000), "no statuses");
                var options = statuses.View.FindViewById<ViewGroup>(Resource.Id.optionsContainer);
                var needHelp = Enumerable.Range(0, options.ChildCount).Select(options.GetChildAt).Single(v => v.FindViewById<TextView>(Resource.Id.responseText).Text == "I need help");
                AndroidHost.Run(() => needHelp.PerformClick());
                AlertDialog comment = null;
                // The comment dialog is recognized by an EditText as its View.
                Assert.True(AndroidHost.WaitFor(() => (comment = ShowingDialog())?.View is EditText, 10000), "no comment dialog");
                AndroidHost.Run(() => ((EditText)comment.View).Text = "Called from the lobby");
                comment.Click(DialogButtonType.Positive);
                ViewUserStatusActivity again = null;
                // The status screen reopens as a new instance that shows the chosen status.
                Assert.True(AndroidHost.WaitFor(() => (again = AndroidHost.FrontActivity as ViewUserStatusActivity) != user && again != null && Text(again, "I need help") != null, 20000), GarvaRel.App.Program.Describe(AndroidHost.FrontActivity));
                lock (app.Server.State.Lock)
                {
                    var status = Org.AccountEvents.Single(e => e.Id == "501").UserStatuses["staff"];
                    // The server stores the status as "NEEDHELP", with the comment and "operator"
                    // as its updater.
                    Assert.Equal(("NEEDHELP", "Called from the lobby", "operator"), (status.Status, status.Comments, status.UpdatedBy));
                }
            });
        }
    }
}
