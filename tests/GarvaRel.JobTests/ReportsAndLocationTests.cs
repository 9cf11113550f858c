/*
 * Runs reports, the emergency flow, check-in and check-out, and location tracking end to end
 * against the running app. Taps reach the app through AndroidHost, positions come from
 * AndroidHost.Gps, and results are read both from the fake server's event lists and from the app's
 * local tables. The constructor sets a fixed fix and waits for home, so each test starts at home
 * with a known position. Server lists are read under the state lock. The test answers the camera,
 * gallery and picker intents itself, standing in for those apps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using GarvaRel.App;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.Screens.ComposeReport;
using GarvaRel.Core.Android.Source.Screens.Emergency;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.Map;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Screens.Reports;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Server;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Media;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Xunit;
using Fragment = AndroidX.Fragment.App.Fragment;
using Strings = global::Res.strings;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// Reports with media, the emergency, check-in and check-out, track me and scheduled tracking,
    /// driven from the home screen as a user does, with positions from the host's GPS.
    /// </summary>
    [Collection("App")]
    public class ReportsAndLocationTests
    {
        /// <summary>
        /// Shared fixture that xUnit injects for the "App" collection.
        /// </summary>
        readonly AppFixture app;

        public ReportsAndLocationTests(AppFixture app)
        {
            this.app = app;
            // Runs before every test, because xUnit creates a new instance for each one. Location
            // checks compare against this fix to four decimal places.
            AndroidHost.Gps.SetFix(48.8584, 2.2945, 5);
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity, 30000), "not home: " + Program.Describe(AndroidHost.FrontActivity));
        }

        /// <summary>
        /// Valid only while home is in front; the cast throws otherwise.
        /// </summary>
        static HomeActivity Home => (HomeActivity)AndroidHost.FrontActivity;

        /// <summary>
        /// Action bar buttons live in the support action bar's custom view, not in the activity's
        /// content.
        /// </summary>
        static View ActionBarButton(int id) => ((AppCompatActivity)AndroidHost.FrontActivity).SupportActionBar.CustomView.FindViewById(id);

        static void Click(View view) => AndroidHost.Run(() => view.PerformClick());
        /// <summary>Taps the screen's view with this id, found on the UI thread (the app may be changing the screen's views).</summary>
        static void Click(Activity activity, int id) => AndroidHost.Run(() => activity.FindViewById(id).PerformClick());

        /// <summary>
        /// Copies the matching events while holding the lock, so callers can count and index them
        /// after the lock is released.
        /// </summary>
        List<StoredEvent> Events(string type)
        {
            lock (app.Server.State.Lock)
                return app.Server.State.Events.Where(e => e.Type == type).ToList();
        }

        /// <summary>The table's rows (read off the UI thread: the conditions of WaitFor run on it).</summary>
        static List<T> Rows<T>() where T : new() => System.Threading.Tasks.Task.Run(() => DiContainer.Default.Resolve<IDao>().LoadAll<T>()).GetAwaiter().GetResult();

        static void Wait(Func<bool> condition, string what, int ms = 30000)
        {
            // On timeout, fails with the front activity and every recorded crash appended to the
            // message.
            if (!AndroidHost.WaitFor(condition, ms))
                Assert.Fail(what + "; front: " + Program.Describe(AndroidHost.FrontActivity) + string.Join("\n", AndroidHost.Crashes.ToArray()));
        }

        [Fact]
        public void CheckInAndOutPostEventsWithLocationAndTurnTheButton()
        {
            // Works from either state: it toggles once and then back, expecting the event names in
            // that order.
            var organization = OrganizationConnection.Instance.PrimaryOrganization;
            var button = (ImageButton)ActionBarButton(Resource.Id.checkinButton);
            var wasCheckedOut = organization.CheckinCheckoutStatus == CheckinCheckoutStatus.CheckOut;
            var first = wasCheckedOut ? "Checkin" : "Checkout";
            var second = wasCheckedOut ? "Checkout" : "Checkin";

            var firsts = Events(first).Count;
            Click(button);
            // Waiting for the button to be enabled again ensures the second tap is not made before
            // the first request has finished.
            Wait(() => Events(first).Count > firsts && button.Enabled, "no " + first);
            var sent = Events(first).Last();
            Assert.Equal(48.8584, (double)sent.Location["Latitude"], 4);
            Assert.Equal(2.2945, (double)sent.Location["Longitude"], 4);
            // After the first tap, the status must be checked in exactly when it started out
            // checked out.
            Assert.Equal(wasCheckedOut, organization.CheckinCheckoutStatus == CheckinCheckoutStatus.CheckIn);
            // The icon shows the next action: once checked in, the button shows the check-out
            // icon, and the reverse.
            Assert.Equal(wasCheckedOut ? Resource.Drawable.titlebar_icon_check_out : Resource.Drawable.titlebar_icon_check_in, button.ImageResource);

            var seconds = Events(second).Count;
            Click(button);
            Wait(() => Events(second).Count > seconds && button.Enabled, "no " + second);
            Assert.Equal(wasCheckedOut ? Resource.Drawable.titlebar_icon_check_in : Resource.Drawable.titlebar_icon_check_out, button.ImageResource);
            // Both events must also reach the local tables as completed rows.
            Wait(() => Rows<CheckinEvent>().Any(e => e.Status == UserEventStatus.Completed) && Rows<CheckoutEvent>().Any(e => e.Status == UserEventStatus.Completed), "no check-in/out rows");
        }

        int TrackingPosts()
        {
            lock (app.Server.State.Lock) return app.Server.State.TrackingEvents.Count;
        }

        /// <summary>The tracking dialog's start/stop button, after a tap on the action bar's tracking button.</summary>
        static View OpenTrackingDialog()
        {
            Click(ActionBarButton(Resource.Id.trackingButton));
            Fragment dialog = null;
            // The dialog fragment is found by its tag and is usable only once its view exists.
            Wait(() => (dialog = Home.SupportFragmentManager.FindFragmentByTag("fragment_tracking")) != null && dialog.View != null, "no tracking dialog");
            return dialog.View.FindViewById(Resource.Id.trackMeButton);
        }

        [Fact]
        public void TrackMePostsTheFirstFixAtOnceThenOnePerIntervalUntilStopped()
        {
            var connection = OrganizationConnection.Instance;
            var posts = TrackingPosts();
            Click(OpenTrackingDialog());
            Wait(() => connection.IsTracking, "tracking did not start");
            // A fix arriving after tracking starts is the first one to be posted.
            AndroidHost.Gps.SetFix(48.8600, 2.2950, 5);
            Wait(() => TrackingPosts() == posts + 1, "first fix not posted");
            JsonNodeAssert(48.8600, posts);
            // Within the organization's interval a new fix is kept, not posted.
            AndroidHost.Gps.SetFix(48.8610, 2.2960, 5);
            // WaitFor with a condition that is always false acts as a fixed half-second pause,
            // long enough for an unexpected post to show up.
            AndroidHost.WaitFor(() => false, 500);
            Assert.Equal(posts + 1, TrackingPosts());
            // The fix that was not posted is kept on the active tracking event.
            Assert.True(connection.Events.ActiveTrackingEvent.HasLocation);

            // Stopping posts the last fix and ends tracking.
            Click(OpenTrackingDialog());
            // Stopping must both end tracking and post the kept fix as the second post.
            Wait(() => !connection.IsTracking && TrackingPosts() == posts + 2, "tracking did not stop");
            // The second post carries the kept fix's latitude, 48.8610.
            JsonNodeAssert(48.8610, posts + 1);
            Wait(() => Rows<TrackingEvent>().Count(e => e.HasLocation) >= 1, "no TrackingEvent row");
            Wait(() => Home.SupportFragmentManager.FindFragmentByTag("fragment_tracking") == null, "dialog still up");
        }

        [Fact]
        public void ScheduledTrackingFromTheAlertPollPostsPositionsUntilItsEndTime()
        {
            var org = app.Server.State.OrgByCode("GARVA");
            var now = DateTime.UtcNow;
            // Schedules tracking for the staff user under id 9201, starting a minute ago and
            // ending 12 seconds from now.
            var schedule = app.Server.State.ScheduleTracking(org, org.UserByEmail(AppFixture.StaffEmail), 9201, now.AddMinutes(-1), now.AddSeconds(12), 1, false);
            var posts = TrackingPosts();
            // The server's push makes the app poll its alerts.
            Firebase.Messaging.FirebaseMessagingService.Deliver<GarvaRel.Core.Android.Source.FCM.AHFirebaseMessagingService>(new Firebase.Messaging.RemoteMessage("fcm",
                new Dictionary<string, string> { ["alert"] = Pss.PushPayload(schedule, schedule.Deliveries[0]) }));
            Wait(() => Rows<LocationTrackingEvent>().Any(t => t.ScheduleId == 9201), "schedule not stored");

            // Not enforced by the administrator: the user allows it; the monitor's first fix goes out at once.
            AppFixture.TapDialog(Strings.ALLOW);
            // Once the user allows it, the first post uses the constructor's fix, 48.8584.
            Wait(() => TrackingPosts() == posts + 1, "first position not posted");
            Assert.Equal(ScheduleRunningState.STARTED, Rows<LocationTrackingEvent>().Single(t => t.ScheduleId == 9201).ScheduleRunningState);
            JsonNodeAssert(48.8584, posts);
            // Within the minute's interval a fix is kept, not posted.
            AndroidHost.Gps.SetFix(48.8700, 2.3000, 5);
            AndroidHost.WaitFor(() => false, 500);
            Assert.Equal(posts + 1, TrackingPosts());

            // The first fix after the end time sends the kept one and ends the schedule.
            AndroidHost.WaitFor(() => DateTime.UtcNow > now.AddSeconds(13), 20000);
            AndroidHost.Gps.SetFix(48.8800, 2.3100, 5);
            Wait(() => TrackingPosts() == posts + 2, "last position not posted");
            // The final post carries the kept fix, 48.8700, not the new one at 48.8800.
            JsonNodeAssert(48.8700, posts + 1);
            Wait(() => Rows<LocationTrackingEvent>().Single(t => t.ScheduleId == 9201).ScheduleRunningState == ScheduleRunningState.STOPPED, "schedule not stopped");
            // Dismisses the dialog that follows the stop.
            AppFixture.TapDialog(Strings.OK);
            Wait(() => !LocationTrackingViewModel.Instance.IsLocationTrackingRunning, "tracking still running");
            // Restores the constructor's fix for later tests; the pause then shows that no further
            // post goes out.
            AndroidHost.Gps.SetFix(48.8584, 2.2945, 5);
            AndroidHost.WaitFor(() => false, 500);
            Assert.Equal(posts + 2, TrackingPosts());
        }

        /// <summary>
        /// Compares the latitude of the server's tracking post at that index, to four decimal
        /// places.
        /// </summary>
        void JsonNodeAssert(double latitude, int index)
        {
            lock (app.Server.State.Lock)
                Assert.Equal(latitude, (double)app.Server.State.TrackingEvents[index]["Location"]["Latitude"], 4);
        }
    
        // ---- the user's hands on the screen ----

        static T Front<T>() where T : Activity
        {
            Wait(() => AndroidHost.FrontActivity is T, "no " + typeof(T).Name);
            return (T)AndroidHost.FrontActivity;
        }


        static GoogleMap MapOf(Activity activity)
        {
            GoogleMap map = null;
            // MapView.Map stays null until the map is ready, so the search repeats until some map
            // view has one.
            Wait(() => (map = Program.Views(activity.Window.DecorView).OfType<MapView>().Select(m => m.Map).FirstOrDefault(m => m != null)) != null, "no map");
            return map;
        }

        /// <summary>
        /// Resolves a file in the same folder as this source file, using the caller's path supplied
        /// through CallerFilePath.
        /// </summary>
        static string TestFile(string name, [CallerFilePath] string source = null) => Path.Combine(Path.GetDirectoryName(source), name);

        /// <summary>An 8x8 JPEG: the picture the camera app takes.</summary>
        static readonly byte[] Photo = Convert.FromBase64String("/9j/4AAQSkZJRgABAgAAAQABAAD//gAQTGF2YzU5LjM3LjEwMAD/2wBDAAg+Pkk+SVVVVVVVVWRdZGhoaGRkZGRoaGhwcHCDg4NwcHBoaHBwfHyDg4+Tj4eHg4eTk5ubm7q6srLZ2eD/////xABMAAEBAAAAAAAAAAAAAAAAAAAABgEBAQAAAAAAAAAAAAAAAAAABgcQAQAAAAAAAAAAAAAAAAAAAAARAQAAAAAAAAAAAAAAAAAAAAD/wAARCAAIAAgDASIAAhEAAxEA/9oADAMBAAIRAxEAPwCLAFF/f//Z");

        /// <summary>The camera app: writes its picture where the app asked and returns.</summary>
        static void TakePicture()
        {
            Intent capture = null;
            // Waits until the last external intent is an image-capture request, then clears the
            // list so later waits see only new intents.
            Wait(() => (capture = AndroidHost.ExternalIntents.LastOrDefault()) != null && capture.Action == Android.Provider.MediaStore.ActionImageCapture, "camera app not asked");
            AndroidHost.ExternalIntents.Clear();
            // Writes the photo to the file behind the output URI the app supplied, then answers OK
            // as a camera app would.
            File.WriteAllBytes(AndroidHost.PathOf((Android.Net.Uri)capture.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput)), Photo);
            AndroidHost.AnswerExternal(Result.Ok, null);
        }

        /// <summary>Duration in seconds an MP4's movie header gives.</summary>
        static double Mp4Seconds(byte[] b)
        {
            // Points just past the "mvhd" box type. In a version-0 movie header the timescale sits
            // at +12 and the duration at +16. For example, timescale 1000 and duration 60000 give
            // 60 seconds. ASCII decoding maps every byte to a single character, so string indexes
            // match byte offsets.
            var i = System.Text.Encoding.ASCII.GetString(b).IndexOf("mvhd") + 4;
            // Reads a big-endian unsigned 32-bit value starting at byte k.
            long U32(int k) => ((long)b[k] << 24) | ((long)b[k + 1] << 16) | ((long)b[k + 2] << 8) | b[k + 3];
            return (double)U32(i + 16) / U32(i + 12);
        }

        [Fact]
        public void ReportWithMapLocationPhotoRecordedAndCroppedVideosReachesTheServer()
        {
            // Sets the host camera's Count to 1 and its recording to a known clip. The server must
            // later hold these exact bytes.
            AndroidHost.Camera.Count = 1;
            AndroidHost.Camera.Recording = File.ReadAllBytes(TestFile("../GarvaRel.Tests/Binding/clip.mp4"));
            var reports = Events("Report").Count;

            Click(Home, Resource.Id.reportButton);
            var list = Front<ReportListActivity>();
            var categories = OrganizationConnection.Instance.EventCategories.Reports;
            var category = categories.First(c => c.Title == "Suspicious activity");
            // Selects the category by its position in the list, located by its title.
            AndroidHost.Run(() => list.FindViewById<ListView>(Resource.Id.reportsListView).PerformItemClick(categories.ToList().IndexOf(category)));
            var compose = Front<ComposeReportActivity>();

            // The location: tap the map, long-press the place on the full map, go back.
            Click(compose, Resource.Id.locationButton);
            // A tap on the small map opens the full map screen.
            AndroidHost.Run(() => MapOf(compose).Tap(new LatLng(48.85, 2.29)));
            var map = Front<ReportMapActivity>();
            // The true argument makes this a long press, which sets the report's location there.
            // The short pause lets it register before going back.
            AndroidHost.Run(() => MapOf(map).Tap(new LatLng(45.764, 4.8357), true));
            AndroidHost.WaitFor(() => false, 300);
            AndroidHost.PressBack();
            Front<ComposeReportActivity>();

            // A photo from the camera app.
            Click(compose, Resource.Id.addPhotoVideoButton);
            AppFixture.TapDialog(Strings.photo);
            AppFixture.TapDialog(Strings.capture_photo);
            TakePicture();
            var grid = compose.FindViewById<MediaGridView>(Resource.Id.mediaGrid);
            // The grid's media count rises once the photo has been added to the report.
            Wait(() => grid.MediaAdapter.MediaCount == 1, "photo not added");

            // A video recorded on the app's own recorder.
            Click(compose, Resource.Id.addPhotoVideoButton);
            AppFixture.TapDialog(Strings.video);
            AppFixture.TapDialog(Strings.capture_video);
            var recorder = Front<VideoRecorderActivity>();
            Click(recorder, Resource.Id.record_video_button);
            Click(recorder, Resource.Id.stop_recording_button);
            Click(recorder, Resource.Id.done_record_button);
            Front<ComposeReportActivity>();
            Wait(() => grid.MediaAdapter.MediaCount == 2, "recorded video not added");

            // A 75 s video from the gallery, too long: cropped to a minute first.
            var longClip = Path.Combine(app.DataDir, "long-clip.mp4");
            // Copied into the app's data directory so it can be offered through a file URI.
            File.Copy(TestFile("long-clip.mp4"), longClip, true);
            Click(compose, Resource.Id.addPhotoVideoButton);
            AppFixture.TapDialog(Strings.video);
            AppFixture.TapDialog(Strings.existing_video);
            Wait(() => AndroidHost.ExternalIntents.LastOrDefault()?.Action == Intent.ActionGetContent, "no video picker");
            AndroidHost.ExternalIntents.Clear();
            // Answers the picker with the copy's file URI and an MP4 type; the app then opens the
            // cropper.
            AndroidHost.AnswerExternal(Result.Ok, new Intent().SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(longClip)), "video/mp4"));
            var crop = Front<VideoCropActivity>();
            // Choosing takes the cropped clip back to the report.
            Click(crop, Resource.Id.chooseButton);
            Front<ComposeReportActivity>();
            Wait(() => grid.MediaAdapter.MediaCount == 3, "cropped video not added");
            // Sent at once: the upload waits for the crop to end.

            AndroidHost.Run(() => compose.FindViewById<EditText>(Resource.Id.messageEdit).Text = "Door forced at the loading bay");
            // The report is sent right after the crop, and it must still arrive with all three
            // media.
            AndroidHost.Run(() => compose.PerformOptionsItem(Resource.Id.sendButton));
            Front<HomeActivity>();

            // Waits until both the report and all three of its media ids have arrived.
            Wait(() => Events("Report").Count > reports && Events("Report").Last().MediaIds.Count == 3, "report or its media not received");
            var sent = Events("Report").Last();
            Assert.Equal(category.RemoteId, sent.PanicId);
            Assert.Equal("Suspicious activity", sent.Title);
            Assert.Equal("Door forced at the loading bay", sent.Message);
            Assert.Equal(45.764, (double)sent.Location["Latitude"], 3);
            Assert.Equal(4.8357, (double)sent.Location["Longitude"], 3);
            List<StoredMedia> media;
            lock (app.Server.State.Lock) media = sent.MediaIds.Select(id => app.Server.State.Media[id]).ToList();
            // Sorted types: one photo and two videos.
            Assert.Equal(new[] { "Photo", "Video", "Video" }, media.Select(m => m.Type).OrderBy(t => t));
            // One video must be the recorder's bytes, unchanged.
            Assert.Contains(media, m => m.Data.SequenceEqual(AndroidHost.Camera.Recording));
            var cropped = media.Single(m => m.Type == "Video" && !m.Data.SequenceEqual(AndroidHost.Camera.Recording));
            // The other video is the crop, so its duration must lie between 1 and 65 seconds,
            // below the 75 s original.
            Assert.InRange(Mp4Seconds(cropped.Data), 1, 65);

            // Locally there must be a report row linked by remote id, a completed event for it,
            // and at least three completed media rows.
            Wait(() => Rows<Report>().Any(r => r.RemoteId == sent.Id), "no report row");
            var report = Rows<Report>().Single(r => r.RemoteId == sent.Id);
            Wait(() => Rows<ReportEvent>().Any(e => e.Status == UserEventStatus.Completed && e.ReportId == report.Id), "no ReportEvent row");
            Wait(() => Rows<ReportMediaInfo>().Count(m => m.Status == MediaStatus.Completed) >= 3, "no report_media_info rows");
        }

        [Fact]
        public void ReportTextOverTheLimitIsCutToItAndTheUserTold()
        {
            Click(Home, Resource.Id.reportButton);
            var list = Front<ReportListActivity>();
            // Position 0 is the first category, whichever one it is.
            AndroidHost.Run(() => list.FindViewById<ListView>(Resource.Id.reportsListView).PerformItemClick(0));
            var compose = Front<ComposeReportActivity>();
            var edit = compose.FindViewById<EditText>(Resource.Id.messageEdit);
            var dialogs = AndroidHost.Dialogs.Count;
            // Entering one character over the maximum must leave exactly the maximum in the field.
            AndroidHost.Run(() => edit.Text = new string('x', ComposeReportViewModel.MaxReportLength + 1));
            Assert.Equal(ComposeReportViewModel.MaxReportLength, edit.Text.Length);
            // Only dialogs opened after the typing are searched, so an older dialog cannot satisfy
            // the check.
            Wait(() => AndroidHost.Dialogs.Skip(dialogs).OfType<Android.App.AlertDialog>().Any(d => d.IsShowing && d.Message.Contains("262F")), "no error shown");
            AppFixture.TapDialog(Strings.dismiss);
            AndroidHost.PressBack();
            Front<ReportListActivity>();
            AndroidHost.PressBack();
        }

        [Fact]
        public void EmergencyCountdownSendsAPanicWithLocationThenItsDescriptionAndPhoto()
        {
            AndroidHost.Camera.Count = 1;
            var panics = Events("Panic").Count;
            // The button opens the countdown; the test lets it run out.
            Click(Home, Resource.Id.emergencyButton);
            // No tap: the countdown runs out and sends.
            Wait(() => Events("Panic").Count > panics, "no panic event", 20000);
            var sent = Events("Panic").Last();
            Assert.Equal(48.8584, (double)sent.Location["Latitude"], 4);

            // The details of the sent emergency open; text and a photo are added to it.
            Wait(() => { View edit = null; AndroidHost.Run(() => edit = AndroidHost.FrontActivity.FindViewById(Resource.Id.messageEdit)); return edit != null && !(AndroidHost.FrontActivity is EmergencyActivity); }, "no emergency details");
            var details = AndroidHost.FrontActivity;
            AndroidHost.Run(() => details.FindViewById<EditText>(Resource.Id.messageEdit).Text = "Intruder in block C");
            Click(details, Resource.Id.sendButton);
            // The description must arrive as an update to the same panic event, the last one on
            // the server.
            Wait(() => Events("Panic").Last().Description == "Intruder in block C", "no description");
            Click(details, Resource.Id.mediaButton);
            AppFixture.TapDialog(Strings.photo);
            AppFixture.TapDialog(Strings.capture_photo);
            TakePicture();
            // The photo must be attached to that same panic event.
            Wait(() => Events("Panic").Last().MediaIds.Count == 1, "no emergency photo");
            Wait(() => Rows<Report>().Any(r => r.RemoteId == sent.Id), "no report row");
            var report = Rows<Report>().Single(r => r.RemoteId == sent.Id);
            Wait(() => Rows<EmergencyEvent>().Any(e => e.ReportId == report.Id), "no EmergencyEvent row");
            AndroidHost.PressBack();
        }

        [Fact]
        public void BackOnTheEmergencyCountdownStopsItAndSendsNoPanic()
        {
            var panics = Events("Panic").Count;
            Click(Home, Resource.Id.emergencyButton);
            PopupEmergencyView countdown = null;
            // The countdown fragment is found by its tag and counts as shown once its text is
            // non-empty.
            Wait(() => (countdown = Home.SupportFragmentManager.FindFragmentByTag("BlackBerryCustomScreen") as PopupEmergencyView) != null
                && countdown.View?.FindViewById<TextView>(Resource.Id.countDownText).Text is { Length: > 0 }, "no countdown");
            AndroidHost.PressBack();
            Wait(() => !countdown.IsAdded, "the countdown still up");
            // Past the countdown's end: nothing is sent.
            AndroidHost.WaitFor(() => false, (EmergencyPopupViewModel.CountdownSeconds + 2) * 1000);
            Assert.Equal(panics, Events("Panic").Count);
            Assert.IsType<HomeActivity>(AndroidHost.FrontActivity);
        }
    }
}
