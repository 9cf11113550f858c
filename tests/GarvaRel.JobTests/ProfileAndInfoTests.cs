/*
 * Drives the running app from its home screen as a user would, then checks both what the screens
 * show and what the fake server holds. Helpers back out to home before picking a drawer item, wait
 * for an activity of a given type to come to the front, and run taps and text entry on the UI
 * thread through AndroidHost. Server state is seeded and read only under app.Server.State.Lock.
 * Most tests end by returning home, and Drawer begins with BackHome, so a test that stopped half
 * way does not leave the next one on a stray screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using GarvaRel.App;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Screens.Diagnostics;
using GarvaRel.Core.Android.Source.Screens.FAQs;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.SelfService;
using GarvaRel.Core.Android.Source.Views.CollaborationViews;
using GarvaRel.Server;
using GarvaRel.Shared.Model.Collaboration;
using GarvaRel.Shared.Services.Collaboration;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.DialogViewModels;
using Google.Android.Material.Navigation;
using Xunit;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// Self-service profile and subscriptions, collaboration, about, FAQ, feedback and admin log,
    /// version expiry and the diagnostics overlay, driven from the home screen as a user does.
    /// </summary>
    [Collection("App")]
    public class ProfileAndInfoTests
    {
        /// <summary>
        /// Shared fixture that xUnit injects for the "App" collection. Tests in one collection run
        /// one after another, so they all share the same running app and server.
        /// </summary>
        readonly AppFixture app;

        public ProfileAndInfoTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Looked up again on every access, not cached, so each use reads the server's current
        /// state.
        /// </summary>
        SeedOrg Org => app.Server.State.OrgByCode("GARVA");
        /// <summary>
        /// The user whose profile the app shows, as the e-mail check in the first profile test
        /// bears out.
        /// </summary>
        SeedUser Staff => Org.UserByLogin("staff");

        // ---------- the user's side ----------

        static T Front<T>(int timeoutMs = 20000) where T : Activity
        {
            // Polls until the front activity has type T, and on timeout fails with a description
            // of whatever is in front instead. The cast below assumes the front activity has not
            // changed since the check passed.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is T, timeoutMs), typeof(T).Name + " not in front: " + Program.Describe(AndroidHost.FrontActivity));
            return (T)AndroidHost.FrontActivity;
        }

        /// <summary>Opens the drawer item with that id on the home screen.</summary>
        static void Drawer(int itemId)
        {
            // Backing out first makes the drawer reachable whatever screen the previous test left
            // open.
            BackHome();
            var home = Front<HomeActivity>();
            Assert.True(home.FindViewById<NavigationView>(Resource.Id.nav_view).Select(itemId));
        }

        /// <summary>Backs out to home (also after a test that stopped half way).</summary>
        static void BackHome()
        {
            // At most five back presses, each followed by up to two seconds for home to appear.
            // The loop stops as soon as home is in front, so home itself is never backed out of.
            for (int i = 0; i < 5 && !(AndroidHost.FrontActivity is HomeActivity); i++)
            {
                AndroidHost.PressBack();
                AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity, 2000);
            }
            // Fails here, after the usual 20 s wait, if five presses were not enough to reach
            // home.
            Front<HomeActivity>();
        }

        /// <summary>
        /// Views are touched only on the UI thread, so taps and text changes are marshalled through
        /// AndroidHost.Run.
        /// </summary>
        static void Click(View view) => AndroidHost.Run(() => view.PerformClick());

        static void Type(EditText field, string text) => AndroidHost.Run(() => field.Text = text);

        static void TapDialog(string label) => AppFixture.TapDialog(label, 20000);

        /// <summary>
        /// Builds the failure text from the recorded server calls (method, URL, numeric status),
        /// the title and message of each dialog still showing, any crashes, and a description of
        /// the front activity.
        /// </summary>
        static string Debug() => "\nDIAG " + string.Join("\n", global::Shared.Utils.DiagnosticsQueue.Instance.GetQueue().Select(r => r.Method + " " + r.Url + " " + (int)r.ResponseCode))
            + "\nDialogs: " + string.Join("; ", AndroidHost.Dialogs.Where(d => d.IsShowing).Select(d => d.Title + "/" + (d as AlertDialog)?.Message))
            + "\nCrashes: " + string.Join("\n", AndroidHost.Crashes) + "\n" + Program.Describe(AndroidHost.FrontActivity);


        /// <summary>The profile form's row whose label starts with this text.</summary>
        static View Field(MyProfileActivity profile, string label) =>
            Program.Views(profile.FindViewById(Resource.Id.form_container)).First(v => v.Id != Resource.Id.form_container && v.FindViewById<TextView>(Resource.Id.displayLabel)?.Text?.StartsWith(label) == true);

        static MyProfileActivity OpenProfile()
        {
            Drawer(Resource.Id.action_my_profile);
            var profile = Front<MyProfileActivity>();
            // The form counts as loaded once its container holds five rows. Field searches those
            // rows by label, so a lookup made before this point could miss them.
            Assert.True(AndroidHost.WaitFor(() => profile.FindViewById<ViewGroup>(Resource.Id.form_container).ChildCount == 5, 20000), Program.Describe(profile));
            return profile;
        }

        // ---------- self-service profile ----------

        [Fact]
        public void Profile_IsFetchedAndShown_AndAValidEditIsSavedWithPut()
        {
            var profile = OpenProfile();
            // The first name and the e-mail must come from the staff user's profile on the server.
            Assert.Equal("Sam", Field(profile, "First name").FindViewById<EditText>(Resource.Id.editText).Text);
            Assert.Equal(AppFixture.StaffEmail, Field(profile, "Work e-mail").FindViewById<EditText>(Resource.Id.editText).Text);

            // A random seven-digit suffix makes the new value differ from anything an earlier run
            // stored, so the server check below can only pass because of this save.
            var phone = "+1555" + new Random().Next(1000000, 9999999);
            Type(Field(profile, "Mobile phone").FindViewById<EditText>(Resource.Id.editText), phone);
            Click(profile.FindViewById(Resource.Id.saveButton));

            // The save confirmation has to be dismissed before the app returns to home.
            TapDialog(global::Res.strings.OK);
            Front<HomeActivity>();
            // PHONE-1 is the server profile key this check expects the mobile phone field to be
            // saved under.
            lock (app.Server.State.Lock)
                Assert.Equal(phone, Staff.Profile["PHONE-1"]);
        }

        [Fact]
        public void Profile_AnInvalidEmailOrNumberIsRefusedOnTheScreen_AndNothingIsSaved()
        {
            var profile = OpenProfile();
            var email = Field(profile, "Work e-mail");
            var sms = Field(profile, "Text message");
            Type(email.FindViewById<EditText>(Resource.Id.editText), "not-an-email");
            Type(sms.FindViewById<EditText>(Resource.Id.editText), "555-CALL");
            Click(profile.FindViewById(Resource.Id.saveButton));

            // Both bad values are refused on the screen itself: each row shows its own error text
            // and the error view is visible.
            Assert.Equal(global::Res.strings.invalid_email, email.FindViewById<TextView>(Resource.Id.errorText).Text);
            Assert.Equal(ViewStates.Visible, email.FindViewById<TextView>(Resource.Id.errorText).Visibility);
            Assert.Equal(global::Res.strings.characters_not_allowed, sms.FindViewById<TextView>(Resource.Id.errorText).Text);
            Assert.Same(profile, AndroidHost.FrontActivity);
            // The server still holds the original e-mail, showing that no save request went out.
            lock (app.Server.State.Lock)
                Assert.Equal(AppFixture.StaffEmail, Staff.Profile["EMAIL-1"]);

            // Leaving with unsaved edits asks first; continuing drops them.
            AndroidHost.PressBack();
            // The leave-without-saving prompt has to be answered, or it would still be showing
            // when the next test starts.
            TapDialog(global::Res.strings.continue_word);
            Front<HomeActivity>();
        }

        // ---------- subscriptions ----------

        [Fact]
        public void Subscriptions_AreListed_AndSubscribingReachesTheServer()
        {
            Drawer(Resource.Id.action_subscription);
            var screen = Front<SubscriptionsActivity>();
            var add = screen.FindViewById<TextView>(Resource.Id.addSubscriptionButton);
            // The add button becomes visible only after the screen has loaded its data.
            Assert.True(AndroidHost.WaitFor(() => add.Visibility == ViewStates.Visible, 20000), Program.Describe(screen));

            // The organizations on offer; the user picks one.
            Click(add);
            View row = null;
            // RecyclerView rows exist as child views only once they are laid out, so the search
            // repeats until a row with that organization name appears. The assignment inside the
            // condition keeps the match for the click below.
            Assert.True(AndroidHost.WaitFor(() => (row = Program.Views(screen.Window.DecorView).OfType<RecyclerView>().SelectMany(r => Enumerable.Range(0, r.ChildCount).Select(r.GetChildAt))
                .FirstOrDefault(v => v.FindViewById<TextView>(Resource.Id.userName)?.Text == "GarvaRel East Campus")) != null, 20000), Program.Describe(screen));
            Click(row);
            var save = screen.FindViewById<Button>(Resource.Id.saveButton);
            // Picking a row shows and enables the save button. This wait uses WaitFor's default
            // timeout.
            Assert.True(AndroidHost.WaitFor(() => save.Visibility == ViewStates.Visible && save.Enabled));
            Click(save);

            var list = screen.FindViewById<ViewGroup>(Resource.Id.subscribedOrgsListView);
            // Success requires two things: the new organization appears in the subscribed list,
            // and the save button is hidden again.
            Assert.True(AndroidHost.WaitFor(() => Program.Views(list).OfType<TextView>().Any(t => t.Id == Resource.Id.orgName && t.Text == "GarvaRel East Campus")
                && save.Visibility == ViewStates.Gone, 20000), Program.Describe(screen));
            lock (app.Server.State.Lock)
                Assert.True(Staff.Subscriptions.ContainsKey("GARVA-EAST"));

            BackHome();
        }

        [Fact]
        public void Subscriptions_RemovingOneInEditModeAsksNamingTheOrg_AndTheUnsubscribeReachesTheServer()
        {
            // Seeds a subscription directly into server state so there is one to remove. The value
            // is a two-element array: today's date, then null.
            lock (app.Server.State.Lock)
                Staff.Subscriptions["GARVA-WEST"] = new[] { DateTime.Today.ToString("yyyy-MM-dd"), null };
            Drawer(Resource.Id.action_subscription);
            var screen = Front<SubscriptionsActivity>();
            var list = screen.FindViewById<ViewGroup>(Resource.Id.subscribedOrgsListView);
            Func<View> west = () => Program.Views(list).FirstOrDefault(v => v.FindViewById<TextView>(Resource.Id.orgName)?.Text == "GarvaRel West Campus");
            Assert.True(AndroidHost.WaitFor(() => west() != null, 20000), Program.Describe(screen));

            // The edit item is visible only once the options menu has been built, so the test
            // waits for it before invoking it.
            Assert.True(AndroidHost.WaitFor(() => screen.Menu?.FindItem(Resource.Id.action_edit)?.IsVisible == true), "edit item hidden");
            Assert.True(screen.PerformOptionsItem(Resource.Id.action_edit));
            View remove = null;
            Assert.True(AndroidHost.WaitFor(() => (remove = west()?.FindViewById(Resource.Id.removeButton)) != null), Program.Describe(screen));
            Click(remove);
            // The confirmation must name the organization being removed, and its whole sentence is
            // compared exactly.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.Dialogs.OfType<AlertDialog>().Any(d => d.IsShowing && d.Message?.ToString() == "Are you sure you don't want to keep subscribed to GarvaRel West Campus?")), Debug());
            TapDialog(global::Res.strings.confirm);

            // The server check takes the lock inside the polled condition, because the removal
            // arrives through the app's request.
            Assert.True(AndroidHost.WaitFor(() => { lock (app.Server.State.Lock) return !Staff.Subscriptions.ContainsKey("GARVA-WEST"); }, 20000), Debug());
            // After the server check, the row must also be gone from the screen.
            Assert.True(AndroidHost.WaitFor(() => west() == null), Program.Describe(screen));
            BackHome();
        }

        // ---------- collaboration ----------

        [Fact]
        public void Collaboration_FetchesIdsKeyAndConfiguration_AndItsTabLoadsThePage()
        {
            BackHome();
            var home = Front<HomeActivity>();
            // Polls the collaboration service for the org's attributes until the key is present,
            // which marks the fetch as finished. Each poll blocks on the async call.
            var service = new CollaborationAPIService();
            CollaborationUserAttribute row = null;
            Assert.True(AndroidHost.WaitFor(() => (row = service.GetCollaborationUserAttributeFromDBAsync("GARVA").GetAwaiter().GetResult())?.KmsKey != null, 30000), Debug());
            Assert.Equal("scs-7001-102", row.ScsUserID);
            Assert.Equal("domain-7001", row.DomainID);
            // The discovery URL points at the fake server's CDN path, so the chat page below is
            // served by the test server.
            Assert.Equal(app.Server.Url + "/garvarel-cdn/collaboration/", row.SCSDiscoveryURL);

            // Its tab loads the chat page from the org's API base.
            Click(home.FindViewById(Resource.Id.collaborationButton));
            WebView web = null;
            // The web view may not exist until the tab is shown, which is why the lookup is
            // null-conditional inside the poll.
            Assert.True(AndroidHost.WaitFor(() => (web = home.FindViewById<WebView>(Resource.Id.collaborationWebview))?.Url != null), Debug());
            Assert.Equal(app.Server.Url + "/garvarel-cdn/collaboration/collaboration.html", web.Url);
            // Leaves the collaboration tab by selecting the alerts tab.
            Click(home.FindViewById(Resource.Id.alertsButton));
        }

        // ---------- about ----------

        [Fact]
        public void About_ShowsVersionDeviceAndLink_AndFiveTapsOnTheVersionToggleScreenCaptureBlocking()
        {
            // Records the crash count before opening the screen; opening it must add no crashes.
            int crashes = AndroidHost.Crashes.Count;
            Drawer(Resource.Id.action_about_us);
            var about = Front<AboutUsActivity>();
            Assert.Equal(crashes, AndroidHost.Crashes.Count);
            // The about screen must have a floating action button among the overlay views attached
            // to it.
            Assert.NotEmpty(AndroidHost.OverlayViews.Where(v => v.Context == about).SelectMany(Program.Views).OfType<Google.Android.Material.FloatingActionButton.FloatingActionButton>());
            Assert.Contains(Settings.Instance.VersionAndBuild, about.FindViewById<TextView>(Resource.Id.versionText).Text);
            Assert.Contains(Settings.Instance.Udid, about.FindViewById<TextView>(Resource.Id.udidValue).Text);

            var website = about.FindViewById<TextView>(Resource.Id.website);
            Assert.EndsWith("https://www.vendor.example", website.Text);
            AndroidHost.ExternalIntents.Clear();
            Click(website);
            // Tapping the website must send a view intent whose data is the site address with a
            // trailing slash.
            Assert.Equal("https://www.vendor.example/", AndroidHost.ExternalIntents.Last(i => i.Action == Intent.ActionView).Data.ToString());
            // The patent notice's link words open the patent page.
            var patent = about.FindViewById<TextView>(Resource.Id.patentNotice_textview);
            // Finds the clickable span over the link words inside the notice. Single fails if no
            // span, or more than one span, overlaps that range.
            int start = patent.Text.IndexOf(Res.strings.patent_notice_link);
            var link = ((Android.Text.SpannableString)patent.TextFormatted).GetSpans<Android.Text.Style.ClickableSpan>(start, start + Res.strings.patent_notice_link.Length).Single();
            // Invokes the span's handler directly on the UI thread.
            AndroidHost.Run(() => link.OnClick(patent));
            Assert.StartsWith("https://patents.example/", AndroidHost.ExternalIntents.Last(i => i.Action == Intent.ActionView).Data.ToString());

            var version = about.FindViewById(Resource.Id.versionLayout);
            // Records the settings flag that the version row toggles; the later taps return it to
            // this value.
            var before = Settings.Instance.IsDataObfuscationEnabled;
            // Four taps change nothing, the fifth flips the flag, and five more flip it back. For
            // example, false stays false after four taps, becomes true at the fifth, and is false
            // again after ten.
            for (int i = 0; i < 4; i++) Click(version);
            Assert.Equal(before, Settings.Instance.IsDataObfuscationEnabled);
            Click(version);
            Assert.Equal(!before, Settings.Instance.IsDataObfuscationEnabled);
            for (int i = 0; i < 5; i++) Click(version);
            Assert.Equal(before, Settings.Instance.IsDataObfuscationEnabled);

            BackHome();
        }

        // ---------- FAQ ----------

        [Fact]
        public void Faq_ListsTheQuestionsWithTheBrandsOwnAnswers()
        {
            Drawer(Resource.Id.action_faq);
            var faq = Front<FaqActivity>();
            var list = faq.FindViewById<ListView>(Resource.Id.listView);
            // Questions 1-9: 6, 7 and 9 are answered only by the brand's texts.
            Assert.Equal(9, list.Count);
            // Position 8 is the ninth and last row, and it must be numbered "9.".
            var last = list.GetViewForPosition(8);
            Assert.Equal("9.", last.FindViewById<TextView>(Resource.Id.number).Text);
            Assert.Equal(global::Shared.Utils.ResourceManager.FAQs["faq_question_9"], last.FindViewById<TextView>(Resource.Id.question).Text);
            // Position 5 holds question 6, whose answer must match the brand's FAQ text.
            Assert.Equal(global::Shared.Utils.ResourceManager.FAQs["faq_answer_6"], list.GetViewForPosition(5).FindViewById<TextView>(Resource.Id.answer).Text);
            BackHome();
        }

        // ---------- feedback, admin log, terms ----------

        [Fact]
        public void Drawer_FeedbackAndAdminLogMailTheOrgsDebugAddress_AndTermsOpenInTheBrowser()
        {
            // Cleared so that Last below can only match an intent fired by this drawer action.
            AndroidHost.ExternalIntents.Clear();
            Drawer(Resource.Id.action_feedback);
            // The feedback mail leaves the app as a send intent; the test plays the part of the
            // mail app.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.ExternalIntents.Any(i => i.Action == Intent.ActionSend)));
            var feedback = AndroidHost.ExternalIntents.Last(i => i.Action == Intent.ActionSend);
            Assert.Equal(new[] { "admin@garvarel.test" }, feedback.GetStringArrayExtra(Intent.ExtraEmail));
            Assert.Equal(global::Res.strings.send_feedback_subject, feedback.GetStringExtra(Intent.ExtraSubject));
            // Answering the mail activity as cancelled hands control back to the app.
            AndroidHost.AnswerExternal(Result.Canceled, null);
            Front<HomeActivity>();

            AndroidHost.ExternalIntents.Clear();
            Drawer(Resource.Id.action_admin_log);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.ExternalIntents.Any(i => i.Action == Intent.ActionSend), 20000));
            var log = AndroidHost.ExternalIntents.Last(i => i.Action == Intent.ActionSend);
            Assert.Equal(new[] { "admin@garvarel.test" }, log.GetStringArrayExtra(Intent.ExtraEmail));
            // StartsWith lets the subject carry more text after the standard prefix.
            Assert.StartsWith(global::Res.strings.admin_log_email_subject, log.GetStringExtra(Intent.ExtraSubject));
            // The attachment's content URI is resolved to a file path, and that file must exist
            // and be non-empty.
            var attached = AndroidHost.PathOf((Android.Net.Uri)log.GetParcelableExtra(Intent.ExtraStream));
            Assert.True(System.IO.File.Exists(attached), attached);
            Assert.NotEqual(0, new System.IO.FileInfo(attached).Length);
            AndroidHost.AnswerExternal(Result.Canceled, null);

            // Cleared again so the terms check sees only its own view intent.
            AndroidHost.ExternalIntents.Clear();
            Drawer(Resource.Id.action_terms_of_ues);
            // The terms item only fires a view intent to the license page, so no answer is needed
            // before home is checked.
            Assert.Equal("http://legal.vendor.example/solution-license-agreement.html", AndroidHost.ExternalIntents.Last(i => i.Action == Intent.ActionView).Data.ToString());
            Front<HomeActivity>();
        }

        // ---------- version expiry ----------

        [Fact]
        public void VersionExpiry_ServerWarningShowsTheReminderOnHome_AndLaterSnoozesIt()
        {
            // Takes the version from the user agent: the text after the first slash, up to the
            // first whitespace. For example, "App/2.3.1 (Android)" gives "2.3.1".
            var version = System.Text.RegularExpressions.Regex.Match(Settings.Instance.UserAgent, @"^[^/]+/(\S+)").Groups[1].Value;
            // Clears any earlier snooze so the reminder is allowed to show.
            Settings.Instance.VersionExpiryRemindMeDate = DateTime.MinValue;
            lock (app.Server.State.Lock)
                app.Server.State.VersionExpiry[version] = new ExpiryMark { StatusCode = "ApplicationWillExpire", Date = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd") };
            try
            {
                // A refresh makes the app call the server, which now answers with the warning.
                PullToRefresh();
                TapDialog(global::Res.strings.expiration_alert_remind_me_later_label);
            }
            finally
            {
                // The mark is removed even if the test fails, so refreshes in later tests see no
                // warning.
                lock (app.Server.State.Lock)
                    app.Server.State.VersionExpiry.Remove(version);
            }
            // Choosing later snoozes the reminder. The check requires the new snooze date to be
            // more than 23 hours ahead, which is about a day.
            Assert.True(AndroidHost.WaitFor(() => Settings.Instance.VersionExpiryRemindMeDate > DateTime.Now.AddHours(23)), Debug());
            Front<HomeActivity>();
        }

        [Fact]
        public async Task VersionExpiry_AnExpiredVersionOffersOnlyTheUpgrade_AndClosingItEndsTheApp()
        {
            // Counters for the two callbacks: the first one passed to the view model counts store
            // openings, the second counts app terminations.
            int store = 0, terminated = 0;
            string[] buttons = null;
            var dialog = new VersionExpiryDialogViewModel(() => store++, () => terminated++)
            {
                DialogCallback = model => { buttons = model.ButtonLabels; return Task.FromResult(GarvaRel.Shared.ViewModel.DialogModel.CloseIconPressed); }
            };
            // A snoozed reminder does not hold back the expired gate.
            var snooze = Settings.Instance.VersionExpiryRemindMeDate;
            Settings.Instance.VersionExpiryRemindMeDate = DateTime.Now.AddDays(1);
            try
            {
                // An expiry date of yesterday puts the dialog in its expired case.
                await dialog.Show(DateTime.Now.AddDays(-1));
            }
            finally
            {
                Settings.Instance.VersionExpiryRemindMeDate = snooze;
            }
            // Only the upgrade button is offered. The callback's close-icon answer leads to one
            // termination and no store opening.
            Assert.Equal(new[] { global::Res.strings.expiration_alert_upgrade_label }, buttons);
            Assert.Equal((0, 1), (store, terminated));
        }

        /// <summary>Pulls the home list down and lets go, as a user refreshes it.</summary>
        static void PullToRefresh()
        {
            BackHome();
            var home = Front<HomeActivity>();
            AndroidHost.Run(() =>
            {
                // A synthetic drag: down at y 300, moves in 100-pixel steps to 1500, then up at
                // 1500, all dispatched to the activity on the UI thread.
                home.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 200, 300, 0));
                for (int y = 300; y <= 1500; y += 100)
                    home.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, 200, y, 0));
                home.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 200, 1500, 0));
            });
        }

        // ---------- diagnostics ----------

        [Fact]
        public void Diagnostics_TheOverlayButtonListsTheRecordedServerCalls_AndOpensOne()
        {
            BackHome();
            var home = Front<HomeActivity>();
            // The diagnostics button is an overlay view of the home activity; if there are
            // several, the last one is used.
            var button = AndroidHost.OverlayViews.Where(v => v.Context == home).SelectMany(Program.Views)
                .OfType<Google.Android.Material.FloatingActionButton.FloatingActionButton>().LastOrDefault();
            Assert.NotNull(button);
            Click(button);

            var list = Front<DiagnosticsListActivity>();
            var listView = Program.Views(list.Window.DecorView).OfType<ListView>().Single();
            Assert.True(listView.Count > 0);
            // The first row's first text view must contain the fake server's URL, meaning the row
            // records a call to that server.
            var first = Program.Views(listView.GetViewForPosition(0)).OfType<TextView>().First().Text;
            Assert.Contains(app.Server.Url, first);
            // Opening the first entry must show a details screen that mentions the same server.
            AndroidHost.Run(() => listView.PerformItemClick(0));

            var details = Front<DiagnosticsDetailsActivity>();
            Assert.Contains(Program.Views(details.Window.DecorView).OfType<TextView>(), t => t.Text.Contains(app.Server.Url));
            BackHome();
        }
    }
}
