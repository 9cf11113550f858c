/*
 * Runs full alert and version-expiry flows against a local server through the app's own client
 * classes. WireApp fills the dependency container and settings that those classes read.
 * RegisterDevice takes an e-mail address through registration, a refused verification, the
 * server's verify link and a login. The first test then publishes a scenario through IWSApiServer,
 * finds it in the staff device's poll, answers it and checks the operator's summary and a second
 * poll. The second test edits the server's version marks and watches for the expiry event on
 * MessageBus and then the refused request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GarvaRel.Core.Android.Source;
using GarvaRel.Core.Android.Source.Implementation;
using GarvaRel.Core.Android.Source.Network;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Server;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Model.Iws;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Network.DataTransfer;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Pollers;
using GarvaRel.Shared.Registration;
using GarvaRel.Shared.Utils;
using DSoft.Messaging;
using Xunit;
using IwsResponseOption = GarvaRel.Shared.Network.DataTransfer.Iws.ResponseOption;

namespace GarvaRel.Tests.Server
{
    /// <summary>
    /// Jobs against the server stand-in, through the app's own client classes:
    /// register and verify a device by e-mail, publish as operator through the management API, receive
    /// the alert in the device's poll, respond, and read the response back in the alert summary.
    /// </summary>
    public class PublishReachesPollTests
    {
        /// <summary>The alerts poller's own request, exposed.</summary>
        class AlertsPoll : AlertsPoller
        {
            public AlertsPoll(Organization organization) : base(organization, null) { }
            /// <summary>
            /// Exposes the protected GetAsync, passing the checkpoint through unchanged together
            /// with -1 and a token that is never cancelled.
            /// </summary>
            public Task<RemoteResponse<GetAlertsResult>> Get(AuthorizedPssServer server, long checkpoint) => GetAsync(server, checkpoint, -1, CancellationToken.None);
        }

        /// <summary>
        /// Deregisters the instance before registering it, so a registration left for T by an
        /// earlier test does not clash with the new one.
        /// </summary>
        static void Replace<T>(T instance)
        {
            DiContainer.Default.DeRegister<T>(instance);
            DiContainer.Default.Register<T>(instance);
        }

        static void WireApp(string serverUrl)
        {
            // A new folder named with a GUID on each call keeps stored settings from carrying over
            // between tests.
            IsolatedStorageSettings.StorageFolder = Path.Combine(Path.GetTempPath(), "garvarel-tests-" + Guid.NewGuid().ToString("N"));
            // The app's own registrations (BaseGarvaRelNotifierApplication.RegisterDependencies) for the classes these calls resolve.
            Replace<GarvaRel.Shared.Network.IHttpMessageHandlerFactory>(new VanillaHttpMessageHandlerFactory());
            DiContainer.Default.DeRegister<IRestClientFactory>(null);
            // Registered as an initializer, so the REST client factory is created only when it is
            // first resolved.
            DiContainer.Default.RegisterInitializer<IRestClientFactory>(() => new VanillaAndroidRestClientFactory());
            Replace<IDeviceUtils>(new DeviceUtils());
            Replace<IFileManager>(new VanillaAndroidFileManager());
            Replace<global::Shared.Interface.IEnvironment>(new AndroidMobileEnvironment());
            Settings.Instance.ApplicationCode = "DAN";
            Settings.Instance.Udid = "test-udid-1";
            Settings.Instance.DeviceInfo = "Test device";
            // This user agent carries version 1.0.0, the version the second test marks in
            // VersionExpiry.
            IsolatedStorageSettings.ApplicationSettings["UserAgent"] = "BB-GarvaRel/1.0.0 (Android; 13; Test device; en_US; Test) c:none";
            // The setting that points the app at the mobile server.
            Settings.Instance.PssUrl = serverUrl;
        }

        /// <summary>
        /// Returns the verified e-mail credentials built from the keys the successful check
        /// returns, together with the user that logs in with them.
        /// </summary>
        static async Task<(VerifiedEmail, OrganizationUser)> RegisterDevice(StandIn server, string email)
        {
            var registration = new RegistrationService("");
            var key = await registration.RegisterWithEmail(email, Settings.Instance.Udid, CancellationToken.None);

            // Before the link is followed the server answers InvalidCredentials, which keeps EmailVerifier polling.
            var notYet = await Assert.ThrowsAsync<RemoteReturnedNotOkException>(() => registration.VerifyEmail(email, key, CancellationToken.None));
            // The ThrowsAsync above fails the test if the unverified check succeeds.
            Assert.Equal(Error.InvalidCredentials, notYet.Error);

            using (var http = new HttpClient())
                (await http.GetAsync(server.Url + "/stand-in/verify?email=" + Uri.EscapeDataString(email))).EnsureSuccessStatusCode();
            var check = await registration.VerifyEmail(email, key, CancellationToken.None);
            var verifiedEmail = new VerifiedEmail(email, key, check.SignedAccessDbKey, check.SignedAccessKey, check.TimeStamp);
            return (verifiedEmail, await OrganizationUser.Login(verifiedEmail));
        }

        [Fact]
        public async Task AlertPublishedThroughManagementApiReachesDevicePollAndItsResponseIsCounted()
        {
            // Port 0 lets the operating system pick a free port, and server.Url supplies the
            // address for every later call.
            using var server = StandIn.Start("http://127.0.0.1:0");
            WireApp(server.Url);

            var (_, staff) = await RegisterDevice(server, "staff@garvarel.test");
            var (operatorEmail, operatorUser) = await RegisterDevice(server, "operator@garvarel.test");
            // The operator flag comes from the server for each address, so the two registrations
            // differ only in their e-mail.
            Assert.True(operatorUser.IsOperator);
            Assert.False(staff.IsOperator);

            // The operator's organization comes from the mobile server's configuration; it names the management server.
            var organization = await new OrganizationService(operatorUser, server.Url).GetOrganizationConfigurationAsync(operatorEmail);
            Assert.Equal("GARVA", organization.Code);
            Assert.True(organization.IsPublishingEnabled);
            // The Id is set to 1 and used as the key in Configurations, so the lookup key and the
            // organization's own Id match.
            organization.Id = 1;
            organization.IsUserAuthenticatedViaBiometric = true;
            OrganizationConnection.Configurations = new Dictionary<int, Organization> { { organization.Id, organization } };

            var api = new IWSApiServer(organization);
            Assert.True(await api.IsAPIAvailable());
            var lists = await api.GetDistributionListsUsingAPIAsync(organization.Code);
            var devices = await api.GetDevicesUsingAPIAsync(organization.Code);
            Assert.True(lists.IsResponseSuccess() && devices.IsResponseSuccess());

            // Every TargetMethod gets a Targeting, so a lookup by any method finds an entry; only
            // the distribution-list entry targets a list.
            var targets = Enum.GetValues(typeof(TargetMethod)).Cast<TargetMethod>().ToDictionary(m => m, m => new Targeting());
            targets[TargetMethod.DistributionLists].SetState(lists.Result.Single(l => l.CommonName == "ALL-STAFF"), TargetState.Targeted);
            // Keyed by common name so the app device can be selected; ToDictionary throws if two
            // devices share a name.
            var deviceMap = devices.Result.ToDictionary(d => d.DeviceCommonName);
            deviceMap["MOBILE-APP"].Selected = true;
            var scenario = new Scenario
            {
                Id = "FIRE-DRILL",
                Targets = targets,
                AlertTemplate = new AlertTemplate
                {
                    Title = "Fire drill now", Body = "Leave by the nearest exit.", Severity = "High", Type = "Fire", Devices = deviceMap,
                    Responses = new List<IwsResponseOption> { new IwsResponseOption { ResponseText = "I am safe" }, new IwsResponseOption { ResponseText = "I need help" } }
                }
            };
            var published = await api.PublishUsingAPIAsync(organization.Code, scenario);
            Assert.True(published.IsResponseSuccess());

            // The staff device's poll returns the alert the operator published.
            var staffServer = new AuthorizedPssServer(server.Url, staff, -1);
            var poll = await new AlertsPoll(new Organization(null, staff)).Get(staffServer, 0);
            Assert.True(poll.IsOkResponse());
            // Single fails the test if no poll task, or more than one, carries the published
            // title.
            var task = poll.Result.DeliveryTasks.Single(t => t.AlertMessageInfo.MessageTitle == "Fire drill now");
            Assert.Equal("Olivia Operator", task.AlertMessageInfo.Publisher);
            // EndDate is in Unix seconds and is compared with the current time, so the polled
            // alert must still be open.
            Assert.True(task.AlertMessageInfo.EndDate > DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            var safe = task.AlertMessageInfo.ResponseOptions.Single(o => o.ResponseText == "I am safe");

            // The Alert gets the delivery task, message and recipient ids from the poll, which are
            // the ids the response is tied to.
            var alert = new Alert(-1) { RemoteId = task.DeliveryTaskId, MessageId = task.AlertMessageInfo.AlertMessageId, Recipient = new Recipient { Id = task.Recipient.RecipientId } };
            await new AlertsService(staffServer).RespondAsync(alert, new ResponseOption { RemoteId = safe.OptionId }, null);

            // The operator's sent-alert report counts the response.
            var summary = await api.GetAlerSummaryAsync(organization.Code, published.Result.Auid);
            Assert.True(summary.IsResponseSuccess());
            var users = summary.Result.Recipient.Single(r => r.RecipientType == "USER");
            // Two users are targeted and only the staff device answered, so one has responded,
            // with one count on the chosen text.
            Assert.Equal(2, users.Targeted);
            Assert.Equal(1, users.Responded);
            Assert.Equal(1, users.Responses.Single(r => r.Response == "I am safe").Count);

            // Polling again shows the device's own answer.
            var after = await new AlertsPoll(new Organization(null, staff)).Get(staffServer, 0);
            // The staff device answered through the option's OptionId, so the second poll must
            // report that id as the task's response.
            Assert.Equal(safe.OptionId, after.Result.DeliveryTasks.Single(t => t.DeliveryTaskId == task.DeliveryTaskId).StatusResponseId);
        }

        /// <summary>The server's expiry answers for a version it marks reach the app's check in PssServer.</summary>
        [Fact]
        public async Task VersionTheServerMarksPostsItsExpiryDateAndAnExpiredVersionIsRefused()
        {
            using var server = StandIn.Start("http://127.0.0.1:0");
            WireApp(server.Url);
            var (email, user) = await RegisterDevice(server, "staff@garvarel.test");

            // Marks the version carried in the user agent as about to expire, with an expiry date
            // attached.
            server.State.VersionExpiry["1.0.0"] = new ExpiryMark { StatusCode = "ApplicationWillExpire", Date = "2027-06-30" };
            DateTime? posted = null;
            Action<object, MessageBusEvent> onExpiry = (sender, e) => posted = ((VersionExpieryEvent)e).ExpiryDate;
            // The handler stores the event's ExpiryDate so the test can compare it with the marked
            // date; the finally block deregisters it so later tests do not feed it.
            MessageBus.Default.Register<VersionExpieryEvent>(onExpiry);
            try
            {
                // A version about to expire still gets its answer, and the date goes out on the bus.
                var organization = await new OrganizationService(user, server.Url).GetOrganizationConfigurationAsync(email);
                Assert.Equal("GARVA", organization.Code);
                Assert.Equal(new DateTime(2027, 6, 30), posted);

                // Changing the status on the same mark makes the next configuration request fail
                // with ApplicationExpired.
                server.State.VersionExpiry["1.0.0"].StatusCode = "ApplicationExpired";
                var refused = await Assert.ThrowsAsync<RemoteReturnedNotOkException>(() => new OrganizationService(user, server.Url).GetOrganizationConfigurationAsync(email));
                Assert.Equal(Error.ApplicationExpired, refused.Error);
            }
            finally
            {
                MessageBus.Default.DeRegister<VersionExpieryEvent>(onExpiry);
            }
        }
    }
}
