/*
 * Drives the app's home list, alert details, push handling and accountability replies end to end
 * against an in-process server. Alerts reach the server in one of two ways: through the management
 * API with an operator bearer token (Publish), or placed directly into ServerState under its lock
 * (Deliver). A simulated push for the staff user's delivery then makes the app poll. The UI is
 * driven through AndroidHost, and each result is checked in three places: the views, the local
 * database read through IDao, and the server state read under State.Lock. Every alert a test
 * creates is recorded in sent, and Dispose ends them all through the API, so later tests find none
 * live.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using Android.App;
using Android.Gms.Maps;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Firebase.Messaging;
using GarvaRel.App;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source.FCM;
using GarvaRel.Core.Android.Source.Screens.EventDetails;
using GarvaRel.Core.Android.Source.Screens.Home;
using GarvaRel.Core.Android.Source.Screens.Map;
using GarvaRel.Core.Android.Source.Screens.Media;
using GarvaRel.Core.Android.Source.Screens.PaAlert;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Views.Rows;
using GarvaRel.Server;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Xunit;

namespace GarvaRel.Tests.Jobs
{
    /// <summary>
    /// The home list, alert details (read, respond, acknowledge, map, attachments), push messages and
    /// personnel accountability as a recipient, driven as the registered staff user from the home screen.
    /// </summary>
    [Collection("App")]
    public class HomeAndAlertsTests : IDisposable
    {
        /// <summary>
        /// Shared by the "App" collection, so the server and the Android host persist across tests
        /// of every class in it.
        /// </summary>
        readonly AppFixture app;
        /// <summary>
        /// Filled by Publish and Deliver. Dispose ends each entry through the operator API.
        /// </summary>
        readonly List<PublishedAlert> sent = new List<PublishedAlert>();
        /// <summary>
        /// These three resolve on every access rather than being cached. Org is looked up by the
        /// code "GARVA" and Staff by the login "staff".
        /// </summary>
        ServerState State => app.Server.State;
        SeedOrg Org => State.OrgByCode("GARVA");
        SeedUser Staff => Org.UserByLogin("staff");

        public HomeAndAlertsTests(AppFixture app)
        {
            this.app = app;
            // Brings home to the front first, so a screen left open by an earlier test cannot
            // change where this one starts.
            BackHome();
        }

        /// <summary>The operator ends the alerts the test sent, so that none stays live for the tests after it.</summary>
        public void Dispose() => sent.ForEach(a => Operator(HttpMethod.Put, "alerts/" + a.Id + "?action=End", new JsonObject()));

        // ---------- the operator's side ----------

        /// <summary>A call to the management API with the operator's token.</summary>
        string Operator(HttpMethod method, string path, JsonObject body)
        {
            // Each call gets its own client, disposed when the method returns.
            using var http = new HttpClient();
            // The path is relative to the GARVA organization's API root. A JSON body is always
            // attached, even for a PUT that carries an empty object.
            var request = new HttpRequestMessage(method, app.Server.Url + "/api/v1/orgs/GARVA/" + path)
            {
                Content = new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")
            };
            // The token is issued straight from server state for the seeded operator user, so no
            // sign-in flow is needed on this side.
            request.Headers.Add("Authorization", "Bearer " + State.IssueAccessToken(Org, Org.UserByLogin("operator")));
            var response = http.Send(request);
            // The failure message is the response body, so a rejected call shows the server's own
            // error text.
            Assert.True(response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Publishes a template through the management API.</summary>
        PublishedAlert Publish(string template)
        {
            // The POST answers with JSON whose "Id" is read as a string and used to find the alert
            // in server state.
            var id = (string)JsonNode.Parse(Operator(HttpMethod.Post, "alerts", new JsonObject { ["TemplateCommonName"] = template }))["Id"];
            // Alerts is read under the server's lock because the server changes it from its own
            // threads. Single fails if the id is missing or appears twice.
            lock (State.Lock)
                sent.Add(State.Alerts.Single(a => a.Id == id));
            // This is the entry the Add above just appended.
            return sent.Last();
        }

        /// <summary>An alert delivered to the staff user the way the server holds a published one.</summary>
        PublishedAlert Deliver(string title, Action<PublishedAlert> shape)
        {
            // The whole alert is built and listed under the lock, so NextId and NextSeq stay
            // consistent and a poll never sees a half-built alert.
            lock (State.Lock)
            {
                var alert = new PublishedAlert
                {
                    Id = State.NextId(), Auid = Guid.NewGuid().ToString(), Org = Org, Title = title, Body = title + " body", Severity = "High", Type = "Fire",
                    Publisher = "Olivia Operator", Start = ServerState.Now(), End = ServerState.Now() + 86400
                };
                // shape runs before the delivery is added and before the alert is listed. Fields
                // it sets, such as GeoJson or attachments, are therefore already present when the
                // push payload and the poll read the alert.
                shape(alert);
                // Exactly one delivery, for the staff user, which is what StaffDelivery's Single
                // relies on.
                alert.Deliveries.Add(new Delivery { TaskId = State.NextId(), User = Staff, Seq = State.NextSeq(), StatusUpdatedOn = alert.Start });
                State.Alerts.Add(alert);
                sent.Add(alert);
                return alert;
            }
        }

        /// <summary>
        /// Throws unless the alert has exactly one delivery for the staff user.
        /// </summary>
        Delivery StaffDelivery(PublishedAlert alert) => alert.Deliveries.Single(d => d.User == Staff);

        // ---------- the user's side ----------

        static HomeActivity Home => (HomeActivity)AndroidHost.FrontActivity;

        /// <summary>The events the home list shows, top first.</summary>
        static List<OrganizationRelatedEvent> Rows()
        {
            // Takes the first HomeActivity on the back stack, so rows can be read while another
            // screen is in front.
            var list = AndroidHost.BackStack.OfType<HomeActivity>().First().FindViewById<RecyclerView>(Resource.Id.listView);
            // Indexes match adapter positions. A row that is not laid out has no view holder and
            // yields null at its index.
            return Enumerable.Range(0, list.GetAdapter().ItemCount).Select(i => ((HomeViewHolder)list.FindViewHolderForAdapterPosition(i))?.orgEvent).ToList();
        }

        /// <summary>
        /// On the device an alert's RemoteId is the delivery's TaskId, not the server's alert Id.
        /// Returns null while the row is not shown.
        /// </summary>
        static Alert Row(string remoteId) => Rows().OfType<Alert>().FirstOrDefault(a => a.RemoteId == remoteId);

        /// <summary>The push the server sends for a delivery to the staff user's device.</summary>
        void Push(PublishedAlert alert) =>
            FirebaseMessagingService.Deliver<AHFirebaseMessagingService>(new RemoteMessage("fcm", new Dictionary<string, string> { ["alert"] = Pss.PushPayload(alert, StaffDelivery(alert)) }));

        /// <summary>The alert reaches the device: its push makes the app poll, and the list shows it.</summary>
        Alert Arrive(PublishedAlert alert)
        {
            // The device knows the alert only by this delivery's TaskId.
            var task = StaffDelivery(alert).TaskId;
            Push(alert);
            // The push triggers a poll, and the row is given up to 20000 ms to appear.
            Assert.True(AndroidHost.WaitFor(() => Row(task) != null, 20000), "not listed: " + task);
            return Row(task);
        }

        /// <summary>Taps the home list's row of the first event that matches.</summary>
        static void TapRow(Predicate<OrganizationRelatedEvent> match) => AndroidHost.Run(() =>
            Home.FindViewById<RecyclerView>(Resource.Id.listView).FindViewHolderForAdapterPosition(Rows().FindIndex(match)).ItemView.PerformClick());

        static EventDetailsActivity OpenFromList(string remoteId)
        {
            TapRow(e => (e as Alert)?.RemoteId == remoteId);
            // Details count as open once their events list has children. A failure describes
            // whatever screen is in front instead.
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity.FindViewById<ListView>(Resource.Id.events_list)?.ChildCount > 0), Program.Describe(AndroidHost.FrontActivity));
            return (EventDetailsActivity)AndroidHost.FrontActivity;
        }


        /// <summary>
        /// Program.Views walks the whole decor view tree, and OfType keeps views of the requested
        /// type.
        /// </summary>
        static IEnumerable<T> Find<T>(Activity activity) where T : View => Program.Views(activity.Window.DecorView).OfType<T>();

        /// <summary>Taps the reply button and, when the alert has options, the one with this text.</summary>
        static void Reply(EventDetailsActivity details, string option = null)
        {
            Button reply = null;
            // The lambda stores the button as it polls, so the click below uses the same instance
            // that was found visible.
            Assert.True(AndroidHost.WaitFor(() => (reply = details.FindViewById<Button>(Resource.Id.replyButton))?.Visibility == ViewStates.Visible), "no reply button");
            AndroidHost.Run(() => reply.PerformClick());
            // For an alert without options the tap itself is the whole reply.
            if (option == null)
                return;
            AndroidX.Fragment.App.Fragment dialog = null;
            // The options appear in a fragment tagged "fragment_response_options". The test waits
            // until both the fragment and its View exist.
            Assert.True(AndroidHost.WaitFor(() => (dialog = details.SupportFragmentManager.FindFragmentByTag("fragment_response_options")) != null && dialog.View != null),
                "no response options");
            var options = dialog.View.FindViewById<ViewGroup>(Resource.Id.optionsContainer);
            // Picks the child whose responseText equals the option. First throws if no option
            // carries that text.
            var button = Enumerable.Range(0, options.ChildCount).Select(options.GetChildAt)
                .First(v => v.FindViewById<TextView>(Resource.Id.responseText)?.Text == option);
            button.PerformClick();
        }

        /// <summary>Presses back until home is in front (a press while the app shows a busy state does nothing).</summary>
        static void BackHome()
        {
            // At most 10 presses, each followed by up to 1000 ms of waiting, so a busy screen gets
            // several chances to give way.
            for (int i = 0; i < 10 && !(AndroidHost.FrontActivity is HomeActivity); i++)
            {
                AndroidHost.PressBack();
                AndroidHost.WaitFor(() => AndroidHost.FrontActivity is HomeActivity, 1000);
            }
            // If home never comes back, the message describes the screen that stayed in front.
            Assert.True(AndroidHost.FrontActivity is HomeActivity, Program.Describe(AndroidHost.FrontActivity));
        }

        /// <summary>The organization's row in the home list opens its details.</summary>
        static void OpenOrganizationDetails()
        {
            // The organization's row is the event of type ConnectedToOrganization.
            TapRow(e => e.Type == EventType.ConnectedToOrganization);
            // Only checks that a screen other than home came to the front.
            Assert.True(AndroidHost.WaitFor(() => !(AndroidHost.FrontActivity is HomeActivity)));
        }

        /// <summary>
        /// The DAO query runs on a pool thread and is waited for synchronously. The tests treat a
        /// null result as "no matching row".
        /// </summary>
        static T Db<T>(System.Linq.Expressions.Expression<Func<T, bool>> where) where T : class, new()
            => System.Threading.Tasks.Task.Run(() => DiContainer.Default.Resolve<IDao>().Find(where)).GetAwaiter().GetResult();

        // ---------- home list ----------

        [Fact]
        public void HomeList_ShowsPolledAlertsNewestFirst_AndStoresATrackingTaskAsASchedule()
        {
            // Both alerts are published through the API from seeded templates.
            var drill = Publish("FIRE-DRILL");
            // Separates the two publishes by more than a second, so the newest-first order
            // asserted below has distinct times to work with.
            Thread.Sleep(1100);
            var storm = Publish("WEATHER");
            // Example: run on day D, start is D+1 at 08:00 UTC and end is start plus one day and
            // nine hours, which is D+2 at 17:00.
            DateTime start = DateTime.UtcNow.Date.AddDays(1).AddHours(8), end = start.AddDays(1).AddHours(9);
            // Schedule id 9101 and interval 15 are the values looked up and compared in the local
            // database below.
            var schedule = State.ScheduleTracking(Org, Staff, 9101, start, end, 15, false);

            Arrive(drill);
            var stormRow = Arrive(storm);
            // The row's title comes from the WEATHER template on the server, not from the
            // template's code name.
            Assert.Equal("Storm warning", stormRow.Title);

            var rows = Rows();
            var scheduleTask = StaffDelivery(schedule).TaskId;
            // FindIndex gives -1 for a missing row, so the storm row must be present and sit above
            // the drill row.
            Assert.True(rows.FindIndex(e => (e as Alert)?.RemoteId == StaffDelivery(storm).TaskId) < rows.FindIndex(e => (e as Alert)?.RemoteId == StaffDelivery(drill).TaskId),
                "newest first");
            // The tracking task is not listed as an alert row. It is stored as a
            // LocationTrackingEvent instead.
            Assert.DoesNotContain(rows, e => (e as Alert)?.RemoteId == scheduleTask);
            var stored = Db<LocationTrackingEvent>(t => t.ScheduleId == 9101);
            Assert.NotNull(stored);
            Assert.Equal(15, stored.ScheduleInterval);
            Assert.Null(Db<Alert>(a => a.RemoteId == scheduleTask));

            // With the device's location on, the user allows it; withdrawn again, the app tells the user it stopped (OK),
            // so that no later test finds it running or its dialog pending.
            AndroidHost.Gps.SetFix(52.37, 4.89);
            // The allow prompt is answered only after a location fix exists.
            AppFixture.TapDialog(global::Res.strings.ALLOW);
            Assert.True(AndroidHost.WaitFor(() => GarvaRel.Shared.ViewModel.LocationTrackingViewModel.Instance.IsLocationTrackingRunning, 20000), "tracking not started");
            // The same schedule pushed again with "Delete" withdraws it, which the database then
            // shows as STOPPED.
            Push(State.ScheduleTracking(Org, Staff, 9101, start, end, 15, false, "Delete"));
            Assert.True(AndroidHost.WaitFor(() => Db<LocationTrackingEvent>(t => t.ScheduleId == 9101)?.ScheduleRunningState == ScheduleRunningState.STOPPED, 20000), "schedule not withdrawn");
            // Dismisses the notice that tracking stopped.
            AppFixture.TapDialog(global::Res.strings.OK);
            Assert.True(AndroidHost.WaitFor(() => !GarvaRel.Shared.ViewModel.LocationTrackingViewModel.Instance.IsLocationTrackingRunning, 20000), "tracking still running");
        }

        /// <summary>
        /// Drags the list by hand and releases it halfway between the two pull heights.
        /// </summary>
        [Fact]
        public void HomeList_ReleasedBetweenTheFilterAndTheRefreshingHeightSettlesAtTheFilterHeight()
        {
            BackHome();
            var home = Home;
            var list = home.FindViewById<RecyclerView>(Resource.Id.listView);
            int filter = home.Resources.GetDimensionPixelSize(Resource.Dimension.filter_height);
            int refreshing = home.Resources.GetDimensionPixelSize(Resource.Dimension.pull_refreshing_height);
            // The drag distance is the midpoint minus the current top margin. Example: filter 100,
            // refreshing 200 and margin 0 give y = 300 + 150, a 150 px drag from y = 300.
            int y = 300 + (filter + refreshing) / 2 - ((RelativeLayout.LayoutParams)list.LayoutParameters).TopMargin;
            AndroidHost.Run(() =>
            {
                home.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 200, 300, 0));
                home.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, 200, y, 0));
                home.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 200, y, 0));
            });
            // A release between the two heights settles back at the filter height, not at the
            // refreshing height.
            Assert.Equal(filter, ((RelativeLayout.LayoutParams)list.LayoutParameters).TopMargin);
        }

        [Fact]
        public void OrganizationRefresh_FetchesConfigurationAndCategoriesFromTheServer()
        {
            lock (State.Lock)
            {
                // A value unique to this run, so a configuration cached earlier cannot satisfy the
                // wait below.
                Org.OtherSettings["StandInNotice"] = "config-" + State.NextId();
                // Raising the checkpoint marks the configuration as changed for the app's next
                // fetch.
                Org.ConfigurationCheckpoint++;
                // Category "61" is added only if absent, so repeated runs do not duplicate it.
                if (!Org.Categories.Any(c => c.Id == "61"))
                    Org.Categories.Add(new SeedCategory { Id = "61", Type = "Report", Title = "Visitor notice" });
            }
            // Read back after the lock so the expected value is exactly the one stored.
            var notice = Org.OtherSettings["StandInNotice"];
            var orgId = app.Organization.Id;

            // The organization's details, pulled down, refresh it.
            OpenOrganizationDetails();
            // The first swipe-refresh layout on the details screen is pulled.
            Find<SwipeRefreshLayout>(AndroidHost.FrontActivity).First().PullToRefresh();

            // Waits for the app's cached configuration of this organization to carry the new
            // notice.
            Assert.True(AndroidHost.WaitFor(() => OrganizationConnection.Configurations[orgId].OtherSettings.TryGetValue("StandInNotice", out var v) && v == notice, 20000));
            // The new category has to be stored locally under this organization.
            Assert.True(AndroidHost.WaitFor(() => Db<EventCategory>(c => c.OrganizationId == orgId && c.RemoteId == "61") != null, 20000));
            BackHome();
        }

        // ---------- alert details ----------

        [Fact]
        public void AlertDetails_OpeningMarksRead_AndAResponseReachesTheServerWithTheLocation()
        {
            AndroidHost.Gps.SetFix(52.37, 4.89);
            // The user lets the organization have the location with responses (the switch in its details).
            OpenOrganizationDetails();
            var share = AndroidHost.FrontActivity.FindViewById<Switch>(Resource.Id.togglebutton);
            // PerformClick toggles the switch, so it is clicked only when currently off.
            if (!share.Checked)
                AndroidHost.Run(() => share.PerformClick());
            BackHome();
            // Responses carry the location only once the app's configuration records this
            // preference.
            Assert.True(AndroidHost.WaitFor(() => OrganizationConnection.Configurations[app.Organization.Id].UserLocationPreference), "location not shared");
            var drill = Publish("FIRE-DRILL");
            var task = StaffDelivery(drill).TaskId;
            // A freshly delivered alert arrives unread.
            Assert.False(Arrive(drill).IsRead);

            var details = OpenFromList(task);
            // Opening the details is enough to mark the stored alert read.
            Assert.True(AndroidHost.WaitFor(() => Db<Alert>(a => a.RemoteId == task)?.IsRead == true), "not marked read");

            Reply(details, "I need help");
            // The server records the reply as a delivery status of "RESPONSE".
            Assert.True(AndroidHost.WaitFor(() => { lock (State.Lock) return StaffDelivery(drill).Status == "RESPONSE"; }, 20000), "no response at the server");
            lock (State.Lock)
            {
                // The server records the chosen option's ResponseId as 2.
                Assert.Equal(2, StaffDelivery(drill).ResponseId);
                // The latitude sent with the response matches the fix set above to three decimals.
                Assert.Equal(52.37, (double)StaffDelivery(drill).Location["Latitude"], 3);
            }
            Assert.True(AndroidHost.WaitFor(() => Db<Alert>(a => a.RemoteId == task)?.Status == AlertStatus.Response));
            BackHome();
        }

        /// <summary>
        /// WEATHER is published without response options, so the reply button acknowledges the
        /// alert.
        /// </summary>
        [Fact]
        public void AlertWithoutOptions_IsAcknowledged()
        {
            var storm = Publish("WEATHER");
            var task = StaffDelivery(storm).TaskId;
            Arrive(storm);

            Reply(OpenFromList(task));
            // The server records an acknowledgement as the status "ACK", and the local row turns
            // Acknowledged.
            Assert.True(AndroidHost.WaitFor(() => { lock (State.Lock) return StaffDelivery(storm).Status == "ACK"; }, 20000), "no acknowledgement at the server");
            Assert.True(AndroidHost.WaitFor(() => Db<Alert>(a => a.RemoteId == task)?.Status == AlertStatus.Acknowledged));
            BackHome();
        }

        /// <summary>
        /// An alert with an area attached offers a disclosure row in its details that opens the
        /// map.
        /// </summary>
        [Fact]
        public void AlertMap_OpensFromTheDetails()
        {
            // The GeoJSON is one polygon whose ring of four positions closes on its first point.
            var zone = Deliver("Gas leak zone", a => a.GeoJson =
                "{\"type\":\"FeatureCollection\",\"features\":[{\"type\":\"Feature\",\"properties\":{},\"geometry\":{\"type\":\"Polygon\",\"coordinates\":[[[4.88,52.36],[4.90,52.36],[4.90,52.38],[4.88,52.36]]]}}]}");
            var task = StaffDelivery(zone).TaskId;
            Arrive(zone);

            var details = OpenFromList(task);
            // Exactly one disclosure row is expected, and its container is what takes the click.
            AndroidHost.Run(() => Find<DisclosureRowView>(details).Single().FindViewById(Resource.Id.disclosureContainer).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is AlertMapActivity), Program.Describe(AndroidHost.FrontActivity));
            BackHome();
        }

        [Fact]
        public void AlertMap_FollowModeKeepsFollowingTheUserFromFixToFix()
        {
            var zone = Deliver("Flood zone", a => a.GeoJson =
                "{\"type\":\"FeatureCollection\",\"features\":[{\"type\":\"Feature\",\"properties\":{},\"geometry\":{\"type\":\"Polygon\",\"coordinates\":[[[4.88,52.36],[4.90,52.36],[4.90,52.38],[4.88,52.36]]]}}]}");
            var task = StaffDelivery(zone).TaskId;
            Arrive(zone);
            var details = OpenFromList(task);
            AndroidHost.Run(() => Find<DisclosureRowView>(details).Single().FindViewById(Resource.Id.disclosureContainer).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is AlertMapActivity), Program.Describe(AndroidHost.FrontActivity));
            var screen = AndroidHost.FrontActivity;
            var map = Find<MapView>(screen).Single().Map;
            var buttons = Find<MapButtonsView>(screen).Single();
            // The zone's polygon must be drawn before following is tested.
            Assert.True(AndroidHost.WaitFor(() => map.Polygons.Count == 1), "zone not drawn");

            // The user turns following on: each fix recentres the map on the user's marker, and following stays on.
            Func<double, bool> followed = lat => Math.Abs(map.CameraPosition.Target.Latitude - lat) < 1e-6 && map.Markers.Any(m => Math.Abs(m.Position.Latitude - lat) < 1e-6);
            AndroidHost.Gps.SetFix(52.365, 4.885);
            AndroidHost.Run(() => buttons.FindViewById(Resource.Id.trackMeButton).PerformClick());
            // The fix is set again on every check, so a fresh fix arrives after following has been
            // turned on.
            Assert.True(AndroidHost.WaitFor(() => { AndroidHost.Gps.SetFix(52.365, 4.885); return followed(52.365); }), "first fix not followed");
            AndroidHost.Gps.SetFix(52.372, 4.893);
            Assert.True(AndroidHost.WaitFor(() => followed(52.372)), "second fix not followed, camera at " + map.CameraPosition.Target.Latitude);
            // Following must still be the mode after the camera moved for the second fix.
            Assert.Equal(TrackType.Follow, buttons.TrackingType);
            BackHome();
        }

        [Fact]
        public void AlertAttachment_IsDownloadedAndOpensInTheGallery()
        {
            // These bytes are served as the attachment's image/png content and compared byte for
            // byte after download.
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");
            // The media is added to server state and attached inside shape, before the staff
            // delivery exists.
            var notice = Deliver("Evacuation plan", a => { lock (State.Lock) a.Attachments.Add(State.AddMedia(null, "image/png", "plan.png", "Photo", "", png)); });
            var task = StaffDelivery(notice).TaskId;
            // The server's media id is what the local attachment row records as MainMediaId.
            var mediaId = notice.Attachments[0].Id;
            Arrive(notice);

            // The download is done once the local row names a local file.
            Assert.True(AndroidHost.WaitFor(() => !string.IsNullOrEmpty(Db<AlertAttachmentFile>(f => f.AlertRemoteId == task && f.MainMediaId == mediaId)?.MainFileNameLocal), 20000),
                "attachment not downloaded");
            var file = Db<AlertAttachmentFile>(f => f.AlertRemoteId == task);
            // The stored file must hold exactly the bytes the server served.
            Assert.Equal(png, System.IO.File.ReadAllBytes(file.MainMediaFullFileName));

            var details = OpenFromList(task);
            // The single attachment row's container opens the media gallery.
            AndroidHost.Run(() => Find<AlertAttachmentRowView>(details).Single().FindViewById(Resource.Id.attachmentContainer).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is MediaGalleryActivity), Program.Describe(AndroidHost.FrontActivity));
            BackHome();
        }

        // ---------- push ----------

        [Fact]
        public void Push_NewTokenIsRegistered_AndAnAlertMessagePostsANotificationThatOpensTheAlert()
        {
            // A unique token per run, so only this run's registration can match.
            var token = "fcm-token-" + Guid.NewGuid().ToString("N");
            FirebaseMessagingService.NewToken<AHFirebaseMessagingService>(token);
            // The new token must appear among the device addresses of a server session belonging
            // to the staff user.
            Assert.True(AndroidHost.WaitFor(() => { lock (State.Lock) return State.Sessions.Values.Any(s => s.User == Staff && s.DeviceAddresses.Contains(token)); }, 20000),
                "token not registered");
            lock (State.Lock)
                Assert.DoesNotContain(State.Sessions.Values.Where(s => s.User == Staff), s => s.DeviceAddresses.Contains("(null)"));

            var drill = Publish("FIRE-DRILL");
            var task = StaffDelivery(drill).TaskId;
            AndroidHost.LeaveAndReturn();
            // Only notifications posted after this count are examined.
            var posted = AndroidHost.Notifications.Posted.Count;
            Push(drill);

            Assert.True(AndroidHost.WaitFor(() => AndroidHost.Notifications.Posted.Count > posted, 20000), "no notification");
            // The events were refreshed before the notification went up.
            Assert.NotNull(OrganizationConnection.Instance.Events.FindAlert(task));
            // Of the new notifications, exactly one carries a content intent.
            var notification = AndroidHost.Notifications.Posted.Skip(posted).Single(n => n.ContentIntent != null);
            var intent = notification.ContentIntent.Intent;
            // The notification starts the launcher and carries the flag and the delivery's TaskId
            // as extras.
            Assert.Equal(typeof(LauncherActivity).FullName, intent.Component.ClassName);
            Assert.True(intent.GetBooleanExtra("com.garvarel.panic.IS_CAME_FROM_PUSH", false));
            Assert.Equal(task, intent.GetStringExtra("com.garvarel.panic.EXTRA_EVENT_REMOTE_ID"));

            // Tapping the notification has to lead to the alert's details.
            AndroidHost.Run(() => AndroidHost.Notifications.Tap(notification));
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is EventDetailsActivity, 20000), Program.Describe(AndroidHost.FrontActivity));
            BackHome();
        }

        // ---------- accountability, recipient ----------

        [Fact]
        public void Accountability_StatusAnswerReachesTheServer_AndRelatedMessagesOpen()
        {
            PublishedAlert pa;
            // The seeded accountability event "501" is already attached to a server alert, so no
            // publish is needed.
            lock (State.Lock)
                pa = State.Alerts.Single(a => a.AccountEvent?.Id == "501");
            var task = StaffDelivery(pa).TaskId;
            // The accountability event came with the alert poll; the user opens it from the list.
            Assert.True(AndroidHost.WaitFor(() => Row(task) is PersonnelAccountabilityEvent, 20000), "no PA event");
            var details = OpenFromList(task);
            // The related-messages label is the resource format filled with 1.
            Assert.True(AndroidHost.WaitFor(() => details.FindViewById<TextView>(Resource.Id.relatedMessagesText)?.Text == string.Format(global::Res.strings.related_messages_format, 1)),
                Program.Describe(details));
            Assert.True(AndroidHost.WaitFor(() => Db<PersonnelAccountabilityEvent>(e => e.RemoteId == task)?.IsRead == true), "not marked read");

            Reply(details, "I am safe");
            // The server keeps the answer per login, here as "SAFE" under "staff".
            Assert.True(AndroidHost.WaitFor(() => { lock (State.Lock) return pa.AccountEvent.UserStatuses["staff"].Status == "SAFE"; }, 20000), "no status at the server");

            AndroidHost.Run(() => details.FindViewById(Resource.Id.relatedMessagesContainer).PerformClick());
            Assert.True(AndroidHost.WaitFor(() => AndroidHost.FrontActivity is PaRelatedMessagesActivity), Program.Describe(AndroidHost.FrontActivity));
            BackHome();
        }
    }
}
