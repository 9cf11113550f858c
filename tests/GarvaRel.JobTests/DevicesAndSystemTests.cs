/*
 * Tests in the shared "App" collection that drive the running app the way a user or the device
 * would, using the single AppFixture (local server, data folder, registered staff user), one test
 * at a time. Each test starts from home, acts through AndroidHost (clicks on the UI thread,
 * broadcasts, Bluetooth and GPS state, launched intents, push delivery), then checks the outcome
 * in the server's recorded state or in the app's database through the resolved IDao. Screens are
 * left in finally blocks with BackHome so the next test again finds home in front. Front and Until
 * turn each wait into an assertion whose message describes the front screen, so a timeout says
 * where the app got stuck. The boot tests copy the data folder and start a second app process with
 * the "boot" argument, then wait for the server to receive a position at a latitude only that
 * process reports.
 */
using System;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Process = System.Diagnostics.Process;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.PairedDevices;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Google.Android.Material.Navigation;
using Xunit;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// Pairing a Bluetooth alert button, the hardware keys, app shortcuts, and the boot and locale
    /// receivers, driven as a user and as the device would.
    /// </summary>
    [Collection("App")]
    public class DevicesAndSystemTests
    {
        /// <summary>
        /// Services and characteristics of the simulated alert button; notifications on KeyPress
        /// are what the triple-click test sends as presses.
        /// </summary>
        const string ButtonService = "fffffff0-00f7-4000-b000-000000000000";
        const string KeyPress = "fffffff4-00f7-4000-b000-000000000000";
        /// <summary>
        /// Action of the broadcast PressTwice sends; the app reacts to it by the key code in its
        /// extras.
        /// </summary>
        const string HardKeyReport = "com.samsung.android.knox.intent.action.HARD_KEY_REPORT";

        /// <summary>
        /// The shared fixture, used here for the server's recorded state and URL and for the app's
        /// data folder.
        /// </summary>
        readonly AppFixture app;

        public DevicesAndSystemTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Waits for a T in front and returns it; on timeout the message also names the type of
        /// each dialog showing, to show what blocked the screen.
        /// </summary>
        static T Front<T>(int timeoutMs = 15000) where T : Activity
        {
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is T, timeoutMs), "expected " + typeof(T).Name + ", front is " + GarvaRel.App.Program.Describe(AndroidHost.FrontActivity) + " dialogs: " + string.Join(",", AndroidHost.Dialogs.Where(d => d.IsShowing).Select(d => d.GetType().Name)));
            return (T)AndroidHost.FrontActivity;
        }

        /// <summary>
        /// General wait-or-fail; the message adds the last crash AndroidHost recorded, so an
        /// exception inside the app shows up in the failing test rather than only as a timeout.
        /// </summary>
        static void Until(Func<bool> condition, string what, int timeoutMs = 15000) =>
            Assert.True(AndroidHost.WaitFor(condition, timeoutMs), what + " / front: " + GarvaRel.App.Program.Describe(AndroidHost.FrontActivity) + " / last crash: " + AndroidHost.Crashes.LastOrDefault());

        /// <summary>
        /// Finds and clicks the view inside Run, so the click happens on the UI thread like a real
        /// tap.
        /// </summary>
        static void Click(Activity activity, int id) => AndroidHost.Run(() => activity.FindViewById<View>(id).PerformClick());

        /// <summary>Reads the screen on the UI thread (a WaitFor condition runs off it, while the app may change its views).</summary>
        static T OnUi<T>(Func<T> read)
        {
            // The value is written inside the delegate, so the read only counts once Run has
            // executed it; callers use this inside WaitFor conditions, which poll off the UI
            // thread.
            T value = default;
            AndroidHost.Run(() => value = read());
            return value;
        }

        /// <summary>
        /// The null-conditional makes a not-yet-inflated view read as null, which matches no
        /// expected label, so Until keeps polling instead of throwing.
        /// </summary>
        static string Text(Activity activity, int id) => OnUi(() => activity.FindViewById<TextView>(id)?.Text);

        /// <summary>Back presses until home is in front again.</summary>
        static void BackHome()
        {
            // At most six presses, with Drain after each so the app finishes the back navigation
            // before home is checked again; a test left two screens deep takes two presses, and if
            // six are not enough Front fails the test.
            for (int i = 0; i < 6 && !(AndroidHost.FrontActivity is HomeActivity); i++)
            {
                AndroidHost.PressBack();
                AndroidHost.Drain();
            }
            Front<HomeActivity>();
        }

        /// <summary>A phone with Bluetooth LE switched on and a position fix, on home: drawer, "Paired device".</summary>
        static PairedDeviceActivity OpenPairedDevices()
        {
            // Device state is set before opening the screen: LE feature present, Bluetooth on and
            // a fix, so the paired-device screen opens with no prompt for any of them.
            AndroidHost.Features.Add(PackageManager.FeatureBluetoothLe);
            AndroidHost.Bluetooth.Enabled = true;
            AndroidHost.Gps.SetFix(52.37, 4.89);
            var home = Front<HomeActivity>();
            // Selects the drawer item on the UI thread, as a tap in the navigation drawer would.
            AndroidHost.Run(() => home.FindViewById<NavigationView>(Resource.Id.nav_view).Select(Resource.Id.action_configure_ble_button));
            return Front<PairedDeviceActivity>();
        }

        int PanicEvents() => ServerEvents("Panic");

        /// <summary>
        /// Counted under the state's Lock, the same lock Publish and TrackingPosted take before
        /// touching server state.
        /// </summary>
        int ServerEvents(string type)
        {
            lock (app.Server.State.Lock)
                return app.Server.State.Events.Count(e => e.Type == type);
        }

        /// <summary>The Knox broadcast of a hardware key pressed twice.</summary>
        static void PressTwice(int keyCode)
        {
            // Two broadcasts in a row form the double press; the key code and report type are
            // carried as extras of each.
            for (int i = 0; i < 2; i++)
                Application.Context.SendBroadcast(new Intent(HardKeyReport)
                    .PutExtra("com.samsung.android.knox.intent.extra.KEY_CODE", keyCode)
                    .PutExtra("com.samsung.android.knox.intent.extra.KEY_REPORT_TYPE", 1));
        }

        /// <summary>
        /// Fetched anew on each use, so every read sees the current dynamic shortcut list.
        /// </summary>
        static ShortcutManager Shortcuts => (ShortcutManager)Application.Context.GetSystemService(Context.ShortcutService);

        [Fact]
        public void Scan_with_no_button_in_reach_shows_none()
        {
            // The finally brings the app back to home even when an assertion fails, so later tests
            // in the collection start where they expect.
            try
            {
                var paired = OpenPairedDevices();
                Click(paired, Resource.Id.startPairingButton);
                var scan = Front<BLEScanDeviceActivity>();
                Until(() => Text(scan, Resource.Id.searchingTextView) == global::Res.strings.searching_for_device, "scanning");

                // The scan period passes with nothing in reach.
                AndroidHost.RunDelayed();
                Until(() => Text(scan, Resource.Id.errorMsgLine1) == global::Res.strings.no_devices_message_text1, "the empty scan screen");
            }
            finally
            {
                BackHome();
            }
        }

        [Fact]
        public void A_button_in_reach_is_paired_and_its_triple_click_sends_an_emergency()
        {
            // A simulated button with its address, name and characteristics with initial values;
            // it is not visible to scans until Offer.
            var button = new HostBleDevice("C4:7C:8D:6A:11:02", "ALRT-1102")
                .WithCharacteristic(ButtonService, "fffffff2-00f7-4000-b000-000000000000", new byte[1])
                .WithCharacteristic(ButtonService, KeyPress, new byte[] { 1 })
                .WithCharacteristic(ButtonService, "fffffff5-00f7-4000-b000-000000000000", new byte[1])
                .WithCharacteristic("0000180f-0000-1000-8000-00805f9b34fb", "00002a19-0000-1000-8000-00805f9b34fb", new byte[] { 85 });
            // Resolved from the container the fixture replaced before starting the app, so it
            // reads the same database the app writes.
            IDao dao = DiContainer.Default.Resolve<IDao>();
            try
            {
                var paired = OpenPairedDevices();
                Click(paired, Resource.Id.startPairingButton);
                var scan = Front<BLEScanDeviceActivity>();
                // Offered only once the scan screen is in front, so the button turns up during a
                // running scan.
                AndroidHost.Bluetooth.Offer(button);

                // The button is listed: tap its row, then "Pair".
                RecyclerView.ViewHolder row = null;
                // The row is kept from the last successful poll and reused for the click; position
                // 0 is expected to be the button because it is the only device offered.
                Until(() => OnUi(() => (row = scan.FindViewById<RecyclerView>(Resource.Id.deviceListView)?.FindViewHolderForAdapterPosition(0)) != null
                    && row.ItemView.FindViewById<TextView>(Resource.Id.buttonAddress)?.Text == button.Address), "the button listed");
                AndroidHost.Run(() => row.ItemView.PerformClick());
                Click(scan, Resource.Id.pairButton);

                // The connecting screen waits a moment, then connects and enables the button's key presses.
                var connect = Front<BLEConnectDeviceActivity>();
                // Runs the pending delayed work, which is the connecting screen's wait before it
                // connects.
                AndroidHost.RunDelayed();
                Until(() => Text(connect, Resource.Id.statusTextView) == global::Res.strings.ble_device_paired_message, "the button paired");
                // Single fails if an earlier run left a stored button, as well as when none was
                // stored.
                var stored = dao.LoadAll<PersonalAlertButton>().Result.Single();
                // Name and address are compared together as one tuple, so a mismatch shows both
                // values.
                Assert.Equal((button.Name, button.Address), (stored.DeviceName, stored.DeviceIdentifier));

                // A baseline, because events from earlier tests stay on the server; the test
                // expects exactly one more.
                int panics = PanicEvents();
                // Three notifications with value 0 make the triple click.
                for (int i = 0; i < 3; i++)
                    button.Notify(KeyPress, new byte[] { 0 });
                Until(() => PanicEvents() == panics + 1, "an emergency by the triple click", 30000);
                // ToList takes a snapshot, so the check does not iterate the list while the app
                // may be posting to it.
                Until(() => AndroidHost.Notifications.Posted.ToList().Any(n => n.ContentText == global::Res.strings.emergency_notification_success_message), "the user told it was sent");

                // Done, then unpair: the row goes.
                Click(connect, Resource.Id.bleDoneButton);
                // After Done the paired-device screen is in front again and now shows the stored
                // button.
                paired = Front<PairedDeviceActivity>();
                // The same button now carries the unpair label, in upper case, which is why the
                // resource string goes through ToUpper.
                Until(() => Text(paired, Resource.Id.bleDoneButton) == global::Res.strings.ble_unpair_button_text.ToUpper(), "the paired button shown");
                Click(paired, Resource.Id.bleDoneButton);
                // The confirmation dialog's button has the same label as the screen's button.
                AppFixture.TapDialog(global::Res.strings.ble_unpair_button_text);
                Until(() => dao.LoadAll<PersonalAlertButton>().Result.Count == 0, "the button unpaired");
            }
            finally
            {
                // Withdrawn in finally so the button does not appear in scans of later tests.
                AndroidHost.Bluetooth.Withdraw(button);
                BackHome();
            }
        }

        [Fact]
        public void Hardware_keys_toggle_check_in_and_send_an_emergency()
        {
            Front<HomeActivity>();
            AndroidHost.Gps.SetFix(52.37, 4.89);
            var connection = OrganizationConnection.Instance;
            // The key does nothing while a check-in is still being sent.
            Until(() => !connection.IsCheckingIn, "no check-in under way", 30000);
            var was = connection.PrimaryOrganization.CheckinCheckoutStatus;
            // The expected state is the opposite of the current one: from CheckIn the key should
            // give CheckOut and send a "Checkout" event, and from CheckOut the reverse.
            var toggled = was == CheckinCheckoutStatus.CheckOut ? CheckinCheckoutStatus.CheckIn : CheckinCheckoutStatus.CheckOut;
            string sentType = was == CheckinCheckoutStatus.CheckOut ? "Checkin" : "Checkout";
            // Baseline of server events of the type this press should send.
            int sent = ServerEvents(sentType);

            // The XCover key: pressed twice, it toggles check-in and check-out.
            PressTwice(1015);
            // Both the local status and one more server event must hold, so the toggle counts only
            // once it reached the server.
            Until(() => connection.PrimaryOrganization.CheckinCheckoutStatus == toggled && ServerEvents(sentType) == sent + 1, "toggled by the XCover key", 30000);
            // Without this wait the second double press could arrive while sending and be ignored,
            // and the status would never return.
            Until(() => !connection.IsCheckingIn, "the check-in event done", 30000);
            PressTwice(1015);
            Until(() => connection.PrimaryOrganization.CheckinCheckoutStatus == was, "toggled back", 30000);

            // The top key: pressed twice, it sends an emergency.
            int panics = PanicEvents();
            // The top key's code; a new baseline was taken just before, so only this press is
            // counted.
            PressTwice(1079);
            Until(() => PanicEvents() == panics + 1, "an emergency by the top key", 30000);
        }

        [Fact]
        public void Send_emergency_shortcut_opens_the_emergency_countdown()
        {
            var home = Front<HomeActivity>();
            // Dynamic shortcuts are made by the app once home is up, so they are waited for before
            // use.
            Until(() => Shortcuts.DynamicShortcuts.Any(s => s.Id == "com.android.launcher.action.shortcut_sendemergency"), "the shortcuts made");
            // A staff user is no operator: no publishing shortcut.
            Assert.DoesNotContain(Shortcuts.DynamicShortcuts, s => s.Id == "com.android.launcher.action.shortcut_alert");
            // Taken only after the wait above made sure it exists.
            var shortcut = Shortcuts.DynamicShortcuts.First(s => s.Id == "com.android.launcher.action.shortcut_sendemergency");
            Assert.Equal(global::Res.strings.send_emergency, shortcut.ShortLabel);

            int panics = PanicEvents();
            // Launching the shortcut's own intent does what the launcher does on a tap.
            AndroidHost.Launch(shortcut.Intent);
            PopupEmergencyView countdown = null;
            // The countdown is a fragment on home, found by its tag; IsAdded shows it is really on
            // screen, not just created.
            Until(() => AndroidHost.FrontActivity is HomeActivity h
                && (countdown = h.SupportFragmentManager.FindFragmentByTag("BlackBerryCustomScreen") as PopupEmergencyView) != null && countdown.IsAdded, "the emergency countdown", 30000);
            // Cancelled before the countdown ends; the unchanged panic count afterwards shows no
            // emergency went out.
            AndroidHost.Run(() => countdown.View.FindViewById<View>(Resource.Id.cancelButton).PerformClick());
            Until(() => !countdown.IsAdded, "the countdown cancelled");
            Assert.Equal(panics, PanicEvents());
            Front<HomeActivity>();
        }

        /// <summary>The operator publishes an alert to all staff through the management API.</summary>
        void Publish(string title)
        {
            // A token for the organization's "operator" user is issued under the state's lock,
            // then the request is sent outside it.
            var state = app.Server.State;
            string token;
            lock (state.Lock)
            {
                var org = state.OrgByCode("GARVA");
                token = state.IssueAccessToken(org, org.UserByLogin("operator"));
            }
            using var http = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, app.Server.Url + "/api/v1/orgs/GARVA/alerts")
            {
                Content = new StringContent("{\"TemplateCommonName\":\"FIRE-DRILL\",\"Content\":{\"Title\":\"" + title + "\"}}", System.Text.Encoding.UTF8, "application/json")
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // EnsureSuccessStatusCode throws on a non-success status, so a rejected publish fails
            // the test here and not as a later timeout.
            http.Send(request).EnsureSuccessStatusCode();
        }

        [Fact]
        public void Live_alert_shortcut_opens_the_live_alert()
        {
            Front<HomeActivity>();
            // Six random hex characters make the title unique to this run, so the alert can be
            // told apart from alerts published earlier.
            string title = "Drill " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Publish(title);
            // The live-alert shortcut only appears once the app has received the published alert.
            Until(() => Shortcuts.DynamicShortcuts.Any(s => s.Id == "com.android.launcher.action.shortcut_livealert"), "the shortcuts made");
            var shortcut = Shortcuts.DynamicShortcuts.First(s => s.Id == "com.android.launcher.action.shortcut_livealert");

            AndroidHost.Launch(shortcut.Intent);
            var details = Front<EventDetailsActivity>(60000);
            // The screen's event id comes from its intent extra; -1 if absent, which then matches
            // no event and makes Single fail.
            int id = details.Intent.GetIntExtra("com.garvarel.panic.EXTRA_EVENT_ID", -1);
            var alert = OrganizationConnection.Instance.Events.All.Single(e => e.Id == id && e.Type == EventType.Alert);
            Assert.Equal(title, ((Alert)alert).Title);
            // The details show it (they load after the screen opens).
            Until(() => OnUi(() => GarvaRel.App.Program.Describe(details)).Contains(title), "the alert shown");
            BackHome();
        }

        [Fact]
        public void Locale_change_rebuilds_the_shortcuts_in_the_new_language()
        {
            Front<HomeActivity>();
            var device = Java.Util.Locale.Default;
            // Kept to detect the rebuild: the condition below relies on the rebuilt list being a
            // different object from this one, with the same number of shortcuts.
            var before = Shortcuts.DynamicShortcuts;
            try
            {
                // The user picks French on the device.
                Java.Util.Locale.SetDefault(new Java.Util.Locale("fr", "FR"));
                // The app only learns of the change by the locale broadcast; setting the default
                // locale alone is not enough.
                Application.Context.SendBroadcast(new Intent(Intent.ActionLocaleChanged));
                Until(() => global::Res.strings.Culture?.Name == "fr-FR" && Shortcuts.DynamicShortcuts != before && Shortcuts.DynamicShortcuts.Count == before.Count, "the shortcuts rebuilt");
                var french = new System.Globalization.CultureInfo("fr-FR");
                // The expected label comes from the app's resources for fr-FR, so the test does
                // not hard-code the translation.
                Assert.Equal(global::Res.strings.ResourceManager.GetString("send_emergency", french),
                    Shortcuts.DynamicShortcuts.Single(s => s.Id == "com.android.launcher.action.shortcut_sendemergency").ShortLabel);
            }
            finally
            {
                // Restored with a second broadcast and a wait, so later tests run in the device's
                // language again.
                Java.Util.Locale.SetDefault(device);
                Application.Context.SendBroadcast(new Intent(Intent.ActionLocaleChanged));
                Until(() => global::Res.strings.Culture?.Name != "fr-FR", "the device's language back");
            }
        }

        [Fact]
        public void Boot_opens_the_database_again()
        {
            Front<HomeActivity>();
            // The current connection object; the boot receiver should open a new one, detected by
            // reference inequality.
            var before = DbContext.DbConnection();
            Application.Context.SendBroadcast(new Intent("android.intent.action.BOOT_COMPLETED"));
            Until(() => DbContext.DbConnection() != before, "the database opened by the boot receiver");
            var organizations = DiContainer.Default.Resolve<IDao>().LoadAll<Organization>().Result;
            // The reopened database still holds the primary organization.
            Assert.Contains(organizations, o => o.Id == Settings.Instance.PrimaryOrganizationId);
        }
    

        /// <summary>The action bar's tracking button, then the dialog's start/stop button.</summary>
        static void TapTrackMe()
        {
            var home = Front<HomeActivity>();
            // The tracking button sits in the action bar's custom view, not in the activity's
            // layout.
            AndroidHost.Run(() => ((AppCompatActivity)home).SupportActionBar.CustomView.FindViewById(Resource.Id.trackingButton).PerformClick());
            AndroidX.Fragment.App.Fragment dialog = null;
            // The dialog fragment is found by tag and must have its View before its button can be
            // clicked.
            Until(() => (dialog = home.SupportFragmentManager.FindFragmentByTag("fragment_tracking")) != null && dialog.View != null, "the tracking dialog");
            // The same button starts and stops tracking, so one call starts it and a second stops
            // it.
            AndroidHost.Run(() => dialog.View.FindViewById(Resource.Id.trackMeButton).PerformClick());
        }

        /// <summary>The app's data as it is now, in a folder of its own (the device switched off).</summary>
        string CopyOfData()
        {
            // Drain lets queued app work run first, so the copy holds what the app has written so
            // far; only the folder's top-level files are copied.
            AndroidHost.Drain();
            var copy = Path.Combine(Path.GetTempPath(), "garvarel-boot-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (var file in Directory.GetFiles(app.DataDir))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            return copy;
        }

        bool TrackingPosted(double latitude)
        {
            // Positions match within 1e-4 degrees; each boot test uses its own latitude (51.5007
            // and 51.5014, 0.0007 apart) and neither is near the 52.37 fix the running app
            // reports, so only the booted process can match.
            lock (app.Server.State.Lock)
                return app.Server.State.TrackingEvents.Any(e => Math.Abs((double)e["Location"]["Latitude"] - latitude) < 1e-4);
        }

        /// <summary>
        /// Boots a device on <paramref name="dataDir"/> with a position fix at <paramref name="latitude"/>
        /// (the app in a process of its own, no launcher started) until the server got that position.
        /// </summary>
        void BootAndAwaitPosition(string dataDir, double latitude)
        {
            // All three streams are redirected and read asynchronously, so the child never blocks
            // on a full output pipe.
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GarvaRel.App.dll"));
            info.ArgumentList.Add("boot");
            info.Environment["GARVAREL_DATA"] = dataDir;
            info.Environment["GARVAREL_PSS_URL"] = app.Server.Url;
            // Invariant formatting keeps a dot as the decimal separator in any culture, e.g.
            // "51.5007,4.89".
            info.Environment["GARVAREL_FIX"] = FormattableString.Invariant($"{latitude},4.89");
            using var process = Process.Start(info);
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardError.ReadToEndAsync();
            // The result is kept and asserted only after the process is stopped, so a failure
            // still closes standard input, waits up to 30 seconds and kills the process tree; the
            // child's output goes into the failure message.
            bool posted = AndroidHost.WaitFor(() => TrackingPosted(latitude), 60000);
            process.StandardInput.Close();
            if (!process.WaitForExit(30000)) process.Kill(true);
            Assert.True(posted, "no position from the booted device: " + output.Result);
        }

        [Fact]
        public void Boot_resumes_a_pending_track_me()
        {
            var connection = OrganizationConnection.Instance;
            IDao dao = DiContainer.Default.Resolve<IDao>();
            string copy;
            AndroidHost.Gps.SetFix(52.37, 4.89);
            TapTrackMe();
            try
            {
                Until(() => connection.IsTracking && dao.FindAll<TrackingEvent>(e => e.TrackingEventType == TrackingEventType.TrackingStarted && e.Status == UserEventStatus.InProgress).Result.Any(), "track me started");
                // The copy is made while tracking runs, so the booted process finds a pending
                // track me in its data.
                copy = CopyOfData();
            }
            finally
            {
                // Track me is stopped in the running app whatever happened, since the copy already
                // holds the started state.
                TapTrackMe();
                Until(() => !connection.IsTracking, "track me stopped");
                BackHome();
            }
            BootAndAwaitPosition(copy, 51.5007);
        }

        [Fact]
        public void Boot_restarts_a_running_tracking_schedule()
        {
            IDao dao = DiContainer.Default.Resolve<IDao>();
            var org = app.Server.State.OrgByCode("GARVA");
            // The schedule began two minutes ago and ends 20 seconds from now, so it is running
            // when delivered; 9301 is the id used below to find it in the app's database.
            var end = DateTime.UtcNow.AddSeconds(20);
            var schedule = app.Server.State.ScheduleTracking(org, org.UserByEmail(AppFixture.StaffEmail), 9301, end.AddMinutes(-2), end, 1, false);
            AndroidHost.Gps.SetFix(52.37, 4.89);
            Front<HomeActivity>();
            try
            {
                // The schedule reaches the app by push; the user allows it.
                Firebase.Messaging.FirebaseMessagingService.Deliver<GarvaRel.Core.Android.Source.FCM.AHFirebaseMessagingService>(new Firebase.Messaging.RemoteMessage("fcm",
                    new System.Collections.Generic.Dictionary<string, string> { ["alert"] = GarvaRel.Server.Pss.PushPayload(schedule, schedule.Deliveries[0]) }));
                // The push is handled asynchronously; the schedule is stored before the permission
                // dialog is answered.
                Until(() => dao.FindAll<LocationTrackingEvent>(t => t.ScheduleId == 9301).Result.Any(), "the schedule stored");
                AppFixture.TapDialog(global::Res.strings.ALLOW);
                // Running is checked both on the organization and on the schedule's own state.
                Until(() => dao.Find<Organization>(Settings.Instance.PrimaryOrganizationId).Result.LocationTrackingRunning
                    && dao.Find<LocationTrackingEvent>(t => t.ScheduleId == 9301).Result.ScheduleRunningState == ScheduleRunningState.STARTED, "tracking on the schedule");
                // No track me is pending: only the schedule can make the booted device report.
                Assert.Empty(dao.FindAll<TrackingEvent>(e => e.TrackingEventType == TrackingEventType.TrackingStarted && e.Status == UserEventStatus.InProgress).Result);
                BootAndAwaitPosition(CopyOfData(), 51.5014);
            }
            finally
            {
                // In the app the first fix after the end time ends the schedule.
                AndroidHost.WaitFor(() => DateTime.UtcNow > end.AddSeconds(1), 30000);
                // A fresh fix after the end time, plus the OK dialog the app then shows, complete
                // the schedule's end.
                AndroidHost.Gps.SetFix(52.37, 4.89);
                AppFixture.TapDialog(global::Res.strings.OK);
                Until(() => !LocationTrackingViewModel.Instance.IsLocationTrackingRunning, "the schedule ended");
                BackHome();
            }
        }
    }
}
