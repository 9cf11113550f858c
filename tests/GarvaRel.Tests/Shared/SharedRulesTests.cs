/*
 * Tests for the shared layer run against live registrations in the process-wide DiContainer. Each
 * test swaps in its own environment, DAO, file manager, old-database reader or HTTP handler
 * factory through Use, and disposing the result puts the earlier registration back. Database tests
 * point TestEnvironment at a fresh temporary folder and call DbInit.InitAsync before resolving
 * IDao, so each starts from an empty database. Network tests route IWS traffic through SdkServer,
 * which replies with fixed XML and records the request for the assertions. Settings.Instance and
 * MessageBus.Default are shared as well and are used directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DSoft.Messaging;
using GarvaRel.Shared.ControlFailover;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Network.Iws;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Services.AuthService;
using GarvaRel.Shared.Utils;
using System.Net;
using System.Net.Http;
using Xunit;

namespace GarvaRel.Tests.Shared
{
    /// <summary>
    /// Name is a const so that the Collection attribute on the test class can refer to it, since
    /// attribute arguments must be compile-time constants.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class SharedContainerCollection
    {
        // The tests below replace registrations of the process-wide DiContainer, so they run alone.
        public const string Name = "Shared layer with its own container registrations";
    }

    [Collection(SharedContainerCollection.Name)]
    public class SharedRulesTests
    {
        /// <summary>The device's environment as far as the database needs it: a working folder.</summary>
        class TestEnvironment : global::Shared.Interface.IEnvironment
        {
            readonly string folder;
            public TestEnvironment(string folder) { this.folder = folder; }
            public Dictionary<string, AutomationEmailVerifier.UserAndDevice> EmailHashes => new Dictionary<string, AutomationEmailVerifier.UserAndDevice>();
            /// <summary>
            /// Both paths return the same folder, so the database and any files a test writes share
            /// one temporary directory per test.
            /// </summary>
            public string WorkingFolderPath() => folder;
            public string WorkingDocumentsPath() => folder;
            public bool IsRefreshScreenRequired() => false;
            public void WriteToConsole(string value) { }
            public string PlatformCode() => "22";
            public string PlatformName() => "Android";
            public void OAuthLogin(CustomOAuth2Authenticator authenticator) { }
            public bool IsDEBUG => false;
            public Task SmartCardAuthenticationAsync(Uri uri) => Task.CompletedTask;
            public string Manufacturer() => "test";
            public bool CheckLocationPermission() => true;
        }

        /// <summary>Registers the instance for the test's duration, putting back what was there before.</summary>
        static IDisposable Use<T>(T instance)
        {
            // Stays default when nothing of type T is registered, and Dispose then only removes
            // the test's instance.
            T previous = default(T);
            // Resolve throwing InvalidOperationException is taken as "no registration". A found
            // instance is deregistered first so that only the test's instance can be resolved
            // during the test.
            try { previous = DiContainer.Default.Resolve<T>(); DiContainer.Default.DeRegister(previous); } catch (InvalidOperationException) { }
            DiContainer.Default.Register(instance);
            // Removes the test's instance before re-registering the previous one. Nested using
            // blocks dispose in reverse order, so the registrations unwind in the reverse of the
            // order they were made.
            return new Restore(() =>
            {
                DiContainer.Default.DeRegister(instance);
                if (previous != null) DiContainer.Default.Register(previous);
            });
        }

        /// <summary>
        /// Wraps an action as IDisposable so that Use can sit in a using statement. Dispose runs
        /// the action on every call.
        /// </summary>
        class Restore : IDisposable
        {
            readonly Action action;
            public Restore(Action action) { this.action = action; }
            public void Dispose() => action();
        }

        static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so every call yields a distinct
            // folder name.
            var folder = Path.Combine(Path.GetTempPath(), "garvarel-shared-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public async Task A_report_event_is_stored_and_loaded_with_its_report_location_and_media_and_deleted_with_them()
        {
            // The environment is registered before the DAO, so the DAO's database lives in this
            // test's new folder.
            using (Use<global::Shared.Interface.IEnvironment>(new TestEnvironment(NewFolder())))
            using (Use<IDao>(new Dao()))
            {
                await new DbInit().InitAsync();
                var dao = DiContainer.Default.Resolve<IDao>();
                var category = new EventCategory { RemoteId = "r1", Type = "Report", Title = "Fire" };
                var location = new LocationPod(52.5, 13.4, 30, 8, new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc));
                // The message is given with a leading and a trailing space, and the load below
                // expects it trimmed.
                var report = new Report(category, " smoke on floor 3 ", location);
                // The report's media list holds just this one entry, which the test expects back
                // as the only media after loading.
                report.Media.Add(ReportMediaInfo.CreateTextInfo("second note"));
                // Organization 7 is the value the FindAll predicate filters on.
                var sent = new ReportEvent(7, report) { Status = UserEventStatus.Completed };

                // Only the event is inserted. The loads below show that its report, location and
                // media are stored along with it.
                await dao.Insert(sent);
                var loaded = (await dao.FindAll<ReportEvent>(e => e.OrganizationId == 7)).Single();

                Assert.Equal(sent.Id, loaded.Id);
                Assert.Equal(UserEventStatus.Completed, loaded.Status);
                Assert.Equal("smoke on floor 3", loaded.Report.Message);
                Assert.Equal("Fire", loaded.Report.Title);
                Assert.True(loaded.HasLocation);
                Assert.Equal(52.5, loaded.Location.Latitude);
                Assert.Equal(13.4, loaded.Location.Longitude);
                Assert.Equal("second note", loaded.Report.Media.Single().Comment);

                // Deleting the loaded event is expected to empty all four tables, which covers the
                // event and each child row it brought in.
                await dao.Delete(loaded);
                Assert.Empty(await dao.LoadAll<ReportEvent>());
                Assert.Empty(await dao.LoadAll<Report>());
                Assert.Empty(await dao.LoadAll<LocationPod>());
                Assert.Empty(await dao.LoadAll<ReportMediaInfo>());
            }
        }

        /// <summary>Purging an alert deletes the files of its downloaded media and thumbnails, then its attachment rows.</summary>
        [Fact]
        public async Task Purging_an_alert_deletes_its_media_and_thumbnail_files_and_its_attachment_rows()
        {
            // The folder is kept so that the media files can be written into the same directory
            // the environment reports.
            var folder = NewFolder();
            using (Use<global::Shared.Interface.IEnvironment>(new TestEnvironment(folder)))
            using (Use<IDao>(new Dao()))
            using (Use<IFileManager>(new GarvaRel.Core.Android.Source.VanillaAndroidFileManager()))
            {
                await new DbInit().InitAsync();
                var dao = DiContainer.Default.Resolve<IDao>();
                // The local file names are bare names. The files written next are placed in the
                // working folder, and the purge is expected to find them there.
                var attachment = new AlertAttachmentFile { OrganizationId = 7, AlertRemoteId = "a1", MainMediaId = "m1", ThumbnailId = "t1", MainFileNameLocal = "m1.png", ThumbnailFileNameLocal = "t1.png" };
                await dao.Insert(attachment);
                File.WriteAllText(Path.Combine(folder, "m1.png"), "media");
                File.WriteAllText(Path.Combine(folder, "t1.png"), "thumbnail");

                // The Alert carries the same attachment object that was inserted, together with
                // its organization and remote id.
                await UpdateDB.PurgeAttachmentsFromAlert(new Alert { OrganizationId = 7, RemoteId = "a1", AlertAttachments = new List<AlertAttachmentFile> { attachment } });

                Assert.False(File.Exists(Path.Combine(folder, "m1.png")));
                Assert.False(File.Exists(Path.Combine(folder, "t1.png")));
                Assert.Empty(await dao.LoadAll<AlertAttachmentFile>());
            }
        }

        /// <summary>The old app's database as its reader gives it: empty, with or without a move still to do.</summary>
        class OldAppDb : GarvaRel.Shared.Db.Upgrade.IOldDb
        {
            /// <summary>
            /// ShouldUpgrade reports this flag and UpgradeFinished clears it, so the reader asks
            /// for a move at most once.
            /// </summary>
            public bool Left;
            public List<Organization> Organizations { get; } = new List<Organization>();
            public List<VerifiedEmail> VerifiedEmails { get; } = new List<VerifiedEmail>();
            /// <summary>
            /// Null values and the empty lists give an upgrade nothing to carry over.
            /// </summary>
            public Organization ActiveOrganization => null;
            public DateTime ConnectedTime => DateTime.UtcNow;
            public List<PublishEvent> PublishEvents { get; } = new List<PublishEvent>();
            public List<TrackingEvent> TrackingEvents { get; } = new List<TrackingEvent>();
            public List<EventCategory> Categories { get; } = new List<EventCategory>();
            public List<EmergencyEvent> EmergencyEvents { get; } = new List<EmergencyEvent>();
            public string Udid => null;
            public string PssPublicKey => null;
            public string PssUrl => null;
            public void UpgradeFinished() => Left = false;
            public bool ShouldUpgrade() => Left;
            public void LoadDb() { }
        }

        [Fact]
        public async Task A_new_database_starts_on_the_new_registration_flow_unless_an_old_apps_data_was_moved_into_it()
        {
            // Two runs: with nothing left to move (false) the new database is expected to switch
            // to the new registration flow (true). With an old database to move (true) it is
            // expected not to (false).
            foreach (var (left, upgraded) in new[] { (false, true), (true, false) })
            {
                using (Use<global::Shared.Interface.IEnvironment>(new TestEnvironment(NewFolder())))
                using (Use<IDao>(new Dao()))
                using (Use<GarvaRel.Shared.Db.Upgrade.IOldDb>(new OldAppDb { Left = left }))
                {
                    // Settings.Instance is process-wide and keeps its value between iterations, so
                    // the flag is reset before each InitAsync.
                    Settings.Instance.UpgradeToNewRegistrationFlow = false;
                    await new DbInit().InitAsync();
                    Assert.Equal(upgraded, Settings.Instance.UpgradeToNewRegistrationFlow);
                }
            }
        }

        [Fact]
        public async Task Saving_a_stored_event_again_replaces_its_row_and_a_new_event_gets_a_new_row()
        {
            using (Use<global::Shared.Interface.IEnvironment>(new TestEnvironment(NewFolder())))
            using (Use<IDao>(new Dao()))
            {
                await new DbInit().InitAsync();
                var dao = DiContainer.Default.Resolve<IDao>();
                var first = new ConnectedToOrganizationEvent(1, "Org one");
                var second = new ConnectedToOrganizationEvent(2, "Org two");

                // The first save gives each event its own Id, and the assertion below checks that
                // the two differ.
                await dao.InsertOrReplace(first);
                await dao.InsertOrReplace(second);
                // Changing Start makes the second save of the first event carry different data.
                // The count of 2 then shows that its row was replaced and not duplicated.
                first.Start = first.Start.AddMinutes(-5);
                await dao.InsertOrReplace(first);

                var all = await dao.LoadAll<ConnectedToOrganizationEvent>();
                Assert.Equal(2, all.Count);
                Assert.NotEqual(first.Id, second.Id);
            }
        }

        [Fact]
        public void A_posted_event_reaches_a_registered_handler_until_its_token_is_cancelled()
        {
            // Posting is expected to reach the handler before Post returns, since the count is
            // asserted right after it.
            var received = 0;
            using (var registration = new CancellationTokenSource())
            {
                MessageBus.Default.Register<LocalizationEvent>(() => received++, registration.Token);
                MessageBus.Default.Post(new LocalizationEvent());
                // A DisconnectEvent must not reach a handler registered for LocalizationEvent, so
                // the count stays at 1.
                MessageBus.Default.Post(new DisconnectEvent());
                Assert.Equal(1, received);

                // After the token is cancelled, a further post leaves the count unchanged.
                registration.Cancel();
                MessageBus.Default.Post(new LocalizationEvent());
                Assert.Equal(1, received);
            }
        }

        [Theory]
        [InlineData("jane.doe@example.org", true)]
        [InlineData("JANE@EXAMPLE.ORG", true)]
        [InlineData("jane@example", true)]
        [InlineData("jane.@example.org", false)]
        [InlineData("jane@@example.org", false)]
        [InlineData("jane.example.org", false)]
        [InlineData("@example.org", false)]
        public void An_email_address_is_accepted_only_in_a_valid_form(string email, bool valid)
        {
            Assert.Equal(valid, email.ValidateEmail());
        }

        [Fact]
        public void A_saved_setting_is_read_back_from_the_settings_file_with_its_type()
        {
            // Assigning the properties is expected to write them to the application settings file
            // at once. The fresh reader below sees them with no further save call.
            Settings.Instance.PrimaryOrganizationId = 42;
            Settings.Instance.EmergencyNumber = "112";

            // A second IsolatedStorageSettings opened on the same FilePath reads the stored
            // values, under their keys, as an int and a string.
            var reread = new IsolatedStorageSettings(IsolatedStorageSettings.ApplicationSettings.FilePath);
            Assert.True(reread.TryGetValue("PrimaryOrganizationKey", out int organizationId));
            Assert.Equal(42, organizationId);
            Assert.True(reread.TryGetValue("EmergencyNumberKey", out string number));
            Assert.Equal("112", number);
        }
    
        /// <summary>The IWS server: answers every request with the given XML and keeps what it got.</summary>
        class SdkServer : HttpMessageHandler, GarvaRel.Shared.Network.IHttpMessageHandlerFactory
        {
            /// <summary>
            /// The fixed XML reply returned with status 200 for every request.
            /// </summary>
            readonly string answer;
            /// <summary>
            /// Overwritten by each request, so it holds the last request's URI, a newline, then its
            /// body.
            /// </summary>
            public string Received;
            public SdkServer(string answer) { this.answer = answer; }
            /// <summary>
            /// Returns itself, so every handler that the code under test asks the factory for is
            /// this same recording instance.
            /// </summary>
            public HttpMessageHandler Create() => this;
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Received = request.RequestUri + "\n" + await request.Content.ReadAsStringAsync();
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(answer) };
            }
            /// <summary>
            /// Disposing does nothing, so the instance stays usable and Received stays readable
            /// after the client disposes its handler.
            /// </summary>
            protected override void Dispose(bool disposing) { }
        }

        /// <summary>
        /// The IWS base URL here is what the recorded request URI must start with, followed by
        /// /sdk.
        /// </summary>
        static Organization SdkOrganization() => new Organization
        {
            Id = 3,
            VpsId = "vps-3",
            IwsBaseUrl = "http://127.0.0.1:9/iws",
            User = new OrganizationUser { OperatorUserName = "operator1" },
        };

        /// <summary>A sign-in the user refuses comes back to the redirect address with an error instead of a code: the login ends with it.</summary>
        [Fact]
        public void A_sign_in_redirected_back_with_an_error_ends_the_login_with_that_error()
        {
            var authenticator = new CustomOAuth2Authenticator("client", null, "openid", new Uri("http://127.0.0.1:9/authorize"),
                new Uri("http://127.0.0.1:9/callback"), new Uri("http://127.0.0.1:9/token"));
            string error = null;
            authenticator.Error += (sender, e) => error = e.Message;

            // The redirect address carries an error query parameter and no code. Feeding it
            // straight to OnPageLoading is expected to raise Error with the parameter's value as
            // the message.
            authenticator.OnPageLoading(new Uri("http://127.0.0.1:9/callback?error=access_denied"));

            Assert.Equal("access_denied", error);
        }

        [Fact]
        public async Task An_operator_login_through_the_sdk_sends_the_credentials_and_returns_the_session()
        {
            // A successful LOGIN answer. ExecuteAsync is expected to return the sessionId inside
            // responsePayload.
            var server = new SdkServer("<GarvaRelSdkResponse><payload type=\"LOGIN\"><ok><systemDate>2026-01-01T00:00:00</systemDate>"
                + "<responsePayload><sessionId>session-42</sessionId></responsePayload></ok></payload></GarvaRelSdkResponse>");
            using (Use<global::Shared.Interface.IEnvironment>(new TestEnvironment(NewFolder())))
            using (Use<GarvaRel.Shared.Network.IHttpMessageHandlerFactory>(server))
            {
                var organization = SdkOrganization();
                // The password is passed only here, and the assertions find it in the request body
                // with the client id, operation and user name.
                var session = await new PublisherLogin(organization, organization.User).ExecuteAsync("secret");

                Assert.Equal("session-42", session);
                Assert.StartsWith("http://127.0.0.1:9/iws/sdk", server.Received);
                Assert.Contains("<client>vps-3</client>", server.Received);
                Assert.Contains("operation=\"LOGIN\"", server.Received);
                Assert.Contains("<username>operator1</username>", server.Received);
                Assert.Contains("<password>secret</password>", server.Received);
            }
        }

        [Theory]
        [InlineData("PublishingService.AccountLocked", Error.PublishingAccountLocked, false)]
        [InlineData("The session has expired", Error.PublishingSessionExpired, true)]
        public async Task An_sdk_error_answer_becomes_its_error_and_an_expired_session_is_dropped(string description, Error expected, bool sessionDropped)
        {
            // An error answer with id 17. The description decides which Error the exception
            // carries.
            var server = new SdkServer($"<GarvaRelSdkResponse><error id=\"17\"><description>{description}</description><moreData>x</moreData></error></GarvaRelSdkResponse>");
            using (Use<global::Shared.Interface.IEnvironment>(new TestEnvironment(NewFolder())))
            using (Use<GarvaRel.Shared.Network.IHttpMessageHandlerFactory>(server))
            {
                var dropped = false;
                // The callback records whether the server dropped the session.
                var iws = new IwsServer(SdkOrganization(), () => dropped = true);

                // SendAsync is expected to throw an IwsException that carries the mapped Error and
                // the answer's numeric id. Only the expired-session description is expected to run
                // the callback.
                var error = await Assert.ThrowsAsync<IwsException>(() =>
                    iws.SendAsync<LoginRequestPayload, LoginResponsePayload>(new LoginRequestPayload(), new GarvaRel.Shared.Network.DataTransfer.Iws.Validation("s", false)));

                Assert.Equal(expected, error.Error);
                Assert.Equal(17, error.Id);
                Assert.Equal(sessionDropped, dropped);
            }
        }
}
}
